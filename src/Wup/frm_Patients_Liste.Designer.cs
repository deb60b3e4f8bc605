using Wup;
namespace Wup {
    
    
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frm_Patients_Liste : Telmetec.xControls.xForm {
        private System.ComponentModel.IContainer components;
        
        //Form overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        //Required by the Windows Form Designer
        private System.Windows.Forms.ListBox lst_Patients;
        
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Patients_Liste));
            this.txt_Filtre = new System.Windows.Forms.TextBox();
            this.cbo_Find = new System.Windows.Forms.ComboBox();
            this.lst_Patients = new System.Windows.Forms.ListBox();
            this.lbl_Filtre = new System.Windows.Forms.Label();
            this.cbo_Statut = new System.Windows.Forms.ComboBox();
            this.btn_Filtre_Cancel = new System.Windows.Forms.Button();
            this.btn_Filtre_Ok = new System.Windows.Forms.Button();
            this.tip_Liste = new System.Windows.Forms.ToolTip(this.components);
            this.mnu_PatientsListe_Main = new System.Windows.Forms.MenuStrip();
            this.mnu_PatientsListe_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_PatientsListe_Print_ListePatients = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_PatientsListe_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_Filtre
            // 
            this.txt_Filtre.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Filtre.ForeColor = System.Drawing.Color.Blue;
            this.txt_Filtre.Location = new System.Drawing.Point(108, 100);
            this.txt_Filtre.MaxLength = 60;
            this.txt_Filtre.Name = "txt_Filtre";
            this.txt_Filtre.Size = new System.Drawing.Size(103, 28);
            this.txt_Filtre.TabIndex = 3;
            this.tip_Liste.SetToolTip(this.txt_Filtre, " Filtre de la liste ");
            // 
            // cbo_Find
            // 
            this.cbo_Find.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Find.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Find.FormattingEnabled = true;
            this.cbo_Find.Location = new System.Drawing.Point(12, 62);
            this.cbo_Find.Name = "cbo_Find";
            this.cbo_Find.Size = new System.Drawing.Size(139, 33);
            this.cbo_Find.TabIndex = 2;
            this.tip_Liste.SetToolTip(this.cbo_Find, " Champ sur lequel le filtre sera appliqué ");
            this.cbo_Find.SelectedIndexChanged += new System.EventHandler(this.cbo_Find_SelectedIndexChanged);
            // 
            // lst_Patients
            // 
            this.lst_Patients.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lst_Patients.ForeColor = System.Drawing.Color.Navy;
            this.lst_Patients.FormattingEnabled = true;
            this.lst_Patients.ItemHeight = 25;
            this.lst_Patients.Location = new System.Drawing.Point(12, 162);
            this.lst_Patients.Name = "lst_Patients";
            this.lst_Patients.Size = new System.Drawing.Size(326, 279);
            this.lst_Patients.TabIndex = 1;
            this.lst_Patients.SelectedIndexChanged += new System.EventHandler(this.lst_Patients_SelectedIndexChanged);
            // 
            // lbl_Filtre
            // 
            this.lbl_Filtre.AutoSize = true;
            this.lbl_Filtre.Location = new System.Drawing.Point(12, 107);
            this.lbl_Filtre.Name = "lbl_Filtre";
            this.lbl_Filtre.Size = new System.Drawing.Size(39, 17);
            this.lbl_Filtre.TabIndex = 4;
            this.lbl_Filtre.Text = "Filtre";
            // 
            // cbo_Statut
            // 
            this.cbo_Statut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Statut.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Statut.FormattingEnabled = true;
            this.cbo_Statut.Location = new System.Drawing.Point(169, 62);
            this.cbo_Statut.Name = "cbo_Statut";
            this.cbo_Statut.Size = new System.Drawing.Size(169, 33);
            this.cbo_Statut.TabIndex = 8;
            this.tip_Liste.SetToolTip(this.cbo_Statut, " Statut du patient ");
            this.cbo_Statut.SelectedIndexChanged += new System.EventHandler(this.cbo_Statut_SelectedIndexChanged);
            // 
            // btn_Filtre_Cancel
            // 
            this.btn_Filtre_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Filtre_Cancel.ForeColor = System.Drawing.Color.Red;
            this.btn_Filtre_Cancel.Location = new System.Drawing.Point(274, 100);
            this.btn_Filtre_Cancel.Name = "btn_Filtre_Cancel";
            this.btn_Filtre_Cancel.Size = new System.Drawing.Size(29, 28);
            this.btn_Filtre_Cancel.TabIndex = 4;
            this.btn_Filtre_Cancel.Text = "X";
            this.tip_Liste.SetToolTip(this.btn_Filtre_Cancel, " Effacer le filtre ");
            this.btn_Filtre_Cancel.UseVisualStyleBackColor = true;
            this.btn_Filtre_Cancel.Click += new System.EventHandler(this.btn_Filtre_Cancel_Click);
            // 
            // btn_Filtre_Ok
            // 
            this.btn_Filtre_Ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Filtre_Ok.ForeColor = System.Drawing.Color.Green;
            this.btn_Filtre_Ok.Location = new System.Drawing.Point(309, 100);
            this.btn_Filtre_Ok.Name = "btn_Filtre_Ok";
            this.btn_Filtre_Ok.Size = new System.Drawing.Size(29, 28);
            this.btn_Filtre_Ok.TabIndex = 5;
            this.btn_Filtre_Ok.Text = "V";
            this.tip_Liste.SetToolTip(this.btn_Filtre_Ok, " Appliquer le filtre ");
            this.btn_Filtre_Ok.UseVisualStyleBackColor = true;
            this.btn_Filtre_Ok.Click += new System.EventHandler(this.btn_Filtre_Ok_Click);
            // 
            // mnu_PatientsListe_Main
            // 
            this.mnu_PatientsListe_Main.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_PatientsListe_Main.Font = new System.Drawing.Font("Segoe UI Semibold", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnu_PatientsListe_Main.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mnu_PatientsListe_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_PatientsListe_Print});
            this.mnu_PatientsListe_Main.Location = new System.Drawing.Point(0, 0);
            this.mnu_PatientsListe_Main.Name = "mnu_PatientsListe_Main";
            this.mnu_PatientsListe_Main.Padding = new System.Windows.Forms.Padding(6, 3, 0, 3);
            this.mnu_PatientsListe_Main.Size = new System.Drawing.Size(350, 35);
            this.mnu_PatientsListe_Main.TabIndex = 9;
            this.mnu_PatientsListe_Main.Text = "menuStrip1";
            // 
            // mnu_PatientsListe_Print
            // 
            this.mnu_PatientsListe_Print.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_PatientsListe_Print_ListePatients});
            this.mnu_PatientsListe_Print.Name = "mnu_PatientsListe_Print";
            this.mnu_PatientsListe_Print.Size = new System.Drawing.Size(104, 29);
            this.mnu_PatientsListe_Print.Text = "Imprimer";
            // 
            // mnu_PatientsListe_Print_ListePatients
            // 
            this.mnu_PatientsListe_Print_ListePatients.Name = "mnu_PatientsListe_Print_ListePatients";
            this.mnu_PatientsListe_Print_ListePatients.Size = new System.Drawing.Size(231, 30);
            this.mnu_PatientsListe_Print_ListePatients.Text = "Liste des patients";
            this.mnu_PatientsListe_Print_ListePatients.Click += new System.EventHandler(this.mnu_PatientsListe_Print_ListePatients_Click);
            // 
            // frm_Patients_Liste
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(350, 496);
            this.ControlBox = false;
            this.Controls.Add(this.btn_Filtre_Ok);
            this.Controls.Add(this.btn_Filtre_Cancel);
            this.Controls.Add(this.cbo_Statut);
            this.Controls.Add(this.lbl_Filtre);
            this.Controls.Add(this.txt_Filtre);
            this.Controls.Add(this.cbo_Find);
            this.Controls.Add(this.lst_Patients);
            this.Controls.Add(this.mnu_PatientsListe_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.mnu_PatientsListe_Main;
            this.Name = "frm_Patients_Liste";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Patients";
            this.Load += new System.EventHandler(this.frm_Patients_Liste_Load);
            this.mnu_PatientsListe_Main.ResumeLayout(false);
            this.mnu_PatientsListe_Main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.ComboBox cbo_Find;
        private System.Windows.Forms.TextBox txt_Filtre;
        private System.Windows.Forms.Label lbl_Filtre;
        private System.Windows.Forms.ComboBox cbo_Statut;
        private System.Windows.Forms.Button btn_Filtre_Cancel;
        private System.Windows.Forms.Button btn_Filtre_Ok;
        private System.Windows.Forms.ToolTip tip_Liste;
        private System.Windows.Forms.MenuStrip mnu_PatientsListe_Main;
        private System.Windows.Forms.ToolStripMenuItem mnu_PatientsListe_Print;
        private System.Windows.Forms.ToolStripMenuItem mnu_PatientsListe_Print_ListePatients;
    }
}
