/*
 * A Windows Forms button that treats the Down arrow key as a left-click and lets the designer hide
 * its focus rectangle. IsInputKey claims Down so the key reaches OnKeyDown instead of being used
 * to move focus. OnKeyDown then raises a mouse-down at the cursor and a click, before the usual
 * key handling. ShowFocusCues reads the same flag that _DisplayFocusCues sets.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Telmetec.xControls
{
    [ToolboxBitmap(typeof(Button))]
    public class xCustomButtonFocus : Button
    {
        bool _my_DisplayFocusCues = true;

        [Description("Indicates whether the focus should be displayed.")]
        [Category("Custom Button Focus")]
        [DefaultValue(true)]
        public bool _DisplayFocusCues
        {
            get
            {
                return _my_DisplayFocusCues;
            }
            set
            {
                _my_DisplayFocusCues = value;
            }
        }

        protected override bool IsInputKey(System.Windows.Forms.Keys keyData)
        {
            if (keyData.Equals(Keys.Down))
                return true;
            else
                return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs kevent)
        {
            if (kevent.KeyCode.Equals(Keys.Down))
            {
                // The mouse position is given in client coordinates, as for a real mouse down.
                Point pMouse = PointToClient(Control.MousePosition);
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, pMouse.X, pMouse.Y, 0));
                // No mouse-up is raised, so only mouse-down and click handlers see the Down key.
                OnClick(new EventArgs());
            }
            base.OnKeyDown(kevent);
        }

        protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs kevent)
        {
            base.OnKeyUp(kevent);
        }

        protected override bool ShowFocusCues
        {
            // Returning false hides the dotted focus rectangle even while the button holds
            // keyboard focus.
            get { return _my_DisplayFocusCues; }
        }
    }
}
