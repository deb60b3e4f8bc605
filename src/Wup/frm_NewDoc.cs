/*
 * Dialog that collects what a new document needs: a name built from a date and time, a comment,
 * and a template file picked from the .doc and .dot files of the "modèles" folder. On load it
 * fills the fields with the current date and time and lists the templates. The OK item checks that
 * each field is filled, copies the values into the three public fields and closes with
 * DialogResult.OK, while Annuler closes with Cancel. Callers read the public fields only after an
 * OK result.
 */
using Telmetec;
using Telmetec.Dates;
using System;
using System.IO;
using System.Windows.Forms;

namespace Wup
{
    public partial class frm_NewDoc : Form
    {
        /// <summary>
        /// These stay empty unless OK passes validation.
        /// </summary>
        public string _sNewDoc_Name ="";
        public string _sNewDoc_Commentaire = "";
        public string _sNewDoc_Modèle = "";

        public frm_NewDoc()
        {
            InitializeComponent();
        }

        private void frm_NewDoc_Load(object sender, EventArgs e)
        {
            this.txt_DateYYYY.Text = DateTime.Now.Year.ToString("0000");
            this.txt_DateMM.Text = DateTime.Now.Month.ToString("00");
            this.txt_DateDD.Text = DateTime.Now.Day.ToString("00");
            this.txt_TimeHH.Text = DateTime.Now.Hour.ToString("00");
            this.txt_TimeMM.Text = DateTime.Now.Minute.ToString("00");
            this.txt_TimeSS.Text = DateTime.Now.Second.ToString("00");
            // Sorted is set before the items are added, so the list shows alphabetically whatever
            // order GetFiles returns.
            this.cbo_Modèle.Sorted = true;
            this.cbo_Modèle.Items.Clear();
            DirectoryInfo dir;
            Globals.My.App.MouseBuzy(true);
            try
            {
                dir = new DirectoryInfo(Globals.My.App.Path("modèles"));
                // A three-letter extension pattern in GetFiles also matches longer extensions that
                // start with it, so .docx and .dotx files are listed too.
                foreach (var fi in dir.GetFiles("*.doc"))
                {
                    this.cbo_Modèle.Items.Add(fi.Name);
                }
                foreach (var fi in dir.GetFiles("*.dot"))
                {
                    this.cbo_Modèle.Items.Add(fi.Name);
                }
            }
            catch (Exception ex)
            {
                // A missing folder or read error is shown in a message box, the dialog stays open
                // with whatever was listed, and the cursor is restored after the try in both
                // cases.
                MessageBox.Show(ex.Message, Globals.My.App.Name , MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            Globals.My.App.MouseNormal();
        }

        private void mnu_Main_Annuler_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void mnu_Main_Ok_Click(object sender, EventArgs e)
        {
            Globals.My.Err.Clear();

            // Fields are checked in screen order, and the first blank one goes to Validate_Text
            // while the dialog stays open. Only blankness is checked, not whether the values make
            // a valid date or time.
            if (String.IsNullOrWhiteSpace(this.txt_DateYYYY.Text))
            {
                Globals.My.Err.Validate_Text(this.txt_DateYYYY, true);
                return;
            }

            if (String.IsNullOrWhiteSpace(this.txt_DateMM.Text))
            {
                Globals.My.Err.Validate_Text(this.txt_DateMM, true);
                return;
            }

            if (String.IsNullOrWhiteSpace(this.txt_DateDD.Text))
            {
                Globals.My.Err.Validate_Text(this.txt_DateDD, true);
                return;
            }

            if (String.IsNullOrWhiteSpace(this.txt_TimeHH.Text))
            {
                Globals.My.Err.Validate_Text(this.txt_TimeHH, true);
                return;
            }

            if (String.IsNullOrWhiteSpace(this.txt_TimeMM.Text))
            {
                Globals.My.Err.Validate_Text(this.txt_TimeMM, true);
                return;
            }

            if (String.IsNullOrWhiteSpace(this.txt_TimeSS.Text))
            {
                Globals.My.Err.Validate_Text(this.txt_TimeSS, true);
                return;
            }

            if (this.cbo_Modèle.SelectedIndex == -1)
            {
                Globals.My.Err.Validate_Text(this.cbo_Modèle, true);
                return;
            }

            // With 2024, 03, 15, 14, 30 and 05 the name is "2024-03-15 143005"; the text is used
            // exactly as typed, without padding.
            this._sNewDoc_Name = this.txt_DateYYYY.Text + "-" + this.txt_DateMM.Text + "-" + this.txt_DateDD.Text + " " + 
                this.txt_TimeHH.Text + this.txt_TimeMM.Text + this.txt_TimeSS.Text;
            this._sNewDoc_Commentaire = this.txt_Commentaire.Text;
            this._sNewDoc_Modèle = this.cbo_Modèle.SelectedItem.ToString();

            this.DialogResult = DialogResult.OK;
            Close();

        }

    }
}
