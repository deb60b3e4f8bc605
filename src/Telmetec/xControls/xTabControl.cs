using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Telmetec.xControls
{

    /// <summary>
    /// Tab control that owner-draws each tab header, with separate optional font, text colour and
    /// back colour for the selected tab and for the other tabs.
    /// </summary>
    public class xTabControl : TabControl
    {

        private Font _my_TabFont;
        private Color _my_TabColor;
        private Color _my_TabColorBack;
        private bool _my_TabUseColors;
        private Font _my_TabSelectedFont;
        private Color _my_TabSelectedColor;
        private Color _my_TabSelectedColorBack;
        private bool _my_TabUseSelectedColors;

        /// <summary>
        /// Null means the font passed in by the draw event is used instead. Setting any of these
        /// style properties repaints the control.
        /// </summary>
        [Category("xTabControl")]
        [Description("Font")]
        public Font _TabFont
        {
            get
            {
                return _my_TabFont;
            }
            set
            {
                _my_TabFont = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Color.Empty means the tab page's own ForeColor is used instead.
        /// </summary>
        [Category("xTabControl")]
        [Description("Color")]
        public Color _TabColor
        {
            get
            {
                return _my_TabColor;
            }
            set
            {
                _my_TabColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Color.Empty means the tab page's own BackColor is used instead.
        /// </summary>
        [Category("xTabControl")]
        [Description("BackColor")]
        public Color _TabColorBack
        {
            get
            {
                return _my_TabColorBack;
            }
            set
            {
                _my_TabColorBack = value;
                Invalidate();
            }
        }

        [Category("xTabControl")]
        [Description("Font")]
        public Font _TabSelectedFont
        {
            get
            {
                return _my_TabSelectedFont;
            }
            set
            {
                _my_TabSelectedFont = value;
                Invalidate();
            }
        }

        [Category("xTabControl")]
        [Description("Color")]
        public Color _TabSelectedColor
        {
            get
            {
                return _my_TabSelectedColor;
            }
            set
            {
                _my_TabSelectedColor = value;
                Invalidate();
            }
        }

        [Category("xTabControl")]
        [Description("BackColor")]
        public Color _TabSelectedColorBack
        {
            get
            {
                return _my_TabSelectedColorBack;
            }
            set
            {
                _my_TabSelectedColorBack = value;
                Invalidate();
            }
        }


        /// <summary>
        /// Master switch for the unselected-tab style; while false, _TabFont, _TabColor and
        /// _TabColorBack are ignored when drawing.
        /// </summary>
        [Category("xTabControl")]
        [DefaultValue(false)]
        [Description("Use Colors")]
        public bool _TabUseColors
        {
            get
            {
                return _my_TabUseColors;
            }
            set
            {
                _my_TabUseColors = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Master switch for the selected-tab style; while false, the three _TabSelected properties
        /// are ignored.
        /// </summary>
        [Category("xTabControl")]
        [DefaultValue(false)]
        [Description("Use Colors")]
        public bool _TabUseSelectedColors
        {
            get
            {
                return _my_TabUseSelectedColors;
            }
            set
            {
                _my_TabUseSelectedColors = value;
                Invalidate();
            }
        }


        public xTabControl() : base()
        {

            _my_TabUseColors = false;
            _my_TabUseSelectedColors = false;


        }
        /// <summary>
        /// Owner drawing is switched on only once the control is created, so the DrawItem handler
        /// never runs earlier.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            DrawMode = TabDrawMode.OwnerDrawFixed;
            // Each tab is drawn only by this handler.
            DrawItem += new DrawItemEventHandler(xTabControl_DrawItem);
        }

        private void xTabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabPage objTabPage = TabPages[e.Index];
            Rectangle objRect = GetTabRect(e.Index);
            SolidBrush objBackBrush = null;
            SolidBrush objForeBrush = null;
            Font objTabFont = null;
            StringFormat objStringFormat = new StringFormat();

            objStringFormat.Alignment = StringAlignment.Center;
            objStringFormat.LineAlignment = StringAlignment.Center;

            // Selected is a flag bit, so a non-zero masked value means this tab is the active one.
            switch (Convert.ToBoolean(e.State & DrawItemState.Selected))
            {
                case true:      // This is a Selected tabPage.

                    if (_my_TabUseSelectedColors)
                    {
                        // Get the font.
                        if (_my_TabSelectedFont != null)
                            objTabFont = _my_TabSelectedFont;
                        // Get the foreground color.
                        if (!_my_TabSelectedColor.IsEmpty)
                            objForeBrush = new SolidBrush(_my_TabSelectedColor);
                        // Get the background color.
                        if (!_my_TabSelectedColorBack.IsEmpty)
                            objBackBrush = new SolidBrush(_my_TabSelectedColorBack);
                    }

                    break;
                default:        // Not a Selected TabPage.
                    if (_my_TabUseColors)
                    {
                        // Get the font.
                        if (_my_TabFont != null)
                            objTabFont = _my_TabFont;
                        // Get the foreground color.
                        if (!_my_TabColor.IsEmpty)
                            objForeBrush = new SolidBrush(_my_TabColor);
                        // Get the background color.
                        if (!_my_TabColorBack.IsEmpty)
                            objBackBrush = new SolidBrush(_my_TabColorBack);
                    }
                    break;
            }

            // Whatever the style properties did not supply falls back to the tab page's colours
            // and the event font, so every brush and font is non-null below.
            if (objBackBrush == null)
                objBackBrush = new SolidBrush(objTabPage.BackColor);

            if (objForeBrush == null)
                objForeBrush = new SolidBrush(objTabPage.ForeColor);

            if (objTabFont == null)
                objTabFont = e.Font;

            // Set up rotation for left and right aligned tabs
            if (Alignment == TabAlignment.Left || Alignment == TabAlignment.Right)
            {
                // Right-aligned tabs are turned 90 degrees, left-aligned ones 270 degrees.
                float fltAngle = 90;
                if (Alignment == TabAlignment.Left)
                {
                    fltAngle = 270;
                }
                // Rotation is about the tab's centre. For a 30x120 tab at (0,0) the origin moves
                // to (15,60).
                PointF objPoint = new PointF(objRect.Left + (objRect.Width / 2), objRect.Top + (objRect.Height / 2));
                e.Graphics.TranslateTransform(objPoint.X, objPoint.Y);
                e.Graphics.RotateTransform(fltAngle);
                // After rotation the rectangle's width and height swap around the new origin, so a
                // 30x120 tab becomes (-60,-15,120,30).
                objRect = new Rectangle(-(objRect.Height / 2), -(objRect.Width / 2), objRect.Height, objRect.Width);
            }

            // Need to reset Graphics object if you are doing 
            // any rotation of text or graphics.

            e.Graphics.FillRectangle(objBackBrush, objRect);
            e.Graphics.DrawString(objTabPage.Text, objTabFont, objForeBrush, objRect, objStringFormat);
            // The transform is cleared so the rotation does not carry over to the next tab or
            // later drawing on the same Graphics.
            e.Graphics.ResetTransform();

            // Both brushes and the string format are created in this handler on every call, so
            // they are disposed here. The font is shared and is not disposed.
            objBackBrush.Dispose();
            objForeBrush.Dispose();
            objStringFormat.Dispose();

        } // DrawItem




        // Contains styling information for a tabPage. 
        public class xTab
        {
            // Private Fields
            private Color _myForeColor;         // Color of text portion of TabPage.
            private Color _myBackColor;         // Color of selected TabPage.
            private bool _myFontBold;           // True will bold the text portion if the TabPage.
            /// <summary>
            /// Stored by the constructor, but no member shown here reads it.
            /// </summary>
            private xTabControl _myTabControl;  // Reference to the TabControl.

            // Constructor. Just sets up some defaults.
            public xTab(xTabControl this_CustomTabControl)
            {
                _myTabControl = this_CustomTabControl;
                _myForeColor = Color.Red;
                _myFontBold = false;
                _myFontBold = false;
            } // New

            // Public Properties

            // Property to set ForeColor of text portion of TabPage.
            public Color ForeColor
            {
                get
                {
                    return _myForeColor;
                } // get
                set
                {
                    _myForeColor = value;
                } // set
            } // public Color ForeColor

            // Property to set BackColor of text portion of TabPage.
            public Color BackColor
            {
                get
                {
                    return _myBackColor;
                } // get
                set
                {
                    _myBackColor = value;
                } // set
            } // public Color BackColor

            // Property to set Bold Font of text portion of TabPage.
            public bool StyleBold
            {
                get
                {
                    return _myFontBold;
                } // get
                set
                {
                    _myFontBold = value;
                } // set
            } // public bool StyleBold

            // Public Methods

            // Method to reset all property values to defaults.
            public void Clear()
            {
                // BackColor already starts as Color.Empty, but ForeColor starts as red, so this
                // does not restore constructor defaults. StyleBold is left unchanged.
                _myForeColor = Color.Empty;
                _myBackColor = Color.Empty;
            } // Clear

        } // public class xTab

    }

}
