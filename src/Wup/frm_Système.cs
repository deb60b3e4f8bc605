using System.Windows.Forms;

namespace Wup
{
    /// <summary>
    /// Panel "Système" of the System view, a child window of the main window.
    /// </summary>
    public class frm_Système : Telmetec.xControls.xForm
    {
        public frm_Système()
        {
            this.Text = "Système";
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }
    }
}
