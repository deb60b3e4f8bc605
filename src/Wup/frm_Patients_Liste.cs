using System;
using System.Drawing;
using System.Data;
using System.Linq;
using Telmetec.OLEDB;
using Telmetec.xControls;
using Telmetec.Errors;
using System.Windows.Forms;

using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.Rendering;

namespace Wup
{
    public partial class frm_Patients_Liste : xForm
    {
        
        public frm_Patients_Liste()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Spacing unit in pixels used by the one-time layout in the Paint handler.
        /// </summary>
        readonly int iDecal = 5;
        /// <summary>
        /// Guards the Paint layout so it runs only on the first paint; later paints do nothing.
        /// </summary>
        private bool bFormPainted = false;

        private void frm_Patients_Liste_Load(System.Object sender, EventArgs e)
        {
            this.MdiParent = Globals.My.frmMain;
            this.Paint += frm_Patients_Liste_Paint;
            this.FormClosing += frm_Patients_Liste_FormClosing;
            txt_Filtre.KeyDown += txt_Filtre_KeyDown;

            // Only the direct children of the form are hooked, and each one hands focus to the
            // form through Select.
            foreach (Control C in this.Controls)
                C.GotFocus += mdi_GotFocus;

            // The position of each ENUM_Find value in this list is the SelectedIndex that
            // Filtre_Patients passes to the query as iIndex, so the enum order defines the
            // search-field index.
            cbo_Find.DataSource = Enum.GetValues(typeof(Globals.My.ENUM_Find));

            cbo_Statut.Items.Clear();
            // Status names are added in enum order and "* Tous" is appended last. Filtre_Patients
            // recognises "* Tous" only by its last position: with N enum values, index N means
            // every status.
            foreach (var S in Enum.GetValues(typeof(cls_OLEDB.ENUM_Statut)))
                cbo_Statut.Items.Add(S.ToString());
            cbo_Statut.Items.Add("* Tous");
            // Setting the index raises SelectedIndexChanged, which runs Filtre_Patients.
            cbo_Statut.SelectedIndex = 0;
        }

        private void mdi_GotFocus(System.Object sender, EventArgs e)
        {
            this.Select();
        }

        private void frm_Patients_Liste_Paint(System.Object sender, PaintEventArgs e)
        {
            if (!bFormPainted)
            {
                bFormPainted = true;
                // The list keeps the same margin on both sides. With the designer's 350-pixel
                // client width and cbo_Find.Left of 12, the width is 350 - 24 = 326.
                lst_Patients.Width = this.ClientRectangle.Width - 2 * cbo_Find.Left;

                // The combos sit 10 pixels below the menu; with a 35-pixel menu their Top is 45.
                cbo_Find.Top = mnu_PatientsListe_Main.Height + 2 * iDecal;
                cbo_Statut.Top = cbo_Find.Top;

                lbl_Filtre.Top = cbo_Find.Top + cbo_Find.Height + 2 * iDecal ;
                txt_Filtre.Top = lbl_Filtre.Top - iDecal ;
                btn_Filtre_Ok.Top = txt_Filtre.Top;
                btn_Filtre_Cancel.Top = txt_Filtre.Top;

                // The list starts 10 pixels below the filter row and runs to the bottom of the
                // client area.
                lst_Patients.Top = txt_Filtre.Top + txt_Filtre.Height + 2 * iDecal;
                lst_Patients.Height = this.ClientRectangle.Height - lst_Patients.Top;

                // The two combos together span the list width. For example, 326 - 169 - 5 gives
                // 152 for cbo_Find, which places cbo_Statut at 12 + 152 + 5 = 169 so its right
                // edge lines up with the list at 338.
                cbo_Find.Width = lst_Patients.Width - cbo_Statut.Width - iDecal;
                cbo_Statut.Left = cbo_Find.Left + cbo_Find.Width + iDecal;

                // Both buttons become square, matching their height.
                btn_Filtre_Ok.Width = btn_Filtre_Ok.Height;
                btn_Filtre_Cancel.Width = btn_Filtre_Cancel.Height;

                // OK sits flush with the list's right edge and Cancel sits to its left. With
                // 28-pixel buttons and a right edge of 338, OK gets Left 310 and Cancel gets 310 -
                // 28 - 5 = 277.
                btn_Filtre_Ok.Left = lst_Patients.Left + lst_Patients.Width - btn_Filtre_Ok.Width;
                btn_Filtre_Cancel.Left = btn_Filtre_Ok.Left - btn_Filtre_Ok.Width - iDecal;
                txt_Filtre.Left = lbl_Filtre.Left + lbl_Filtre.Width + 7 ;
                // The text box takes the width left over after the label, both buttons and 20
                // pixels of spacing.
                txt_Filtre.Width = lst_Patients.Width - lbl_Filtre.Width - btn_Filtre_Ok.Width - btn_Filtre_Cancel.Width - 4 * iDecal;

                cbo_Find.SelectedIndex = 0;
                // Once this is stored, the static Filtre_Patients and other forms can reach this
                // instance's controls.
                Globals.My.frmPatientsListe = this;
            }
        }

        private void frm_Patients_Liste_FormClosing(System.Object sender, FormClosingEventArgs e)
        {
        }

        private void txt_Filtre_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Enter applies the filter and Escape clears it. SuppressKeyPress keeps the key
                // from reaching the text box. The handlers are called with nulls because they do
                // not read their arguments.
                case Keys.Return:
                    btn_Filtre_Ok_Click(null, null);
                    e.Handled = e.SuppressKeyPress = true;
                    break;
                case Keys.Escape:
                    btn_Filtre_Cancel_Click(null, null);
                    e.Handled = e.SuppressKeyPress = true;
                    break;
            }
        }







        public void cbo_Find_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Filtre_Patients();
        }

        private void cbo_Statut_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            Filtre_Patients();
        }

        /// <summary>
        /// this_Key is an optional system key; the row with that key is reselected after the list
        /// is rebuilt. The patient details are cleared first, even when the method returns early.
        /// </summary>
        public static void Filtre_Patients(string this_Key = null)
        {
            // Effacement des détails sur l'utilisateur et de la liste des dossiers médicaux
            frm_Patients_Détails.Détails_ClearAll();

            // Returns while either combo has no selection yet, for example while Load is still
            // filling them.
            if (Globals.My.frmPatientsListe.cbo_Find.SelectedItem == null || Globals.My.frmPatientsListe.cbo_Statut.SelectedItem == null)
                return;

            var iIndex = Globals.My.frmPatientsListe.cbo_Find.SelectedIndex;
            var iStatut = Globals.My.frmPatientsListe.cbo_Statut.SelectedIndex; // Statut -1 = Tout

            // The last item is "* Tous", which becomes -1 to mean every status.
            if (iStatut == Globals.My.frmPatientsListe.cbo_Statut.Items.Count - 1)
            {
                iStatut = -1; // Statut -1 = Tout
            }
            else
            {
                // Any other item is parsed back from its displayed name, ignoring case, so the
                // query receives the enum's numeric value rather than the combo position.
                iStatut = (int)(cls_OLEDB.ENUM_Statut)Enum.Parse(typeof(cls_OLEDB.ENUM_Statut), Globals.My.frmPatientsListe.cbo_Statut.SelectedItem.ToString(), true);
            }

            // The query fills the shared cls_OLEDB.myPatients. On failure two warnings are shown,
            // then the list is still rebuilt from whatever myPatients holds.
            if (!Globals.My.myOleDB.Patient_GetRecords_by_Text(out cls_OLEDB.myPatients, iIndex, iStatut, Globals.My.frmPatientsListe.txt_Filtre.Text))
            {
                MessageBox.Show("Une erreur est survenu lors de la sélection des données", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                MessageBox.Show(Globals.My.myOleDB.GetError, Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            
            }

            Globals.My.frmPatientsListe.lst_Patients.Items.Clear();
            // The title is reset and then the count is appended, for example "Patients (12)".
            Globals.My.frmPatientsListe.Text = "Patients";
            if (cls_OLEDB.myPatients != null)
            {
                Globals.My.frmPatientsListe.Text += " (" + cls_OLEDB.myPatients.Count.ToString() + ")";

                string sRow;
                // curr_index records the row whose key matches this_Key. array_NMax is incremented
                // before each Add, so it equals the index of the row about to be added.
                int curr_index = -1;
                int array_NMax = -1;
                foreach (cls_OLEDB.StrucT_Patient oPatient in cls_OLEDB.myPatients)
                {
                    array_NMax++;

                    // A search by file number puts the file number first so that the list reads in
                    // the order being searched. Every other search shows the name first.
                    switch (iIndex)
                    {
                        case (int)Globals.My.ENUM_Find.Dossier:
                            sRow = oPatient._Dossier + "   >   " + oPatient._Nom + ", " + oPatient._Prénom;
                            break;
                        default:
                            sRow = oPatient._Nom + ", " + oPatient._Prénom + "   >   " + oPatient._Dossier;
                            break;
                    }
                    sRow = sRow + "".PadRight(200) + '\u0001' + oPatient._SystemKey;

                    // The comparison ignores case. If several rows match, the last one wins.
                    if (string.Compare(oPatient._SystemKey, this_Key, true) == 0)
                    {
                        curr_index = array_NMax;
                    }

                    Globals.My.frmPatientsListe.lst_Patients.Items.Add(sRow);
                }

                if (curr_index > -1)
                {
                    // Setting SelectedIndex raises SelectedIndexChanged, which shows that
                    // patient's details.
                    Globals.My.frmPatientsListe.lst_Patients.SelectedIndex = curr_index;
                }
            }
        }

        private void lst_Patients_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                string sKey = lst_Patients.SelectedItem.ToString();
                int iChar = sKey.IndexOf('\u0001');
                sKey = sKey.Substring(iChar + 1);

                frm_Patients_Détails.Détails_ShowPatient(sKey);
            }
            catch (Exception ex)
            {

            }
            
        }

        private void btn_Filtre_Cancel_Click(System.Object sender, System.EventArgs e)
        {
            // Clearing the text and refiltering with the current key keeps the current patient
            // selected after the refresh.
            txt_Filtre.Text = "";
            Filtre_Patients(Globals.My.sCurrentKey);
        }

        private void btn_Filtre_Ok_Click(System.Object sender, System.EventArgs e)
        {
            // A blank filter only refocuses the box; clearing the filter is done through the
            // Cancel button.
            if (string.IsNullOrWhiteSpace(txt_Filtre.Text))
            { txt_Filtre.Select(); return; }
            Filtre_Patients(Globals.My.sCurrentKey);
        }

        private void mnu_PatientsListe_Print_ListePatients_Click(System.Object sender, System.EventArgs e)
        {
            Print_PDF();
        }

        private void Print_PDF()
        {
            // The busy cursor is restored at the end after the try/catch, so it is reset on errors
            // as well.
            Globals.My.App.MouseBuzy();
            try
            {
                // Create a MigraDoc document
                Document oMiDoc = new Document();
                oMiDoc.Info.Title = "Wup";
                oMiDoc.Info.Subject = "Liste des patients";
                oMiDoc.Info.Author = "";

                // Get the predefined style Normal.
                Style oPredStl = oMiDoc.Styles["Normal"];
                // Because all styles are derived from Normal, the next line changes the 
                // font of the whole document. Or, more exactly, it changes the font of
                // all styles and paragraphs that do not redefine the font.
                oPredStl.Font.Name = "Arial";

                // Create a new style called Table based on style Normal.
                Style StyleTable = oMiDoc.Styles.AddStyle("Table", "Normal");
                StyleTable.Font.Name = "Arial";
                StyleTable.Font.Size = 12;

                // Create a new tabstop at 6 centimeters and right aligned.
                StyleTable.ParagraphFormat.TabStops.AddTabStop("6cm", MigraDocCore.DocumentObjectModel.TabAlignment.Right);

                // Create a new style called Reference based on style Normal.
                Style StyleReference = oMiDoc.Styles.AddStyle("Reference", "Normal");
                StyleReference.ParagraphFormat.SpaceBefore = "5mm";
                StyleReference.ParagraphFormat.SpaceAfter = "5mm";
                
                // Create a section.
                var oSection = oMiDoc.AddSection();
                MigraDocCore.DocumentObjectModel.Paragraph oParagraphe = oSection.AddParagraph();

                // When myPatients is null, no table is added and the PDF holds only the header,
                // the footer and an empty paragraph.
                if (cls_OLEDB.myPatients != null)
                {
                    // Add a table to the section.
                    var oTable = oSection.AddTable();
                    oTable.Style = "Table";
                    oTable.Borders.Width = 0.25;
                    oTable.Borders.Left.Width = 0.5;
                    oTable.Borders.Right.Width = 0.5;
                    oTable.Rows.LeftIndent = 0;

                    // Before you can add a row, you must define the columns.
                    Column oColumn = oTable.AddColumn("9cm");
                    oColumn.Format.Alignment = ParagraphAlignment.Left;

                    oColumn = oTable.AddColumn("6cm");
                    oColumn.Format.Alignment = ParagraphAlignment.Left;

                    // Create the header of the table.
                    var oRow = oTable.AddRow();
                    // HeadingFormat makes MigraDoc repeat this row at the top of each page.
                    oRow.HeadingFormat = true;
                    oRow.Format.Alignment = ParagraphAlignment.Center;
                    oRow.Format.Font.Bold = true;
                    oRow.Shading.Color = Colors.WhiteSmoke;

                    oRow.Cells[0].AddParagraph("NOM");
                    oRow.Cells[0].Format.Font.Bold = true;
                    oRow.Cells[0].Format.Alignment = ParagraphAlignment.Left;
                    oRow.Cells[0].VerticalAlignment = VerticalAlignment.Center;

                    oRow.Cells[1].AddParagraph("Date de Naissance");
                    oRow.Cells[1].Format.Font.Bold = true;
                    oRow.Cells[1].Format.Alignment = ParagraphAlignment.Left;
                    oRow.Cells[1].VerticalAlignment = VerticalAlignment.Center;

                    foreach (cls_OLEDB.StrucT_Patient oPatient in cls_OLEDB.myPatients)
                    {
                        oRow = oTable.AddRow();

                        oRow.Cells[0].AddParagraph(oPatient._Nom + ", " + oPatient._Prénom);
                        oRow.Cells[0].Format.Alignment = ParagraphAlignment.Left;
                        oRow.Cells[0].VerticalAlignment = VerticalAlignment.Center;

                        oRow.Cells[1].Format.Alignment = ParagraphAlignment.Left;
                        oRow.Cells[1].VerticalAlignment = VerticalAlignment.Center;
                        string sRow = Telmetec.Dates.cls_Dates.Format_Date2String(oPatient._DateNaissance, "DD-MM-YYYY", false);
                        var oPara = oRow.Cells[1].AddParagraph(sRow);
                        // Patients who are not active get their lowercased status in parentheses
                        // after a tab. The paragraph's own stop at 5.7 cm replaces the style's 6
                        // cm stop, so the status ends just inside the 6 cm column.
                        if (oPatient._Statut != cls_OLEDB.ENUM_Statut.Actif)
                        {
                            sRow = "(" + oPatient._Statut.ToString().ToLower() + ")";
                            oPara.AddTab();
                            oPara.AddText(sRow);
                            oPara.Format.TabStops.Clear();

                            oPara.Format.TabStops.AddTabStop(Unit.FromCentimeter(5.7), MigraDocCore.DocumentObjectModel.TabAlignment.Right);
                        }

                    }
                }

                #region En-tête et Pied de page
                // Create the header or footer.
                var oHeader = oSection.Headers.Primary;
                oParagraphe = new MigraDocCore.DocumentObjectModel.Paragraph();
                oParagraphe.Format.Alignment = ParagraphAlignment.Left;
                oParagraphe.AddFormattedText("WUP - Liste des patients", TextFormat.Bold);
                oParagraphe.AddTab();
                // Date field, filled with the date at rendering time.
                oParagraphe.AddDateField("dd-MM-yyyy");
                oHeader.Add(oParagraphe);

                var oFooter = oSection.Footers.Primary;
                oParagraphe = new MigraDocCore.DocumentObjectModel.Paragraph();
                oParagraphe.Format.Alignment = ParagraphAlignment.Right;
                // Page number field, so each page's footer shows its own number.
                oParagraphe.AddPageField();
                oFooter.Add(oParagraphe);
                #endregion

                // Create an instance of MigraDoc's RenderDocument class (MigraDoc-to-PdfSharp Converter)
                MigraDocCore.Rendering.PdfDocumentRenderer oRender = new MigraDocCore.Rendering.PdfDocumentRenderer();
                oRender.Document = oMiDoc; // Affectation
                oRender.RenderDocument(); // Rendu du MiDoc

                // Sauvegarde et affichage
                string pdf = System.IO.Path.Combine(Globals.My.App.Path("pdf"), "Wup.pdf");
                oRender.PdfDocument.Save(pdf);
                // Opens the saved PDF with the application's command runner.
                Globals.My.App.RunCommand(pdf, "", "", System.Diagnostics.ProcessWindowStyle.Normal, true);
            }
            catch (Exception ex)
            {
                // Any failure while building, saving or opening the PDF is shown as a warning with
                // the exception message.
                MessageBox.Show(ex.Message, Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            Globals.My.App.MouseNormal();
        }
    }
}
