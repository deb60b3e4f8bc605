#pragma warning disable 1591

namespace Wup
{
    partial class frm_Patients_Détails
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Patients_Détails));
            this.mnu_Main = new System.Windows.Forms.MenuStrip();
            this.mnu_Main_Nouveau = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Main_Modifier = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Main_Supprimer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Edit = new System.Windows.Forms.MenuStrip();
            this.mnu_Edit_Annuler = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Edit_Sauver = new System.Windows.Forms.ToolStripMenuItem();
            this.lbl_Nom = new System.Windows.Forms.Label();
            this.txt_Nom = new System.Windows.Forms.TextBox();
            this.xtab_Details = new Telmetec.xControls.xTabControl();
            this.tab_Coordonnées = new System.Windows.Forms.TabPage();
            this.txt_DateNaissance = new System.Windows.Forms.TextBox();
            this.txt_AdressePays = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_AdresseVille = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txt_AdresseCommune = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_AdresseCodePostal = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_AdresseBoîte = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_AdresseNuméro = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_AdresseRue = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_Email = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_TéléphoneAutre = new System.Windows.Forms.TextBox();
            this.lbl_TelAutre = new System.Windows.Forms.Label();
            this.txt_TéléphoneMobile = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_TéléphonePrivé = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_Age = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tab_Commentaires = new System.Windows.Forms.TabPage();
            this.txt_Commentaire = new System.Windows.Forms.TextBox();
            this.tab_MédecinTraitant = new System.Windows.Forms.TabPage();
            this.txt_MédecinTraitant = new System.Windows.Forms.TextBox();
            this.tab_DossierMédical = new System.Windows.Forms.TabPage();
            this.mnu_DossierMédical = new System.Windows.Forms.MenuStrip();
            this.mnu_DossierMédical_Créer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_DossierMédical_Editer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_DossierMédical_Renommer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_DossierMédical_Effacer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_DossierMédical_Explorer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_DossierMédical_Recharger = new System.Windows.Forms.ToolStripMenuItem();
            this.lst_DossierMédical = new System.Windows.Forms.ListBox();
            this.txt_Prénom = new System.Windows.Forms.TextBox();
            this.lbl_Prénom = new System.Windows.Forms.Label();
            this.txt_Dossier = new System.Windows.Forms.TextBox();
            this.lbl_Dossier = new System.Windows.Forms.Label();
            this.lbl_Statut = new System.Windows.Forms.Label();
            this.lbl_SystemKey = new System.Windows.Forms.Label();
            this.cbo_Statut = new System.Windows.Forms.ComboBox();
            this.mnu_Main.SuspendLayout();
            this.mnu_Edit.SuspendLayout();
            this.xtab_Details.SuspendLayout();
            this.tab_Coordonnées.SuspendLayout();
            this.tab_Commentaires.SuspendLayout();
            this.tab_MédecinTraitant.SuspendLayout();
            this.tab_DossierMédical.SuspendLayout();
            this.mnu_DossierMédical.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnu_Main
            // 
            this.mnu_Main.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mnu_Main.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mnu_Main.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mnu_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Main_Nouveau,
            this.mnu_Main_Modifier,
            this.mnu_Main_Supprimer});
            this.mnu_Main.Location = new System.Drawing.Point(0, 623);
            this.mnu_Main.Name = "mnu_Main";
            this.mnu_Main.Size = new System.Drawing.Size(908, 43);
            this.mnu_Main.TabIndex = 0;
            this.mnu_Main.Text = "menuStrip1";
            // 
            // mnu_Main_Nouveau
            // 
            this.mnu_Main_Nouveau.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_Main_Nouveau.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnu_Main_Nouveau.Margin = new System.Windows.Forms.Padding(5);
            this.mnu_Main_Nouveau.Name = "mnu_Main_Nouveau";
            this.mnu_Main_Nouveau.Size = new System.Drawing.Size(164, 29);
            this.mnu_Main_Nouveau.Text = "Nouveau Patient";
            this.mnu_Main_Nouveau.Click += new System.EventHandler(this.mnu_Main_Nouveau_Click);
            // 
            // mnu_Main_Modifier
            // 
            this.mnu_Main_Modifier.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_Main_Modifier.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnu_Main_Modifier.Margin = new System.Windows.Forms.Padding(5);
            this.mnu_Main_Modifier.Name = "mnu_Main_Modifier";
            this.mnu_Main_Modifier.Size = new System.Drawing.Size(96, 29);
            this.mnu_Main_Modifier.Text = "Modifier";
            this.mnu_Main_Modifier.Click += new System.EventHandler(this.mnu_Main_Modifier_Click);
            // 
            // mnu_Main_Supprimer
            // 
            this.mnu_Main_Supprimer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_Main_Supprimer.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnu_Main_Supprimer.Margin = new System.Windows.Forms.Padding(5);
            this.mnu_Main_Supprimer.Name = "mnu_Main_Supprimer";
            this.mnu_Main_Supprimer.Size = new System.Drawing.Size(112, 29);
            this.mnu_Main_Supprimer.Text = "Supprimer";
            this.mnu_Main_Supprimer.Visible = false;
            this.mnu_Main_Supprimer.Click += new System.EventHandler(this.mnu_Main_Supprimer_Click);
            // 
            // mnu_Edit
            // 
            this.mnu_Edit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mnu_Edit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mnu_Edit.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mnu_Edit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Edit_Annuler,
            this.mnu_Edit_Sauver});
            this.mnu_Edit.Location = new System.Drawing.Point(0, 580);
            this.mnu_Edit.Name = "mnu_Edit";
            this.mnu_Edit.Padding = new System.Windows.Forms.Padding(6, 2, 6, 2);
            this.mnu_Edit.Size = new System.Drawing.Size(908, 43);
            this.mnu_Edit.TabIndex = 1;
            this.mnu_Edit.Text = "menuStrip2";
            // 
            // mnu_Edit_Annuler
            // 
            this.mnu_Edit_Annuler.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mnu_Edit_Annuler.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.mnu_Edit_Annuler.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnu_Edit_Annuler.Margin = new System.Windows.Forms.Padding(5);
            this.mnu_Edit_Annuler.Name = "mnu_Edit_Annuler";
            this.mnu_Edit_Annuler.Size = new System.Drawing.Size(91, 29);
            this.mnu_Edit_Annuler.Text = "Annuler";
            this.mnu_Edit_Annuler.Click += new System.EventHandler(this.mnu_Edit_Annuler_Click);
            // 
            // mnu_Edit_Sauver
            // 
            this.mnu_Edit_Sauver.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mnu_Edit_Sauver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_Edit_Sauver.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnu_Edit_Sauver.Margin = new System.Windows.Forms.Padding(5);
            this.mnu_Edit_Sauver.Name = "mnu_Edit_Sauver";
            this.mnu_Edit_Sauver.Size = new System.Drawing.Size(81, 29);
            this.mnu_Edit_Sauver.Text = "Sauver";
            this.mnu_Edit_Sauver.Click += new System.EventHandler(this.mnu_Edit_Sauver_Click);
            // 
            // lbl_Nom
            // 
            this.lbl_Nom.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Nom.ForeColor = System.Drawing.Color.Blue;
            this.lbl_Nom.Location = new System.Drawing.Point(16, 17);
            this.lbl_Nom.Name = "lbl_Nom";
            this.lbl_Nom.Size = new System.Drawing.Size(168, 24);
            this.lbl_Nom.TabIndex = 0;
            this.lbl_Nom.Text = "Nom";
            this.lbl_Nom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Nom
            // 
            this.txt_Nom.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Nom.Location = new System.Drawing.Point(190, 15);
            this.txt_Nom.MaxLength = 60;
            this.txt_Nom.Name = "txt_Nom";
            this.txt_Nom.Size = new System.Drawing.Size(642, 28);
            this.txt_Nom.TabIndex = 1;
            // 
            // xtab_Details
            // 
            this.xtab_Details._TabColor = System.Drawing.Color.Red;
            this.xtab_Details._TabColorBack = System.Drawing.SystemColors.Control;
            this.xtab_Details._TabFont = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtab_Details._TabSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.xtab_Details._TabSelectedColorBack = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.xtab_Details._TabSelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtab_Details._TabUseColors = true;
            this.xtab_Details._TabUseSelectedColors = true;
            this.xtab_Details.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.xtab_Details.Controls.Add(this.tab_Coordonnées);
            this.xtab_Details.Controls.Add(this.tab_Commentaires);
            this.xtab_Details.Controls.Add(this.tab_MédecinTraitant);
            this.xtab_Details.Controls.Add(this.tab_DossierMédical);
            this.xtab_Details.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.xtab_Details.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtab_Details.ItemSize = new System.Drawing.Size(150, 27);
            this.xtab_Details.Location = new System.Drawing.Point(31, 158);
            this.xtab_Details.Multiline = true;
            this.xtab_Details.Name = "xtab_Details";
            this.xtab_Details.SelectedIndex = 0;
            this.xtab_Details.Size = new System.Drawing.Size(848, 457);
            this.xtab_Details.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.xtab_Details.TabIndex = 8;
            // 
            // tab_Coordonnées
            // 
            this.tab_Coordonnées.BackColor = System.Drawing.SystemColors.Control;
            this.tab_Coordonnées.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tab_Coordonnées.Controls.Add(this.txt_DateNaissance);
            this.tab_Coordonnées.Controls.Add(this.txt_AdressePays);
            this.tab_Coordonnées.Controls.Add(this.label14);
            this.tab_Coordonnées.Controls.Add(this.txt_AdresseVille);
            this.tab_Coordonnées.Controls.Add(this.label13);
            this.tab_Coordonnées.Controls.Add(this.txt_AdresseCommune);
            this.tab_Coordonnées.Controls.Add(this.label12);
            this.tab_Coordonnées.Controls.Add(this.txt_AdresseCodePostal);
            this.tab_Coordonnées.Controls.Add(this.label11);
            this.tab_Coordonnées.Controls.Add(this.txt_AdresseBoîte);
            this.tab_Coordonnées.Controls.Add(this.label10);
            this.tab_Coordonnées.Controls.Add(this.txt_AdresseNuméro);
            this.tab_Coordonnées.Controls.Add(this.label9);
            this.tab_Coordonnées.Controls.Add(this.txt_AdresseRue);
            this.tab_Coordonnées.Controls.Add(this.label8);
            this.tab_Coordonnées.Controls.Add(this.txt_Email);
            this.tab_Coordonnées.Controls.Add(this.label7);
            this.tab_Coordonnées.Controls.Add(this.txt_TéléphoneAutre);
            this.tab_Coordonnées.Controls.Add(this.lbl_TelAutre);
            this.tab_Coordonnées.Controls.Add(this.txt_TéléphoneMobile);
            this.tab_Coordonnées.Controls.Add(this.label5);
            this.tab_Coordonnées.Controls.Add(this.txt_TéléphonePrivé);
            this.tab_Coordonnées.Controls.Add(this.label4);
            this.tab_Coordonnées.Controls.Add(this.lbl_Age);
            this.tab_Coordonnées.Controls.Add(this.label2);
            this.tab_Coordonnées.Location = new System.Drawing.Point(4, 31);
            this.tab_Coordonnées.Margin = new System.Windows.Forms.Padding(7);
            this.tab_Coordonnées.Name = "tab_Coordonnées";
            this.tab_Coordonnées.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Coordonnées.Size = new System.Drawing.Size(840, 422);
            this.tab_Coordonnées.TabIndex = 0;
            this.tab_Coordonnées.Text = "Coordonnées";
            // 
            // txt_DateNaissance
            // 
            this.txt_DateNaissance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_DateNaissance.Location = new System.Drawing.Point(235, 23);
            this.txt_DateNaissance.MaxLength = 10;
            this.txt_DateNaissance.Name = "txt_DateNaissance";
            this.txt_DateNaissance.Size = new System.Drawing.Size(128, 28);
            this.txt_DateNaissance.TabIndex = 10;
            // 
            // txt_AdressePays
            // 
            this.txt_AdressePays.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_AdressePays.Location = new System.Drawing.Point(235, 369);
            this.txt_AdressePays.MaxLength = 30;
            this.txt_AdressePays.Name = "txt_AdressePays";
            this.txt_AdressePays.Size = new System.Drawing.Size(581, 28);
            this.txt_AdressePays.TabIndex = 33;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.Blue;
            this.label14.Location = new System.Drawing.Point(6, 371);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(223, 24);
            this.label14.TabIndex = 32;
            this.label14.Text = "Pays";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_AdresseVille
            // 
            this.txt_AdresseVille.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_AdresseVille.Location = new System.Drawing.Point(235, 335);
            this.txt_AdresseVille.MaxLength = 40;
            this.txt_AdresseVille.Name = "txt_AdresseVille";
            this.txt_AdresseVille.Size = new System.Drawing.Size(581, 28);
            this.txt_AdresseVille.TabIndex = 31;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Blue;
            this.label13.Location = new System.Drawing.Point(6, 337);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(223, 24);
            this.label13.TabIndex = 30;
            this.label13.Text = "Ville";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_AdresseCommune
            // 
            this.txt_AdresseCommune.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_AdresseCommune.Location = new System.Drawing.Point(511, 301);
            this.txt_AdresseCommune.MaxLength = 30;
            this.txt_AdresseCommune.Name = "txt_AdresseCommune";
            this.txt_AdresseCommune.Size = new System.Drawing.Size(305, 28);
            this.txt_AdresseCommune.TabIndex = 29;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Blue;
            this.label12.Location = new System.Drawing.Point(370, 303);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(135, 24);
            this.label12.TabIndex = 28;
            this.label12.Text = "Commune";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_AdresseCodePostal
            // 
            this.txt_AdresseCodePostal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_AdresseCodePostal.Location = new System.Drawing.Point(235, 301);
            this.txt_AdresseCodePostal.MaxLength = 10;
            this.txt_AdresseCodePostal.Name = "txt_AdresseCodePostal";
            this.txt_AdresseCodePostal.Size = new System.Drawing.Size(128, 28);
            this.txt_AdresseCodePostal.TabIndex = 27;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Blue;
            this.label11.Location = new System.Drawing.Point(6, 303);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(223, 24);
            this.label11.TabIndex = 26;
            this.label11.Text = "Code postal";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_AdresseBoîte
            // 
            this.txt_AdresseBoîte.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_AdresseBoîte.Location = new System.Drawing.Point(511, 267);
            this.txt_AdresseBoîte.MaxLength = 4;
            this.txt_AdresseBoîte.Name = "txt_AdresseBoîte";
            this.txt_AdresseBoîte.Size = new System.Drawing.Size(128, 28);
            this.txt_AdresseBoîte.TabIndex = 25;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Blue;
            this.label10.Location = new System.Drawing.Point(376, 269);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(129, 24);
            this.label10.TabIndex = 24;
            this.label10.Text = "Boîte";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_AdresseNuméro
            // 
            this.txt_AdresseNuméro.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_AdresseNuméro.Location = new System.Drawing.Point(235, 267);
            this.txt_AdresseNuméro.MaxLength = 10;
            this.txt_AdresseNuméro.Name = "txt_AdresseNuméro";
            this.txt_AdresseNuméro.Size = new System.Drawing.Size(128, 28);
            this.txt_AdresseNuméro.TabIndex = 23;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Blue;
            this.label9.Location = new System.Drawing.Point(6, 269);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(223, 24);
            this.label9.TabIndex = 22;
            this.label9.Text = "Numéro";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_AdresseRue
            // 
            this.txt_AdresseRue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_AdresseRue.Location = new System.Drawing.Point(235, 233);
            this.txt_AdresseRue.MaxLength = 255;
            this.txt_AdresseRue.Name = "txt_AdresseRue";
            this.txt_AdresseRue.Size = new System.Drawing.Size(581, 28);
            this.txt_AdresseRue.TabIndex = 21;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Location = new System.Drawing.Point(6, 235);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(223, 24);
            this.label8.TabIndex = 20;
            this.label8.Text = "Adresse";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Email
            // 
            this.txt_Email.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Email.Location = new System.Drawing.Point(235, 180);
            this.txt_Email.MaxLength = 255;
            this.txt_Email.Name = "txt_Email";
            this.txt_Email.Size = new System.Drawing.Size(441, 28);
            this.txt_Email.TabIndex = 19;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Blue;
            this.label7.Location = new System.Drawing.Point(6, 182);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(223, 24);
            this.label7.TabIndex = 18;
            this.label7.Text = "Email";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_TéléphoneAutre
            // 
            this.txt_TéléphoneAutre.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_TéléphoneAutre.Location = new System.Drawing.Point(235, 146);
            this.txt_TéléphoneAutre.MaxLength = 30;
            this.txt_TéléphoneAutre.Name = "txt_TéléphoneAutre";
            this.txt_TéléphoneAutre.Size = new System.Drawing.Size(441, 28);
            this.txt_TéléphoneAutre.TabIndex = 17;
            // 
            // lbl_TelAutre
            // 
            this.lbl_TelAutre.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_TelAutre.ForeColor = System.Drawing.Color.Blue;
            this.lbl_TelAutre.Location = new System.Drawing.Point(6, 148);
            this.lbl_TelAutre.Name = "lbl_TelAutre";
            this.lbl_TelAutre.Size = new System.Drawing.Size(223, 24);
            this.lbl_TelAutre.TabIndex = 16;
            this.lbl_TelAutre.Text = "Autre";
            this.lbl_TelAutre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_TéléphoneMobile
            // 
            this.txt_TéléphoneMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_TéléphoneMobile.Location = new System.Drawing.Point(235, 112);
            this.txt_TéléphoneMobile.MaxLength = 30;
            this.txt_TéléphoneMobile.Name = "txt_TéléphoneMobile";
            this.txt_TéléphoneMobile.Size = new System.Drawing.Size(441, 28);
            this.txt_TéléphoneMobile.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(6, 114);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(223, 24);
            this.label5.TabIndex = 14;
            this.label5.Text = "GSM";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_TéléphonePrivé
            // 
            this.txt_TéléphonePrivé.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_TéléphonePrivé.Location = new System.Drawing.Point(235, 78);
            this.txt_TéléphonePrivé.MaxLength = 30;
            this.txt_TéléphonePrivé.Name = "txt_TéléphonePrivé";
            this.txt_TéléphonePrivé.Size = new System.Drawing.Size(441, 28);
            this.txt_TéléphonePrivé.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(6, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(223, 24);
            this.label4.TabIndex = 12;
            this.label4.Text = "Téléphone";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Age
            // 
            this.lbl_Age.AutoSize = true;
            this.lbl_Age.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Age.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_Age.Location = new System.Drawing.Point(370, 25);
            this.lbl_Age.Name = "lbl_Age";
            this.lbl_Age.Size = new System.Drawing.Size(52, 24);
            this.lbl_Age.TabIndex = 11;
            this.lbl_Age.Text = "(ans)";
            this.lbl_Age.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(6, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(223, 24);
            this.label2.TabIndex = 9;
            this.label2.Text = "Date de naissance";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tab_Commentaires
            // 
            this.tab_Commentaires.BackColor = System.Drawing.SystemColors.Control;
            this.tab_Commentaires.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tab_Commentaires.Controls.Add(this.txt_Commentaire);
            this.tab_Commentaires.Location = new System.Drawing.Point(4, 31);
            this.tab_Commentaires.Name = "tab_Commentaires";
            this.tab_Commentaires.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Commentaires.Size = new System.Drawing.Size(840, 422);
            this.tab_Commentaires.TabIndex = 1;
            this.tab_Commentaires.Text = "Commentaires";
            // 
            // txt_Commentaire
            // 
            this.txt_Commentaire.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Commentaire.Location = new System.Drawing.Point(37, 36);
            this.txt_Commentaire.Multiline = true;
            this.txt_Commentaire.Name = "txt_Commentaire";
            this.txt_Commentaire.Size = new System.Drawing.Size(749, 317);
            this.txt_Commentaire.TabIndex = 35;
            // 
            // tab_MédecinTraitant
            // 
            this.tab_MédecinTraitant.BackColor = System.Drawing.SystemColors.Control;
            this.tab_MédecinTraitant.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tab_MédecinTraitant.Controls.Add(this.txt_MédecinTraitant);
            this.tab_MédecinTraitant.Location = new System.Drawing.Point(4, 31);
            this.tab_MédecinTraitant.Name = "tab_MédecinTraitant";
            this.tab_MédecinTraitant.Padding = new System.Windows.Forms.Padding(3);
            this.tab_MédecinTraitant.Size = new System.Drawing.Size(840, 422);
            this.tab_MédecinTraitant.TabIndex = 3;
            this.tab_MédecinTraitant.Text = "Médecin traitant";
            // 
            // txt_MédecinTraitant
            // 
            this.txt_MédecinTraitant.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_MédecinTraitant.Location = new System.Drawing.Point(95, 54);
            this.txt_MédecinTraitant.Multiline = true;
            this.txt_MédecinTraitant.Name = "txt_MédecinTraitant";
            this.txt_MédecinTraitant.Size = new System.Drawing.Size(682, 292);
            this.txt_MédecinTraitant.TabIndex = 35;
            // 
            // tab_DossierMédical
            // 
            this.tab_DossierMédical.BackColor = System.Drawing.SystemColors.Control;
            this.tab_DossierMédical.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tab_DossierMédical.Controls.Add(this.mnu_DossierMédical);
            this.tab_DossierMédical.Controls.Add(this.lst_DossierMédical);
            this.tab_DossierMédical.Location = new System.Drawing.Point(4, 31);
            this.tab_DossierMédical.Name = "tab_DossierMédical";
            this.tab_DossierMédical.Padding = new System.Windows.Forms.Padding(3);
            this.tab_DossierMédical.Size = new System.Drawing.Size(840, 422);
            this.tab_DossierMédical.TabIndex = 2;
            this.tab_DossierMédical.Text = "Dossier médical";
            // 
            // mnu_DossierMédical
            // 
            this.mnu_DossierMédical.BackColor = System.Drawing.SystemColors.Control;
            this.mnu_DossierMédical.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mnu_DossierMédical.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mnu_DossierMédical.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_DossierMédical_Créer,
            this.mnu_DossierMédical_Editer,
            this.mnu_DossierMédical_Renommer,
            this.mnu_DossierMédical_Effacer,
            this.mnu_DossierMédical_Explorer,
            this.mnu_DossierMédical_Recharger});
            this.mnu_DossierMédical.Location = new System.Drawing.Point(3, 383);
            this.mnu_DossierMédical.Margin = new System.Windows.Forms.Padding(3);
            this.mnu_DossierMédical.Name = "mnu_DossierMédical";
            this.mnu_DossierMédical.Padding = new System.Windows.Forms.Padding(6, 2, 6, 2);
            this.mnu_DossierMédical.Size = new System.Drawing.Size(832, 34);
            this.mnu_DossierMédical.TabIndex = 1;
            this.mnu_DossierMédical.Text = "menuStrip1";
            // 
            // mnu_DossierMédical_Créer
            // 
            this.mnu_DossierMédical_Créer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mnu_DossierMédical_Créer.Margin = new System.Windows.Forms.Padding(3);
            this.mnu_DossierMédical_Créer.Name = "mnu_DossierMédical_Créer";
            this.mnu_DossierMédical_Créer.Size = new System.Drawing.Size(151, 24);
            this.mnu_DossierMédical_Créer.Text = "Nouveau document";
            this.mnu_DossierMédical_Créer.Click += new System.EventHandler(this.mnu_DossierMédical_Créer_Click);
            // 
            // mnu_DossierMédical_Editer
            // 
            this.mnu_DossierMédical_Editer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mnu_DossierMédical_Editer.Margin = new System.Windows.Forms.Padding(3);
            this.mnu_DossierMédical_Editer.Name = "mnu_DossierMédical_Editer";
            this.mnu_DossierMédical_Editer.Size = new System.Drawing.Size(147, 24);
            this.mnu_DossierMédical_Editer.Text = "Editer le document";
            this.mnu_DossierMédical_Editer.Click += new System.EventHandler(this.mnu_DossierMédical_Editer_Click);
            // 
            // mnu_DossierMédical_Renommer
            // 
            this.mnu_DossierMédical_Renommer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mnu_DossierMédical_Renommer.Margin = new System.Windows.Forms.Padding(3);
            this.mnu_DossierMédical_Renommer.Name = "mnu_DossierMédical_Renommer";
            this.mnu_DossierMédical_Renommer.Size = new System.Drawing.Size(94, 24);
            this.mnu_DossierMédical_Renommer.Text = "Renommer";
            this.mnu_DossierMédical_Renommer.Visible = false;
            // 
            // mnu_DossierMédical_Effacer
            // 
            this.mnu_DossierMédical_Effacer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mnu_DossierMédical_Effacer.Margin = new System.Windows.Forms.Padding(3);
            this.mnu_DossierMédical_Effacer.Name = "mnu_DossierMédical_Effacer";
            this.mnu_DossierMédical_Effacer.Size = new System.Drawing.Size(67, 24);
            this.mnu_DossierMédical_Effacer.Text = "Effacer";
            this.mnu_DossierMédical_Effacer.Visible = false;
            // 
            // mnu_DossierMédical_Explorer
            // 
            this.mnu_DossierMédical_Explorer.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mnu_DossierMédical_Explorer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mnu_DossierMédical_Explorer.Margin = new System.Windows.Forms.Padding(3);
            this.mnu_DossierMédical_Explorer.Name = "mnu_DossierMédical_Explorer";
            this.mnu_DossierMédical_Explorer.Size = new System.Drawing.Size(76, 24);
            this.mnu_DossierMédical_Explorer.Text = "Explorer";
            this.mnu_DossierMédical_Explorer.Click += new System.EventHandler(this.mnu_DossierMédical_Explorer_Click);
            // 
            // mnu_DossierMédical_Recharger
            // 
            this.mnu_DossierMédical_Recharger.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mnu_DossierMédical_Recharger.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mnu_DossierMédical_Recharger.Margin = new System.Windows.Forms.Padding(3);
            this.mnu_DossierMédical_Recharger.Name = "mnu_DossierMédical_Recharger";
            this.mnu_DossierMédical_Recharger.Size = new System.Drawing.Size(88, 24);
            this.mnu_DossierMédical_Recharger.Text = "Recharger";
            this.mnu_DossierMédical_Recharger.Click += new System.EventHandler(this.mnu_DossierMédical_Recharger_Click);
            // 
            // lst_DossierMédical
            // 
            this.lst_DossierMédical.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lst_DossierMédical.FormattingEnabled = true;
            this.lst_DossierMédical.ItemHeight = 22;
            this.lst_DossierMédical.Location = new System.Drawing.Point(6, 17);
            this.lst_DossierMédical.Name = "lst_DossierMédical";
            this.lst_DossierMédical.Size = new System.Drawing.Size(450, 308);
            this.lst_DossierMédical.TabIndex = 0;
            this.lst_DossierMédical.SelectedIndexChanged += new System.EventHandler(this.lst_DossierMédical_SelectedIndexChanged);
            // 
            // txt_Prénom
            // 
            this.txt_Prénom.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Prénom.Location = new System.Drawing.Point(190, 49);
            this.txt_Prénom.MaxLength = 30;
            this.txt_Prénom.Name = "txt_Prénom";
            this.txt_Prénom.Size = new System.Drawing.Size(502, 28);
            this.txt_Prénom.TabIndex = 3;
            // 
            // lbl_Prénom
            // 
            this.lbl_Prénom.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Prénom.ForeColor = System.Drawing.Color.Blue;
            this.lbl_Prénom.Location = new System.Drawing.Point(12, 51);
            this.lbl_Prénom.Name = "lbl_Prénom";
            this.lbl_Prénom.Size = new System.Drawing.Size(172, 24);
            this.lbl_Prénom.TabIndex = 2;
            this.lbl_Prénom.Text = "Prénom";
            this.lbl_Prénom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Dossier
            // 
            this.txt_Dossier.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Dossier.Location = new System.Drawing.Point(190, 93);
            this.txt_Dossier.MaxLength = 12;
            this.txt_Dossier.Name = "txt_Dossier";
            this.txt_Dossier.Size = new System.Drawing.Size(280, 28);
            this.txt_Dossier.TabIndex = 5;
            // 
            // lbl_Dossier
            // 
            this.lbl_Dossier.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Dossier.ForeColor = System.Drawing.Color.Blue;
            this.lbl_Dossier.Location = new System.Drawing.Point(12, 95);
            this.lbl_Dossier.Name = "lbl_Dossier";
            this.lbl_Dossier.Size = new System.Drawing.Size(172, 24);
            this.lbl_Dossier.TabIndex = 4;
            this.lbl_Dossier.Text = "N° Dossier";
            this.lbl_Dossier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Statut
            // 
            this.lbl_Statut.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Statut.ForeColor = System.Drawing.Color.Blue;
            this.lbl_Statut.Location = new System.Drawing.Point(612, 95);
            this.lbl_Statut.Name = "lbl_Statut";
            this.lbl_Statut.Size = new System.Drawing.Size(136, 24);
            this.lbl_Statut.TabIndex = 6;
            this.lbl_Statut.Text = "Statut";
            this.lbl_Statut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_SystemKey
            // 
            this.lbl_SystemKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_SystemKey.ForeColor = System.Drawing.Color.Red;
            this.lbl_SystemKey.Location = new System.Drawing.Point(740, -10);
            this.lbl_SystemKey.Name = "lbl_SystemKey";
            this.lbl_SystemKey.Size = new System.Drawing.Size(168, 24);
            this.lbl_SystemKey.TabIndex = 9;
            this.lbl_SystemKey.Text = "lbl_SystemKey";
            this.lbl_SystemKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_SystemKey.Visible = false;
            // 
            // cbo_Statut
            // 
            this.cbo_Statut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Statut.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Statut.FormattingEnabled = true;
            this.cbo_Statut.Location = new System.Drawing.Point(754, 93);
            this.cbo_Statut.Name = "cbo_Statut";
            this.cbo_Statut.Size = new System.Drawing.Size(121, 30);
            this.cbo_Statut.TabIndex = 7;
            // 
            // frm_Patients_Détails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(908, 666);
            this.ControlBox = false;
            this.Controls.Add(this.cbo_Statut);
            this.Controls.Add(this.lbl_SystemKey);
            this.Controls.Add(this.lbl_Statut);
            this.Controls.Add(this.txt_Dossier);
            this.Controls.Add(this.lbl_Dossier);
            this.Controls.Add(this.txt_Prénom);
            this.Controls.Add(this.lbl_Prénom);
            this.Controls.Add(this.xtab_Details);
            this.Controls.Add(this.txt_Nom);
            this.Controls.Add(this.lbl_Nom);
            this.Controls.Add(this.mnu_Edit);
            this.Controls.Add(this.mnu_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.mnu_Main;
            this.Name = "frm_Patients_Détails";
            this.Text = "Détails du patient";
            this.Load += new System.EventHandler(this.frm_Patients_Détails_Load);
            this.mnu_Main.ResumeLayout(false);
            this.mnu_Main.PerformLayout();
            this.mnu_Edit.ResumeLayout(false);
            this.mnu_Edit.PerformLayout();
            this.xtab_Details.ResumeLayout(false);
            this.tab_Coordonnées.ResumeLayout(false);
            this.tab_Coordonnées.PerformLayout();
            this.tab_Commentaires.ResumeLayout(false);
            this.tab_Commentaires.PerformLayout();
            this.tab_MédecinTraitant.ResumeLayout(false);
            this.tab_MédecinTraitant.PerformLayout();
            this.tab_DossierMédical.ResumeLayout(false);
            this.tab_DossierMédical.PerformLayout();
            this.mnu_DossierMédical.ResumeLayout(false);
            this.mnu_DossierMédical.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mnu_Main;
        private System.Windows.Forms.ToolStripMenuItem mnu_Main_Nouveau;
        private System.Windows.Forms.ToolStripMenuItem mnu_Main_Modifier;
        private System.Windows.Forms.ToolStripMenuItem mnu_Main_Supprimer;
        private System.Windows.Forms.MenuStrip mnu_Edit;
        private System.Windows.Forms.ToolStripMenuItem mnu_Edit_Annuler;
        private System.Windows.Forms.ToolStripMenuItem mnu_Edit_Sauver;
        private System.Windows.Forms.Label lbl_Nom;
        private System.Windows.Forms.TextBox txt_Nom;
        private Telmetec.xControls.xTabControl xtab_Details;
        private System.Windows.Forms.TabPage tab_Coordonnées;
        private System.Windows.Forms.TabPage tab_Commentaires;
        private System.Windows.Forms.TabPage tab_DossierMédical;
        private System.Windows.Forms.TabPage tab_MédecinTraitant;
        private System.Windows.Forms.TextBox txt_Prénom;
        private System.Windows.Forms.Label lbl_Prénom;
        private System.Windows.Forms.TextBox txt_Dossier;
        private System.Windows.Forms.Label lbl_Dossier;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_Email;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_TéléphoneAutre;
        private System.Windows.Forms.Label lbl_TelAutre;
        private System.Windows.Forms.TextBox txt_TéléphoneMobile;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_TéléphonePrivé;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbl_Age;
        private System.Windows.Forms.TextBox txt_AdresseRue;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_AdresseCommune;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txt_AdresseCodePostal;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_AdresseBoîte;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_AdresseNuméro;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_AdressePays;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txt_AdresseVille;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txt_Commentaire;
        private System.Windows.Forms.TextBox txt_MédecinTraitant;
        private System.Windows.Forms.Label lbl_Statut;
        private System.Windows.Forms.Label lbl_SystemKey;
        private System.Windows.Forms.ListBox lst_DossierMédical;
        private System.Windows.Forms.ComboBox cbo_Statut;
        private System.Windows.Forms.MenuStrip mnu_DossierMédical;
        private System.Windows.Forms.ToolStripMenuItem mnu_DossierMédical_Créer;
        private System.Windows.Forms.ToolStripMenuItem mnu_DossierMédical_Editer;
        private System.Windows.Forms.ToolStripMenuItem mnu_DossierMédical_Effacer;
        private System.Windows.Forms.ToolStripMenuItem mnu_DossierMédical_Explorer;
        private System.Windows.Forms.ToolStripMenuItem mnu_DossierMédical_Recharger;
        private System.Windows.Forms.ToolStripMenuItem mnu_DossierMédical_Renommer;
        private System.Windows.Forms.TextBox txt_DateNaissance;
    }
}

#pragma warning restore 1591
