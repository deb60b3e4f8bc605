using System.Windows.Forms;

namespace Wup
{
    /// <summary>
    /// Panel "Modèles" of the System view, a child window of the main window.
    /// </summary>
    public class frm_Modèles : Telmetec.xControls.xForm
    {
        public frm_Modèles()
        {
            this.Text = "Modèles";
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }
    }
}
