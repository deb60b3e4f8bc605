using System;
using System.Drawing;
using System.Windows.Forms;
using Telmetec.xControls;

namespace Telmetec.Example
{
    /// <summary>
    /// One window: two check boxes with ON and OFF texts and colours, the second one read-only,
    /// and a button that opens the update window with a click or the Down key.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // The Telmetec classes reach the running program through Globals.My.App.
            Globals.My.App = new Telmetec.App.cls_APP("Wup 2015", null, "", false);

            Form oForm = new Form { Text = "Telmetec", ClientSize = new Size(360, 150) };

            xCheckBox oCheck = New_CheckBox(20);
            xCheckBox oReadOnly = New_CheckBox(190);
            oReadOnly.Checked = true;
            oReadOnly._ReadOnly = true;

            xCustomButtonFocus oUpdate = new xCustomButtonFocus { Location = new Point(20, 90), Size = new Size(320, 40), Text = "Mise à jour" };
            oUpdate.Click += (sender, e) => new Telmetec.Updates.frm_Update().Show(oForm);

            oForm.Controls.AddRange(new Control[] { oCheck, oReadOnly, oUpdate });
            Application.Run(oForm);
        }

        static xCheckBox New_CheckBox(int left)
        {
            xCheckBox oCheck = new xCheckBox { Location = new Point(left, 20), Size = new Size(150, 50) };
            oCheck._TextAlignON = ContentAlignment.MiddleCenter;
            oCheck._TextAlignOFF = ContentAlignment.MiddleCenter;
            oCheck._TextON = "ON";
            oCheck._TextOFF = "OFF";
            oCheck._ColorON = Color.DarkGreen;
            oCheck._ColorOFF = Color.DarkRed;
            oCheck._BackColorON = Color.FromArgb(192, 255, 192);
            oCheck._BackColorOFF = Color.FromArgb(255, 192, 192);
            return oCheck;
        }
    }
}
