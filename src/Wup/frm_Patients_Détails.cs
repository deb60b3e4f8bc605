/*
 * Shows one patient's record in text boxes and a status list, switches the form between a
 * read-only view and an edit mode, and writes the edits back through the OLEDB layer. The record
 * travels through the shared static object Telmetec.OLEDB.cls_OLEDB.myPatient: Détails_ShowPatient
 * fills it from the database and copies it to the controls, and the Sauver handler copies the
 * controls back into it and then adds or updates the record. The static methods reach the controls
 * through Globals.My.frmPatientsDétails, which the first Paint assigns. Globals.My.sCurrentKey and
 * Globals.My.sCurrentDossier hold the selected patient, and the document folder "docs"/<dossier>
 * is listed from the latter.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Wup
{
    /// <summary>
    /// Formulaire des détails d'un patient.
    /// </summary>
    public partial class frm_Patients_Détails : Telmetec.xControls.xForm
    {
        /// <summary>
        /// Becomes true on the first Paint, so the form registers itself in Globals only once
        /// however often it repaints.
        /// </summary>
        bool bFormPainted = false;

        /// <summary>
        /// Margin in pixels that Load uses to inset the comment, doctor and document controls
        /// inside their tab pages.
        /// </summary>
        private int iDecal = 12;

        /// <summary>
        /// Watches the patient's document folder; Recharger points it at the current folder and
        /// re-arms it on every reload, and each of its events triggers another reload.
        /// </summary>
        private FileSystemWatcher Fsw = new FileSystemWatcher();
        
        /// <summary>
        /// Initialise une nouvelle instance de la classe frm_Patients_Détails.
        /// </summary>
        public frm_Patients_Détails()
        {
            // Builds the designer controls and hooks up the Load, menu and list handlers.
            this.InitializeComponent();
        }

        #region Evénements
        /// <summary>
        /// Runs once when the form loads: attaches the form to the main MDI window, wires the extra
        /// handlers, lays out the tab contents, fills the status list and locks the fields.
        /// </summary>
        private void frm_Patients_Détails_Load(object sender, EventArgs e)
        {
            this.MdiParent = Globals.My.frmMain;

            this.Paint += new PaintEventHandler(this.frm_Patients_Détails_Paint);

            this.FormClosing += new FormClosingEventHandler(this.frm_Patients_Détails_FormClosing);

            // Only the form's direct children get this handler, not the controls nested inside the
            // tab pages.
            foreach (Control f in this.Controls)
            {
                f.GotFocus += new EventHandler(this.mdi_GotFocus);
            }

            this.lst_DossierMédical.DoubleClick += new EventHandler(this.lst_DossierMédical_DoubleClick);

            // Tab headers take their size from the global settings, replacing the 150 by 27 set in
            // the designer.
            this.xtab_Details.ItemSize = new System.Drawing.Size(Globals.My.iTabWidth, Globals.My.iTabHeight);
            
            #region Coordonnées
            //Modifier les dimensions des contrôles qui sont affichés dans les onglets.
            this.txt_Commentaire.Dock = DockStyle.None;
            // Both multiline boxes are placed iDecal pixels from the top-left corner and sized so
            // the same margin remains on the far sides, measured on the document tab; the designer
            // gives all four tab pages the same size. With a client height of 420, for example,
            // the height is 420 - 2 × 12 = 396.
            this.txt_Commentaire.Top = this.iDecal;
            this.txt_Commentaire.Left = this.iDecal;
            this.txt_Commentaire.Height = this.tab_DossierMédical.ClientRectangle.Height - (2 * this.txt_Commentaire.Top);
            this.txt_Commentaire.Width = this.tab_DossierMédical.ClientRectangle.Width - (2 * this.txt_Commentaire.Left);

            this.txt_MédecinTraitant.Dock = DockStyle.None;
            this.txt_MédecinTraitant.Top = this.iDecal;
            this.txt_MédecinTraitant.Left = this.iDecal;
            this.txt_MédecinTraitant.Height = this.tab_DossierMédical.ClientRectangle.Height - (2 * this.txt_MédecinTraitant.Top);
            this.txt_MédecinTraitant.Width = this.tab_DossierMédical.ClientRectangle.Width - (2 * this.txt_MédecinTraitant.Left);
            #endregion

            #region Dossier médical
            this.lst_DossierMédical.Dock = DockStyle.None;
            // The list fills the space above the docked document menu, less one margin. With a tab
            // height of 422, a client height of 420 and a menu height of 34, the height is 420 -
            // 34 - 12 = 374 and the top is (422 - 374 - 34 + 9) / 2 = 11 after integer division.
            // That value is reused as the left margin, and the width keeps the same gap on the
            // right.
            this.lst_DossierMédical.Height = this.tab_DossierMédical.ClientRectangle.Height - this.mnu_DossierMédical.Height - this.iDecal;
            this.lst_DossierMédical.Top = (this.tab_DossierMédical.Height - this.lst_DossierMédical.Height - this.mnu_DossierMédical.Height + 9) / 2;
            this.lst_DossierMédical.Left = this.lst_DossierMédical.Top;
            this.lst_DossierMédical.Width = this.tab_DossierMédical.ClientRectangle.Width - (2 * this.lst_DossierMédical.Left);
            #endregion
            
            // The items are the enum values themselves, so ShowPatient can select an item by
            // assigning _Statut, and Sauver turns the selected item back into the enum through its
            // name.
            this.cbo_Statut.DataSource = System.Enum.GetValues(typeof(Telmetec.OLEDB.cls_OLEDB.ENUM_Statut));

            // The form opens in view mode: fields are read-only and the main menu is shown instead
            // of the edit menu.
            Détails_Protect(true);
        }

        /// <summary>
        /// Focusing one of the form's top-level controls selects the form itself, which brings this
        /// MDI child to the front.
        /// </summary>
        private void mdi_GotFocus(object sender, System.EventArgs e)
        {
            this.Select();
        }

        private void frm_Patients_Détails_Activated(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// The first paint stores this instance in Globals.My.frmPatientsDétails. All the static
        /// methods below read the form through that reference.
        /// </summary>
        private void frm_Patients_Détails_Paint(object sender, PaintEventArgs e)
        {
            if (!this.bFormPainted)
            {
                this.bFormPainted = true;

                //Ajoute une référence de ce formulaire.
                Globals.My.frmPatientsDétails = this;

            }
        }

        private void frm_Patients_Détails_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
        #endregion

        #region Procédures et fonctions statiques
        /// <summary>
        /// Charge les données du patient correspondant à la clé spécifiée.
        /// </summary>
        /// <param name="this_Key">Clé du patient.</param>
        public static void Détails_ShowPatient(string this_Key)
        {
            // The dossier is cleared before the lookup, so when the key is not found the form
            // stays empty, sCurrentKey holds the key that was asked for, and sCurrentDossier stays
            // null.
            Globals.My.sCurrentKey = this_Key;
            Globals.My.sCurrentDossier = null;

            Détails_ClearAll();

            // The lookup fills the shared myPatient through the out parameter. When it returns
            // false, the controls and menus stay as Détails_ClearAll left them.
            if (Globals.My.myOleDB.Patient_GetRecord_by_Key(out Telmetec.OLEDB.cls_OLEDB.myPatient, this_Key))
            {
                Globals.My.sCurrentKey = this_Key;

                // These colours mark the selected tab again; ClearAll sets them to the plain tab
                // colours, so a coloured tab shows that a patient is loaded.
                Globals.My.frmPatientsDétails.xtab_Details._TabSelectedColor = System.Drawing.Color.FromArgb(192, 0, 0);
                Globals.My.frmPatientsDétails.xtab_Details._TabSelectedColorBack = System.Drawing.Color.FromArgb(192, 255, 192);

                Globals.My.frmPatientsDétails.lbl_SystemKey.Text = this_Key;

                Globals.My.frmPatientsDétails.txt_Nom.Text = Telmetec.OLEDB.cls_OLEDB.myPatient._Nom;
                Globals.My.frmPatientsDétails.txt_Prénom.Text = Telmetec.OLEDB.cls_OLEDB.myPatient._Prénom;
                Globals.My.frmPatientsDétails.txt_Dossier.Text = Telmetec.OLEDB.cls_OLEDB.myPatient._Dossier;

                // The birth date is shown as DD-MM-YYYY, the same layout Sauver parses with '-' as
                // separator, and it fits the box's 10-character limit.
                Globals.My.frmPatientsDétails.txt_DateNaissance.Text = Telmetec.Dates.cls_Dates.Format_Date2String(Telmetec.OLEDB.cls_OLEDB.myPatient._DateNaissance, "DD-MM-YYYY", false);
                Globals.My.frmPatientsDétails.txt_TéléphonePrivé.Text = Telmetec.OLEDB.cls_OLEDB.myPatient._TéléphonePrivé;
                Globals.My.frmPatientsDétails.txt_TéléphoneMobile.Text = Telmetec.OLEDB.cls_OLEDB.myPatient._TéléphoneMobile;
                Globals.My.frmPatientsDétails.txt_TéléphoneAutre.Text = Telmetec.OLEDB.cls_OLEDB.myPatient._TéléphoneAutre;
                Globals.My.frmPatientsDétails.txt_Email.Text = Telmetec.OLEDB.cls_OLEDB.myPatient._Email;
                Globals.My.frmPatientsDétails.txt_AdresseRue.Text = Telmetec.OLEDB.cls_OLEDB.myPatient._AdresseRue;
                Globals.My.frmPatientsDétails.txt_AdresseNuméro.Text = Telmetec.OLEDB.cls_OLEDB.myPatient._AdresseNuméro;
                Globals.My.frmPatientsDétails.txt_AdresseBoîte.Text = Telmetec.OLEDB.cls_OLEDB.myPatient._AdresseBoîtePostale;
                Globals.My.frmPatientsDétails.txt_AdresseCodePostal.Text = Telmetec.OLEDB.cls_OLEDB.myPatient._AdresseCodePostal;
                Globals.My.frmPatientsDétails.txt_AdresseCommune.Text = Telmetec.OLEDB.cls_OLEDB.myPatient._AdresseCommune;
                Globals.My.frmPatientsDétails.txt_AdresseVille.Text = Telmetec.OLEDB.cls_OLEDB.myPatient._AdresseVille;
                Globals.My.frmPatientsDétails.txt_AdressePays.Text = Telmetec.OLEDB.cls_OLEDB.myPatient._AdressePays;
                Globals.My.frmPatientsDétails.txt_Commentaire.Text = Telmetec.OLEDB.cls_OLEDB.myPatient._Commentaire;
                Globals.My.frmPatientsDétails.txt_MédecinTraitant.Text = Telmetec.OLEDB.cls_OLEDB.myPatient._MédecinTraitant;
                // The match works because the combo's DataSource holds values of the same enum
                // type.
                Globals.My.frmPatientsDétails.cbo_Statut.SelectedItem = Telmetec.OLEDB.cls_OLEDB.myPatient._Statut;
                
                try
                {
                    // The date is rebuilt from its formatted year, month and day. A parse failure
                    // or an impossible date throws, and the age then shows "(***)". For example,
                    // "1980", "03" and "15" give 15 March 1980, and the label reads "(" + Get_Age
                    // result + " ans)".
                    DateTime DateN = new DateTime(
                                int.Parse(Telmetec.Dates.cls_Dates.Format_Date2String(Telmetec.OLEDB.cls_OLEDB.myPatient._DateNaissance, "YYYY", false)),
                                int.Parse(Telmetec.Dates.cls_Dates.Format_Date2String(Telmetec.OLEDB.cls_OLEDB.myPatient._DateNaissance, "MM", false)),
                                int.Parse(Telmetec.Dates.cls_Dates.Format_Date2String(Telmetec.OLEDB.cls_OLEDB.myPatient._DateNaissance, "DD", false)));
                    Globals.My.frmPatientsDétails.lbl_Age.Text = "(" + Telmetec.Dates.cls_Dates.Get_Age(DateN).ToString() + " " + "ans" + ")";
                }
                catch (Exception)
                {
                    Globals.My.frmPatientsDétails.lbl_Age.Text = "(***)";

                }

                // This must be set before the folder is loaded, because Recharger builds its path
                // from sCurrentDossier and not from the argument.
                Globals.My.sCurrentDossier = Telmetec.OLEDB.cls_OLEDB.myPatient._Dossier;

                Détails_LoadDossierMédical(Telmetec.OLEDB.cls_OLEDB.myPatient._Dossier);

                // Supprimer is enabled here, but the designer sets it to hidden.
                Globals.My.frmPatientsDétails.mnu_Main_Modifier.Enabled = true;
                Globals.My.frmPatientsDétails.mnu_Main_Supprimer.Enabled = true;
                Globals.My.frmPatientsDétails.mnu_DossierMédical_Créer.Enabled = true;
                Globals.My.frmPatientsDétails.mnu_DossierMédical_Recharger.Enabled = true;
                Globals.My.frmPatientsDétails.mnu_DossierMédical_Explorer.Enabled = true;
            }
        }
        /// <summary>
        /// Efface les contrôle du formulaire.
        /// </summary>
        public static void Détails_ClearAll()
        {
            // Blanking the key label also decides how the next save works: Sauver treats an empty
            // key as a new patient.
            Globals.My.frmPatientsDétails.lbl_SystemKey.Text = "";

            Globals.My.frmPatientsDétails.txt_Nom.Text = "";
            Globals.My.frmPatientsDétails.txt_Prénom.Text = "";
            Globals.My.frmPatientsDétails.txt_Dossier.Text = "";

            Globals.My.frmPatientsDétails.txt_DateNaissance.Text = "";
            Globals.My.frmPatientsDétails.txt_TéléphonePrivé.Text = "";
            Globals.My.frmPatientsDétails.txt_TéléphoneMobile.Text = "";
            Globals.My.frmPatientsDétails.txt_TéléphoneAutre.Text = "";
            Globals.My.frmPatientsDétails.txt_Email.Text = "";
            Globals.My.frmPatientsDétails.txt_AdresseRue.Text = "";
            Globals.My.frmPatientsDétails.txt_AdresseNuméro.Text = "";
            Globals.My.frmPatientsDétails.txt_AdresseBoîte.Text = "";
            Globals.My.frmPatientsDétails.txt_AdresseCodePostal.Text = "";
            Globals.My.frmPatientsDétails.txt_AdresseCommune.Text = "";
            Globals.My.frmPatientsDétails.txt_AdresseVille.Text = "";
            Globals.My.frmPatientsDétails.txt_AdressePays.Text = "";
            Globals.My.frmPatientsDétails.txt_Commentaire.Text = "";
            Globals.My.frmPatientsDétails.txt_MédecinTraitant.Text = "";
            // An index of -1 removes the selection, and Sauver refuses to save while the status
            // has no selection.
            Globals.My.frmPatientsDétails.cbo_Statut.SelectedIndex = -1;
            Globals.My.frmPatientsDétails.lbl_Age.Text = "";

            // Modifier stays disabled until ShowPatient loads a record.
            Globals.My.frmPatientsDétails.mnu_Main_Modifier.Enabled = false;
            Globals.My.frmPatientsDétails.mnu_Main_Supprimer.Enabled = false;

            // A null dossier empties the document list and disables its menu, then returns before
            // touching the disk.
            Détails_LoadDossierMédical(null);

            // The selected tab takes the unselected colours, so no tab stands out while the form
            // is empty.
            Globals.My.frmPatientsDétails.xtab_Details._TabSelectedColor = Globals.My.frmPatientsDétails.xtab_Details._TabColor;
            Globals.My.frmPatientsDétails.xtab_Details._TabSelectedColorBack = Globals.My.frmPatientsDétails.xtab_Details._TabColorBack;

        }
        /// <summary>
        /// Active / Désactive le blocage du formulaire.
        /// </summary>
        /// <param name="this_Protected">Si true, les champs sont en lecture seule.</param>
        public static void Détails_Protect(bool this_Protected)
        {
            // Passing true makes every field read-only and disables the status list; passing false
            // unlocks them. The main and edit menu strips are switched so that only one of them is
            // visible at a time.
            Globals.My.frmPatientsDétails.txt_Nom.ReadOnly = this_Protected;
            Globals.My.frmPatientsDétails.txt_Prénom.ReadOnly = this_Protected;
            Globals.My.frmPatientsDétails.txt_Dossier.ReadOnly = this_Protected;

            Globals.My.frmPatientsDétails.txt_DateNaissance.ReadOnly = this_Protected;
            Globals.My.frmPatientsDétails.txt_TéléphonePrivé.ReadOnly = this_Protected;
            Globals.My.frmPatientsDétails.txt_TéléphoneMobile.ReadOnly = this_Protected;
            Globals.My.frmPatientsDétails.txt_TéléphoneAutre.ReadOnly = this_Protected;
            Globals.My.frmPatientsDétails.txt_Email.ReadOnly = this_Protected;
            Globals.My.frmPatientsDétails.txt_AdresseRue.ReadOnly = this_Protected;
            Globals.My.frmPatientsDétails.txt_AdresseNuméro.ReadOnly = this_Protected;
            Globals.My.frmPatientsDétails.txt_AdresseBoîte.ReadOnly = this_Protected;
            Globals.My.frmPatientsDétails.txt_AdresseCodePostal.ReadOnly = this_Protected;
            Globals.My.frmPatientsDétails.txt_AdresseCommune.ReadOnly = this_Protected;
            Globals.My.frmPatientsDétails.txt_AdresseVille.ReadOnly = this_Protected;
            Globals.My.frmPatientsDétails.txt_AdressePays.ReadOnly = this_Protected;
            Globals.My.frmPatientsDétails.txt_Commentaire.ReadOnly = this_Protected;
            Globals.My.frmPatientsDétails.txt_MédecinTraitant.ReadOnly = this_Protected;
            Globals.My.frmPatientsDétails.cbo_Statut.Enabled = !this_Protected;

            // The document menu is usable only in view mode, so documents cannot be created or
            // opened while the record is being edited.
            Globals.My.frmPatientsDétails.mnu_DossierMédical.Enabled = this_Protected;

            Globals.My.frmPatientsDétails.mnu_Edit.Visible = !this_Protected;
            Globals.My.frmPatientsDétails.mnu_Main.Visible = this_Protected;

            // In edit mode the cursor starts in the name box.
            if (!Globals.My.frmPatientsDétails.txt_Nom.ReadOnly)
            {
                Globals.My.frmPatientsDétails.txt_Nom.Select();
            }

        }

        /// <summary>
        /// Empties the document list and disables every document menu item. It then makes sure the
        /// folder exists and reloads it through Recharger.
        /// </summary>
        public static void Détails_LoadDossierMédical(string this_Dossier)
        {
            Globals.My.frmPatientsDétails.lst_DossierMédical.Items.Clear();

            // Every item starts disabled; SelectedIndexChanged enables them again once the list
            // has at least one file, and ShowPatient enables some of them after this call.
            Globals.My.frmPatientsDétails.mnu_DossierMédical_Créer.Enabled = false;
            Globals.My.frmPatientsDétails.mnu_DossierMédical_Editer.Enabled = false;
            Globals.My.frmPatientsDétails.mnu_DossierMédical_Effacer.Enabled = false;
            Globals.My.frmPatientsDétails.mnu_DossierMédical_Renommer.Enabled = false;
            Globals.My.frmPatientsDétails.mnu_DossierMédical_Recharger.Enabled = false;
            Globals.My.frmPatientsDétails.mnu_DossierMédical_Explorer.Enabled = false;

            // A null or blank dossier leaves the list empty and the menu disabled, and no folder
            // is created.
            if (string.IsNullOrWhiteSpace(this_Dossier))
            {
                return;
            }

            try
            {
                // The folder "docs"/<dossier> is created when it does not exist. A failure here is
                // ignored, so the reload below still runs and shows its own error message if the
                // folder cannot be read.
                string sPath = System.IO.Path.Combine(Globals.My.App.Path("docs"), this_Dossier);

                if (!System.IO.Directory.Exists(sPath))
                {
                    System.IO.Directory.CreateDirectory(sPath);
                }
            }
            catch (Exception)
            {

            }

            // Recharger lists the folder named by Globals.My.sCurrentDossier, not by this_Dossier,
            // so callers set that global first, as ShowPatient does.
            Globals.My.frmPatientsDétails.mnu_DossierMédical_Recharger_Click(null, null);
        }

        #endregion

        #region Menu Mouvements
        /// <summary>
        /// Clearing the form also blanks the key label, so the next Sauver adds a new record
        /// instead of updating one.
        /// </summary>
        private void mnu_Main_Nouveau_Click(object sender, EventArgs e)
        {
            Détails_ClearAll();
            Détails_Protect(false);
        }
        /// <summary>
        /// The key label is kept, so Sauver will update the loaded record.
        /// </summary>
        private void mnu_Main_Modifier_Click(object sender, EventArgs e)
        {
            Détails_Protect(false);
        }

        private void mnu_Main_Supprimer_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region Menu Edition
        private void mnu_Edit_Sauver_Click(object sender, EventArgs e)
        {
            // Clears earlier validation marks before the checks run again.
            Globals.My.Err.Clear();

            // Name, first name, dossier number and status are checked in that order. The first one
            // that is missing gets marked, and the save stops there.
            if (string.IsNullOrWhiteSpace(Globals.My.frmPatientsDétails.txt_Nom.Text))
            {
                Globals.My.Err.Validate_Text(Globals.My.frmPatientsDétails.txt_Nom, true);
                return;
            }

            if (string.IsNullOrWhiteSpace(Globals.My.frmPatientsDétails.txt_Prénom.Text))
            {
                Globals.My.Err.Validate_Text(Globals.My.frmPatientsDétails.txt_Prénom, true);
                return;
            }

            if (string.IsNullOrWhiteSpace(Globals.My.frmPatientsDétails.txt_Dossier.Text))
            {
                Globals.My.Err.Validate_Text(Globals.My.frmPatientsDétails.txt_Dossier, true);
                return;
            }

            if (Globals.My.frmPatientsDétails.cbo_Statut.SelectedIndex == -1)
            {
                Globals.My.Err.Validate_Text(Globals.My.frmPatientsDétails.cbo_Statut, true);
                return;
            }

            // The values are written into the shared myPatient. An update relies on the _SystemKey
            // that the last Patient_GetRecord_by_Key left in it. If the date check below fails,
            // these three fields are already changed in memory, but nothing is stored.
            Telmetec.OLEDB.cls_OLEDB.myPatient._Nom = Globals.My.frmPatientsDétails.txt_Nom.Text;
            Telmetec.OLEDB.cls_OLEDB.myPatient._Prénom = Globals.My.frmPatientsDétails.txt_Prénom.Text;
            Telmetec.OLEDB.cls_OLEDB.myPatient._Dossier = Globals.My.frmPatientsDétails.txt_Dossier.Text;

            try
            {
                // The date box text is expected as DD-MM-YYYY with '-' separators. A conversion
                // failure shows a warning and leaves the form in edit mode.
                Telmetec.OLEDB.cls_OLEDB.myPatient._DateNaissance = Telmetec.Dates.cls_Dates.Format_String2YYYYMMDD(Globals.My.frmPatientsDétails.txt_DateNaissance.Text, '-');
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("La date de naissance n'est pas valide", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }


            Telmetec.OLEDB.cls_OLEDB.myPatient._TéléphonePrivé = Globals.My.frmPatientsDétails.txt_TéléphonePrivé.Text;
            Telmetec.OLEDB.cls_OLEDB.myPatient._TéléphoneMobile = Globals.My.frmPatientsDétails.txt_TéléphoneMobile.Text;
            Telmetec.OLEDB.cls_OLEDB.myPatient._TéléphoneAutre = Globals.My.frmPatientsDétails.txt_TéléphoneAutre.Text;
            Telmetec.OLEDB.cls_OLEDB.myPatient._Email = Globals.My.frmPatientsDétails.txt_Email.Text;
            Telmetec.OLEDB.cls_OLEDB.myPatient._AdresseRue = Globals.My.frmPatientsDétails.txt_AdresseRue.Text;
            Telmetec.OLEDB.cls_OLEDB.myPatient._AdresseNuméro = Globals.My.frmPatientsDétails.txt_AdresseNuméro.Text;
            Telmetec.OLEDB.cls_OLEDB.myPatient._AdresseBoîtePostale = Globals.My.frmPatientsDétails.txt_AdresseBoîte.Text;
            Telmetec.OLEDB.cls_OLEDB.myPatient._AdresseCodePostal = Globals.My.frmPatientsDétails.txt_AdresseCodePostal.Text;
            Telmetec.OLEDB.cls_OLEDB.myPatient._AdresseCommune = Globals.My.frmPatientsDétails.txt_AdresseCommune.Text;
            Telmetec.OLEDB.cls_OLEDB.myPatient._AdresseVille = Globals.My.frmPatientsDétails.txt_AdresseVille.Text;
            Telmetec.OLEDB.cls_OLEDB.myPatient._AdressePays = Globals.My.frmPatientsDétails.txt_AdressePays.Text;
            Telmetec.OLEDB.cls_OLEDB.myPatient._Commentaire = Globals.My.frmPatientsDétails.txt_Commentaire.Text;
            Telmetec.OLEDB.cls_OLEDB.myPatient._MédecinTraitant = Globals.My.frmPatientsDétails.txt_MédecinTraitant.Text;

            // Parsing the item's name ignores case. SelectedItem cannot be null here, because a
            // missing selection was rejected above.
            Telmetec.OLEDB.cls_OLEDB.myPatient._Statut = (Telmetec.OLEDB.cls_OLEDB.ENUM_Statut)System.Enum.Parse(typeof(Telmetec.OLEDB.cls_OLEDB.ENUM_Statut), this.cbo_Statut.SelectedItem.ToString(), true);


            // An empty key label means the form was cleared by Nouveau. A fresh key is generated,
            // the record is added, and on success sCurrentKey takes the new key.
            if (string.IsNullOrWhiteSpace(this.lbl_SystemKey.Text))
            {
                Telmetec.OLEDB.cls_OLEDB.myPatient._SystemKey = Telmetec.OLEDB.cls_SystemKey.NewKey();

                if (!Globals.My.myOleDB.Patient_AddRecord(Telmetec.OLEDB.cls_OLEDB.myPatient))
                {
                    System.Windows.Forms.MessageBox.Show("Une erreur est survenu lors de l'ajout des données", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // The second message shows the error text reported by the database layer.
                    System.Windows.Forms.MessageBox.Show(Globals.My.myOleDB.GetError, Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                Globals.My.sCurrentKey = Telmetec.OLEDB.cls_OLEDB.myPatient._SystemKey;
            }
            else
            {
                // When the update fails the form stays in edit mode, so the user can try again or
                // cancel.
                if (!Globals.My.myOleDB.Patient_UpdateRecord(Telmetec.OLEDB.cls_OLEDB.myPatient))
                {
                    System.Windows.Forms.MessageBox.Show("Une erreur est survenu lors de l'enregistrement des données", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            

            // After a successful save the form goes back to view mode, and the patient list is
            // filtered on the saved key.
            Détails_Protect(true);
            frm_Patients_Liste.Filtre_Patients(Globals.My.sCurrentKey);

        }

        /// <summary>
        /// Cancelling does not restore the fields itself. It locks the form and passes the current
        /// key to the patient list's filter.
        /// </summary>
        private void mnu_Edit_Annuler_Click(object sender, EventArgs e)
        {
            Globals.My.Err.Clear();
            Détails_Protect(true);
            frm_Patients_Liste.Filtre_Patients(Globals.My.sCurrentKey);
        }
        #endregion

        #region Dossier médical
        /// <summary>
        /// Does nothing when no file is selected. Otherwise it hands the full path
        /// "docs"/&lt;dossier&gt;/&lt;name&gt; to RunCommand.
        /// </summary>
        private void mnu_DossierMédical_Editer_Click(object sender, EventArgs e)
        {
            if (this.lst_DossierMédical.SelectedIndex == -1)
            {
                return;
            }

            string sPath = System.IO.Path.Combine(Globals.My.App.Path("docs"), Globals.My.sCurrentDossier);
            string sFilename = "";

            sFilename = System.IO.Path.Combine(sPath, this.lst_DossierMédical.Items[this.lst_DossierMédical.SelectedIndex].ToString());
            Globals.My.App.RunCommand(sFilename, "", "", System.Diagnostics.ProcessWindowStyle.Normal, true, true);
        }

        /// <summary>
        /// A double-click on a file does the same as Editer.
        /// </summary>
        private void lst_DossierMédical_DoubleClick(object sender, EventArgs e)
        {
            mnu_DossierMédical_Editer_Click(sender, e);
        }

        private void mnu_DossierMédical_Explorer_Click(object sender, EventArgs e)
        {
            string sCommand = "";
            string sPath = System.IO.Path.Combine(Globals.My.App.Path("docs"), Globals.My.sCurrentDossier);
            string sFilename = "";

            if (this.lst_DossierMédical.SelectedIndex > -1)
            {
                sFilename = System.IO.Path.Combine(sPath, this.lst_DossierMédical.Items[this.lst_DossierMédical.SelectedIndex].ToString());
                sCommand = "/select, " + sFilename;
            }
            else
            {
                if (System.IO.Directory.Exists(sPath))
                {
                    sCommand = "\"" + sPath + "\"";
                }
            }

            if (string.IsNullOrWhiteSpace(sCommand))
            {
                Globals.My.App.RunCommand(sPath, "", "", System.Diagnostics.ProcessWindowStyle.Normal, true, true);
            }
            else
            {
                Globals.My.App.RunCommand("explorer.exe", sCommand, "", System.Diagnostics.ProcessWindowStyle.Normal, true, true);
            }
        }

        private void mnu_DossierMédical_Recharger_Click(object sender, EventArgs e)
        {
            // The watcher is switched off while its path and handlers are changed, so no event
            // fires halfway through the reload.
            Fsw.EnableRaisingEvents = false;

            // Sorting keeps the file names in alphabetical order whatever order the folder returns
            // them in.
            this.lst_DossierMédical.Sorted = true;
            this.lst_DossierMédical.Items.Clear();
            string sPath = System.IO.Path.Combine(Globals.My.App.Path("docs"), Globals.My.sCurrentDossier);

            Globals.My.App.MouseBuzy(true);
            try
            {
                DirectoryInfo dir = new DirectoryInfo(sPath);

                // A three-letter extension in the search pattern also matches longer extensions,
                // so files such as .docx are listed too. Names starting with "~" or "_" are left
                // out.
                foreach (var f in dir.GetFiles("*.doc"))
                {
                    if (!f.Name.StartsWith("~") && !f.Name.StartsWith("_"))
                    {
                        this.lst_DossierMédical.Items.Add(f.Name);
                    }

                }
            }
            catch (Exception ex)
            {
                // Any read error, such as a folder that cannot be opened, is shown as a message
                // and leaves the list empty.
                System.Windows.Forms.MessageBox.Show(ex.Message, Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


            // Selecting the first file raises SelectedIndexChanged, which enables the document
            // menu items. An empty folder leaves them disabled.
            if (this.lst_DossierMédical.Items.Count > 0)
            {
                this.lst_DossierMédical.SelectedIndex = 0;
            }

            // The watcher runs only when the global flag allows it. It watches every file name in
            // the folder, but only .doc matches end up in the list.
            if (Globals.My.bFileSystemWatcher)
            {
                Fsw.Path = sPath;
                Fsw.IncludeSubdirectories = false;
                Fsw.Filter = "*.*";
                Fsw.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Attributes | NotifyFilters.Size
                    | NotifyFilters.LastWrite | NotifyFilters.LastAccess | NotifyFilters.CreationTime;
                // Each handler is removed before it is added again, so repeated reloads keep
                // exactly one subscription per event instead of adding more each time.
                Fsw.Changed -= new FileSystemEventHandler(this.Fsw_Changed);
                Fsw.Created -= new FileSystemEventHandler(this.Fsw_Created);
                Fsw.Deleted -= new FileSystemEventHandler(this.Fsw_Deleted);
                Fsw.Renamed -= new RenamedEventHandler(this.Fsw_Renamed);
                Fsw.Disposed -= new EventHandler(this.Fsw_Disposed);
                Fsw.Changed += new FileSystemEventHandler(this.Fsw_Changed);
                Fsw.Created += new FileSystemEventHandler(this.Fsw_Created);
                Fsw.Deleted += new FileSystemEventHandler(this.Fsw_Deleted);
                Fsw.Renamed += new RenamedEventHandler(this.Fsw_Renamed);
                Fsw.Disposed += new EventHandler(this.Fsw_Disposed);
                // Setting the list as synchronizing object makes the watcher raise its events on
                // the UI thread, where the handlers are allowed to change the list.
                Fsw.SynchronizingObject = this.lst_DossierMédical;
                Fsw.EnableRaisingEvents = true;
            }

            Globals.My.App.MouseNormal();

        }

        /// <summary>
        /// Every watcher event, including Disposed, simply reloads the whole list. A burst of file
        /// changes therefore causes one reload per event.
        /// </summary>
        private void Fsw_Disposed(object sender, EventArgs e)
        {
            mnu_DossierMédical_Recharger_Click(sender, e);
        }

        private void Fsw_Renamed(object sender, RenamedEventArgs e)
        {
            mnu_DossierMédical_Recharger_Click(sender, e);
        }

        private void Fsw_Deleted(object sender, FileSystemEventArgs e)
        {
            mnu_DossierMédical_Recharger_Click(sender, e);
        }

        private void Fsw_Created(object sender, FileSystemEventArgs e)
        {
            mnu_DossierMédical_Recharger_Click(sender, e);
        }

        private void Fsw_Changed(object sender, FileSystemEventArgs e)
        {
            mnu_DossierMédical_Recharger_Click(sender, e);
        }


        /// <summary>
        /// The document menu items are enabled only when the list has files. Clearing the list
        /// leaves them as LoadDossierMédical set them.
        /// </summary>
        private void lst_DossierMédical_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lst_DossierMédical.Items.Count > 0)
            {
                Globals.My.frmPatientsDétails.mnu_DossierMédical_Créer.Enabled = true;
                Globals.My.frmPatientsDétails.mnu_DossierMédical_Editer.Enabled = true;
                Globals.My.frmPatientsDétails.mnu_DossierMédical_Effacer.Enabled = true;
                Globals.My.frmPatientsDétails.mnu_DossierMédical_Renommer.Enabled = true;
                Globals.My.frmPatientsDétails.mnu_DossierMédical_Recharger.Enabled = true;
                Globals.My.frmPatientsDétails.mnu_DossierMédical_Explorer.Enabled = true;
            }

        }
        /// <summary>
        /// Asks the frm_NewDoc dialog for a name, an optional comment and a template. The template
        /// is copied into the patient's folder under the new name with the template's extension,
        /// and the copy is then opened.
        /// </summary>
        private void mnu_DossierMédical_Créer_Click(object sender, EventArgs e)
        {
            string sDocName = "";
            string sModel = "";

            using (frm_NewDoc f = new frm_NewDoc())
            {
                f._sNewDoc_Name = null;
                f._sNewDoc_Commentaire = null;
                f._sNewDoc_Modèle = null;

                Globals.My.dialogResult = f.ShowDialog();
                // Cancelling, or leaving the name or the template blank, creates nothing.
                if ((Globals.My.dialogResult == System.Windows.Forms.DialogResult.Cancel) ||
                    (string.IsNullOrWhiteSpace(f._sNewDoc_Name)) ||
                    (string.IsNullOrWhiteSpace(f._sNewDoc_Modèle)))
                {
                    return;
                }

                sDocName = f._sNewDoc_Name;

                if (!string.IsNullOrWhiteSpace(f._sNewDoc_Commentaire))
                {
                    // The comment is appended to the name: name "Rapport" and comment "suivi" give
                    // "Rapport - suivi".
                    sDocName = sDocName + " - " + f._sNewDoc_Commentaire;
                }

                sModel = f._sNewDoc_Modèle;
            }

            if (string.IsNullOrWhiteSpace(sDocName))
            {
                return;
            }

            try
            {
                // The template is looked up in the "modèles" folder. Its extension is added to the
                // new name, so a template "modele.doc" produces "Rapport - suivi.doc" in
                // "docs"/<dossier>.
                sModel = System.IO.Path.Combine(Globals.My.App.Path("modèles"), sModel);

                System.IO.FileInfo Fich = new System.IO.FileInfo(sModel);
                string sExt = Fich.Extension;

                sDocName = System.IO.Path.Combine(Globals.My.App.Path("docs"), Globals.My.sCurrentDossier, sDocName + sExt);

                // File.Copy without overwrite throws when a file with that name already exists.
                // The catch below then shows the message, and nothing is opened.
                System.IO.File.Copy(sModel, sDocName);

                Globals.My.App.RunCommand(sDocName, "", "", System.Diagnostics.ProcessWindowStyle.Normal, true, true);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        #endregion


    }
}
