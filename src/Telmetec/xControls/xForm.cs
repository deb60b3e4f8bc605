/*
 * Extends Form with window-message handling that can stop the form from moving, block a title-bar
 * double-click or a caption press, and attach the window under the desktop shell window. WndProc
 * watches window activation, application activation, display change and hotkey messages; it
 * updates the matching private flags and raises an event for each. Every message it does not
 * swallow goes on to the base form. ProcessCmdKey turns arrow and Tab keys into an MDI switch
 * event when that option is on. The underscore-prefixed properties read and write the private
 * fields that WndProc and ProcessCmdKey consult, so a change takes effect from the next message.
 */
using System;
using System.Windows.Forms;

namespace Telmetec.xControls
{
    public class xForm : Form
    {
        
        #region fields

        /// <summary>
        /// Win32 message identifiers, with the values defined by the Windows API.
        /// </summary>
        private const int WM_NCLBUTTONDBLCLK = 0x00A3;
        private const int WM_NCLBUTTONDOWN = 0x00A1;
        private const int WM_NCHITTEST = 0x0084;
        private const int WM_CLOSE = 0x0010;
        private const int WM_QUERYENDSESSION = 0x0011;
        private const int WM_ENDSESSION = 0x0016;
        private const int WM_DISPLAYCHANGE = 0x007E;
        private const int WM_ACTIVATEAPP = 0x001C;
        private const int WM_ACTIVATE = 0x0006;
	    private const int WM_HOTKEY_MSG_ID = 0x0312; // Hotkey
	    private const int WM_SYSCOMMAND = 0x0112;
	    private const int SC_MOVE = 0xF010;


	    /// <summary>
	    /// Win32 hit-test codes; WndProc compares the WParam of WM_NCLBUTTONDOWN with HTCAPTION to
	    /// detect a press on the title bar.
	    /// </summary>
	    private const int HTERROR = (-2);
	    private const int HTTRANSPARENT = (-1);
	    private const int HTNOWHERE = 0;
	    private const int HTCLIENT = 1;
	    private const int HTCAPTION = 2;
	    private const int HTSYSMENU = 3;
	    private const int HTGROWBOX = 4;
	    private const int HTMENU = 5;
	    private const int HTHSCROLL = 6;
	    private const int HTVSCROLL = 7;
	    private const int HTMINBUTTON = 8;
	    private const int HTMAXBUTTON = 9;
	    private const int HTLEFT = 10;
	    private const int HTRIGHT = 11;
	    private const int HTTOP = 12;
	    private const int HTTOPLEFT = 13;
	    private const int HTTOPRIGHT = 14;
	    private const int HTBOTTOM = 15;
	    private const int HTBOTTOMLEFT = 16;
	    private const int HTBOTTOMRIGHT = 17;
	    private const int HTBORDER = 18;
	    private const int HTOBJECT = 19;
	    private const int HTCLOSE = 20;
	    private const int HTHELP = 21;

		/// <summary>
		/// While false, WndProc drops title-bar double-clicks and SC_MOVE system commands, whatever
		/// the other flags hold.
		/// </summary>
		private bool _my_Movable = true;
		private bool _my_FocusCaption =true;
		private bool _my_DoubleClickTitle = true;
        private bool _my_HotKey = false;
		private bool _my_ApplicationIsActive = false;
		private bool _my_WindowIsActive = false;
        private bool _my_MdiUseSwitchKeys = false;
		/// <summary>
		/// -1 until the matching property is first read; each read recomputes the value.
		/// </summary>
		private int _my_BorderWidth = -1;
		private int _my_BorderHeight = -1;
		private bool _my_DesktopAttached = false;
		/// <summary>
		/// The parent handle returned by SetParent when the form is attached, restored on detach;
		/// it is zero before any attach.
		/// </summary>
		private IntPtr _my_PreviousParent = IntPtr.Zero;
		#endregion
		
		#region externs imports
		[System.Runtime.InteropServices.DllImport("user32")]
		private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
		[System.Runtime.InteropServices.DllImport("user32")]
		private static extern int EnableMenuItem(IntPtr hMenu, int wIDEnable, int wValue);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr GetDesktopWindow();

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
		#endregion
		
		/// <summary>
		/// Gives the form a default caption until the designer or the caller sets one.
		/// </summary>
		public xForm()
		{
			this.Text="xForm";
		}
		~xForm()
		{
			this.Text="";
		}

        // HotKey Pressed
        public event HotKeyPressedHandler _HotKeyPressed;
        public delegate void HotKeyPressedHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised from WndProc on WM_HOTKEY. The class never registers a hotkey itself, so this
        /// fires only for a hotkey registered to this window's handle.
        /// </summary>
        protected virtual void OnHotKeyPressed(object sender, EventArgs e)
        {
            if (_HotKeyPressed != null)
            {
                _HotKeyPressed(sender, e);
            }

        }

        // ScreenResolutionChanged

        /// <summary>
        /// Screen resolution changed 
        /// </summary>
        public class xScreenResolutionChangedEventArgs : EventArgs 
        {
            /// <summary>
            /// width and height are read from the WM_DISPLAYCHANGE LParam. portrait and landscape
            /// come from the current screen's bounds, and both are false for a square screen.
            /// </summary>
            public int width { get; internal set; }
            public int height { get; internal set; }
            public bool portrait { get; internal set; }
            public bool landscape { get; internal set; }
        }

        public event ScreenResolutionChangedHandler _ScreenResolutionChanged;
        public delegate void ScreenResolutionChangedHandler(object sender, xScreenResolutionChangedEventArgs e);
        /// <summary>
        /// Raised from WndProc on every WM_DISPLAYCHANGE, with the new size already decoded.
        /// </summary>
        protected virtual void OnScreenResolutionChanged(object sender, xScreenResolutionChangedEventArgs e)
        {
            if (_ScreenResolutionChanged != null)
            {
                _ScreenResolutionChanged(sender, e);
            }

        }

        // App full screen On/Off

        /// <summary>
        /// Application active changed
        /// </summary>
        public class xApplicationIsActiveEventArgs : EventArgs
        {
            public bool IsActive { get; internal set; }
        }

        public event ApplicationActiveChangedHandler _ApplicationActiveChanged;
        public delegate void ApplicationActiveChangedHandler(object sender, xApplicationIsActiveEventArgs e);
        /// <summary>
        /// Raised on every WM_ACTIVATEAPP, including repeats that bring no change of state.
        /// </summary>
        protected virtual void OnApplicationActiveChanged(object sender, xApplicationIsActiveEventArgs e)
        {
            if (_ApplicationActiveChanged != null)
            {
                _ApplicationActiveChanged(sender, e);
            }

        }

        // Window  actif ou non


        /// <summary>
        /// Window active changed
        /// </summary>

        public class xWindowIsActiveEventArgs : EventArgs
        {
            public bool IsActive { get; internal set; }
        }

        public event WindowActiveChangedHandler _WindowActiveChanged;
        public delegate void WindowActiveChangedHandler(object sender, xWindowIsActiveEventArgs e);
        protected virtual void OnWindowActiveChanged(object sender, xWindowIsActiveEventArgs e)
        {
            if (_WindowActiveChanged != null)
            {
                _WindowActiveChanged (sender, e);
            }

        }

        // When one of MDI switch keys is pressed
        public event MdiSwitchKeyPressedHandler _MdiSwitchKeyPressed;
        public delegate void MdiSwitchKeyPressedHandler(object sender, KeyEventArgs e);
        /// <summary>
        /// Raised by ProcessCmdKey in place of the normal key handling, with the pressed key in
        /// e.KeyCode.
        /// </summary>
        protected virtual void OnMdiSwitchKeyPressed(object sender, KeyEventArgs e)
        {
            if (_MdiSwitchKeyPressed != null)
            {
                _MdiSwitchKeyPressed(sender, e);
            }

        }
 

		#region events
        /// <summary>
        /// Watches messages before the base form handles them. A return inside the switch swallows
        /// the message entirely, while break lets it through to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
		{
			switch ( m.Msg )
			{
					
				case WM_ACTIVATE:
                    // For WM_ACTIVATE a nonzero low word of WParam means activated, zero deactivated;
                    // the high word is the minimized flag.
                    _my_WindowIsActive = (m.WParam.ToInt64() & 0xFFFF) != 0;
                    // Fires for every WM_ACTIVATE, including repeats that bring no change of
                    // state.
                    OnWindowActiveChanged(this, new xWindowIsActiveEventArgs() { IsActive = _my_WindowIsActive });
                    break;	

                case WM_ACTIVATEAPP:
                    // WParam is nonzero when a window of this application is being activated and
                    // zero when another application takes over.
                    _my_ApplicationIsActive = m.WParam != IntPtr.Zero;
					OnApplicationActiveChanged(this, new xApplicationIsActiveEventArgs() { IsActive = _my_ApplicationIsActive });
					break;		

				// Returning before base.WndProc swallows the double-click, so the title bar
				// neither maximizes nor restores the window.
				case WM_NCLBUTTONDBLCLK:
					if (!_my_Movable || !_my_DoubleClickTitle)
                    {
                        return;
                    }
					break;	
					
				case WM_NCLBUTTONDOWN:
                    // On a left press in the caption, the form either swallows the message, which
                    // also prevents dragging because base never sees it, or selects itself before
                    // the default handling begins the drag.
                    if (m.WParam.ToInt32() == HTCAPTION)
					{
						if (!_my_FocusCaption)
						{
                            return;
						}
						else
						{
							this.Select();
						}
					}
					break;		


				case WM_DISPLAYCHANGE:
					Screen scr=Screen.FromControl(this);
                    // LParam packs the new resolution as width in the low word and height in the
                    // high word. For example, 0x04380780 gives a width of 1920 and a height of
                    // 1080.
                    xScreenResolutionChangedEventArgs r = new xScreenResolutionChangedEventArgs()
                    {
                        width = (int)m.LParam.ToInt64() & 0xFFFF,
                        height = (int)(m.LParam.ToInt64() >> 16),
                        portrait = scr.Bounds.Height > scr.Bounds.Width,
                        landscape = scr.Bounds.Width > scr.Bounds.Height
                    };
                    OnScreenResolutionChanged(this, r);
					break;		

                case WM_HOTKEY_MSG_ID:
                    // No hotkey identifier is read from WParam, so every registered hotkey raises
                    // the same event.
                    OnHotKeyPressed(this, new EventArgs());
                    break;

                case WM_SYSCOMMAND:
                    {
                        // Windows uses the low four bits of the command value internally, so they
                        // are masked off before comparing: 0xF012 becomes 0xF010 and counts as
                        // SC_MOVE.
                        int wParam = m.WParam.ToInt32() & 0xFFF0;
                        // Swallowing SC_MOVE blocks moves started from the system menu or the
                        // keyboard while the form is not movable.
                        if (wParam == SC_MOVE && !_my_Movable) { return; }
                        break;
                    }
			}

			// Every message not returned above gets the default handling, including those that
			// raised an event.
			base.WndProc(ref m);

		}
		#endregion
		
		// Moyen pour intercepter les touches de navigation des MDIChild : flèches et Tab
		// http://stackoverflow.com/questions/457887/how-to-customize-the-multiple-document-interface-mdi-switching-keys
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			// Returning true marks the key as handled, so it neither moves focus nor reaches the
			// child controls; any other key goes on to the base handling.
			if (_my_MdiUseSwitchKeys) {
				switch (keyData) {
					case Keys.Up:
					case Keys.Down:
					case Keys.Left:
					case Keys.Right:
					case Keys.Tab:
						OnMdiSwitchKeyPressed(this, new KeyEventArgs(keyData));
						return true;
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Selecting an MDI child that already holds the focus leaves the focus on its control, as
		/// Windows does; Mono would move it to the form itself and the control would get no keys.
		/// </summary>
		protected override void Select(bool directed, bool forward)
		{
			// directed is false for a plain Select() call, so Tab-driven selection still goes
			// through the base handling.
			if (IsMdiChild && !directed && ContainsFocus)
			{
				return;
			}
			base.Select(directed, forward);
		}

		/// <summary>
		/// Windows paints a form when it is first shown, even where its children cover it all; X
		/// does not, so the form is invalidated to get that first Paint.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			this.Invalidate();
		}

		#region Public properties

		[System.ComponentModel.Category("Custom")]
		[System.ComponentModel.Description("Indicates whether the form can be moved or not.")]
		[System.ComponentModel.DefaultValue(true)]
		public bool _Movable
		{
			get
			{
				return _my_Movable;
			}
			set
			{
				this._my_Movable=value;
			}
		}

		[System.ComponentModel.Category("Custom")]
		[System.ComponentModel.Description("Determines wether the Form is attached to the Desktop.")]
		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.Browsable(true)]
		public bool _DesktopAttached
		{
			get
			{
				return _my_DesktopAttached;
			}
			set
			{
				this.MinimizeBox = !value; // quand attaché au bureau, pas de bouton iconification
				if (value)
				{
					// Reparents the window under the shell's Progman window and keeps the old
					// parent so clearing the flag can restore it; a form already attached keeps
					// the parent it saved.
					if (!_my_DesktopAttached)
						_my_PreviousParent = SetParent(this.Handle, FindWindow("Progman", null)); 
				}
				else
				{
					// Restores the parent saved on attach; a zero handle, as before any attach,
					// makes the desktop the parent again.
					SetParent(this.Handle, _my_PreviousParent); 
				}
				// Stored only after reparenting, so the check above still sees the previous state
				// and a repeated attach keeps the first saved parent.
				_my_DesktopAttached = value;
				
			}
		}	
		
		[System.ComponentModel.Category("Custom")]
		[System.ComponentModel.Description("Indicates whether the form can be maximized when title double clicled.")]
		[System.ComponentModel.DefaultValue(true)]
		public bool _DoubleClickTitle
		{
			get
			{
				return _my_DoubleClickTitle;
			}
			set
			{
				this._my_DoubleClickTitle=value;
			}
		}
		
		[System.ComponentModel.Category("Custom")]
		[System.ComponentModel.Description("Indicates whether the form can have focus when title clicked.")]
		[System.ComponentModel.DefaultValue(true)]
		public bool _FocusCaption
		{
			get
			{
				return _my_FocusCaption;
			}
			set
			{
				this._my_FocusCaption=value;
			}
		}

        [System.ComponentModel.Category("Custom")]
        [System.ComponentModel.Description("Indicates whether the form can be activated by hotkey.")]
        [System.ComponentModel.DefaultValue(true)]
        public bool _HotKey
        {
            get
            {
                return _my_HotKey;
            }
            set
            {
                this._my_HotKey = value;
            }
        }
        
		[System.ComponentModel.Category("Custom")]
		[System.ComponentModel.Description("Indicates whether the form is active or not.")]
		[System.ComponentModel.DefaultValue(true)]
		public bool _ApplicationIsActive
		{
			get
			{
				return _my_ApplicationIsActive;
			}
			// Only WndProc changes it, through the field on WM_ACTIVATEAPP, so it reads false
			// until the first such message arrives.
			private set
			{
				this._my_ApplicationIsActive=value;
			}
		}

		[System.ComponentModel.Category("Custom")]
		[System.ComponentModel.Description("Gives the border width.")]
		[System.ComponentModel.DefaultValue(-1)]
		public int _BorderWidth
		{
			get
			{
				try
				{
					// Outer width minus client width gives both side borders together, for example
					// 816 - 800 = 16; any exception while reading yields 0.
					_my_BorderWidth = this.Width - this.ClientRectangle.Width;
				}
				catch (Exception)
				{
					_my_BorderWidth = 0;
				}

				return _my_BorderWidth;
			}

		}

		[System.ComponentModel.Category("Custom")]
		[System.ComponentModel.Description("Gives the border height (inluding caption height.")]
		[System.ComponentModel.DefaultValue(-1)]
		public int _BorderHeight
		{
			get
			{
				try
				{
                    // Outer height minus client height, which includes the caption, for example
                    // 639 - 600 = 39; any exception yields 0.
                    _my_BorderHeight = this.Height - this.ClientRectangle.Height;
				}
				catch (Exception)
				{
					_my_BorderHeight = 0 ;
				}
				return 	_my_BorderHeight;
			}
		}
		
		[System.ComponentModel.Category("Custom")]
		[System.ComponentModel.Description("Use arrow/tab keys to manage MDI form")]
		[System.ComponentModel.DefaultValue(true)]
		public bool _MdiUseSwitchKeys
		{
			get
			{
				return _my_MdiUseSwitchKeys;
			}
			set
			{
				// Read by ProcessCmdKey on each key, so switching it on or off takes effect with
				// the next key press.
				this._my_MdiUseSwitchKeys = value;
			}
		}


		#endregion

    }
}
