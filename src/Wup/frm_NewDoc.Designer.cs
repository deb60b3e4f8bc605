namespace Wup
{
    partial class frm_NewDoc
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_NewDoc));
            this.label1 = new System.Windows.Forms.Label();
            this.cbo_Modèle = new System.Windows.Forms.ComboBox();
            this.mnu_Main = new System.Windows.Forms.MenuStrip();
            this.mnu_Main_Annuler = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Main_Ok = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_Commentaire = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_DateYYYY = new System.Windows.Forms.TextBox();
            this.txt_DateMM = new System.Windows.Forms.TextBox();
            this.txt_DateDD = new System.Windows.Forms.TextBox();
            this.txt_TimeMM = new System.Windows.Forms.TextBox();
            this.txt_TimeHH = new System.Windows.Forms.TextBox();
            this.txt_TimeSS = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.mnu_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(22, 183);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(325, 24);
            this.label1.TabIndex = 10;
            this.label1.Text = "Sélectionnez le modèle du document";
            // 
            // cbo_Modèle
            // 
            this.cbo_Modèle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Modèle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Modèle.FormattingEnabled = true;
            this.cbo_Modèle.Location = new System.Drawing.Point(26, 210);
            this.cbo_Modèle.Name = "cbo_Modèle";
            this.cbo_Modèle.Size = new System.Drawing.Size(469, 30);
            this.cbo_Modèle.TabIndex = 11;
            // 
            // mnu_Main
            // 
            this.mnu_Main.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mnu_Main.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mnu_Main.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mnu_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Main_Annuler,
            this.mnu_Main_Ok});
            this.mnu_Main.Location = new System.Drawing.Point(0, 278);
            this.mnu_Main.Name = "mnu_Main";
            this.mnu_Main.Padding = new System.Windows.Forms.Padding(6, 2, 6, 2);
            this.mnu_Main.Size = new System.Drawing.Size(519, 41);
            this.mnu_Main.TabIndex = 2;
            this.mnu_Main.Text = "menuStrip2";
            // 
            // mnu_Main_Annuler
            // 
            this.mnu_Main_Annuler.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mnu_Main_Annuler.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.mnu_Main_Annuler.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnu_Main_Annuler.Margin = new System.Windows.Forms.Padding(5);
            this.mnu_Main_Annuler.Name = "mnu_Main_Annuler";
            this.mnu_Main_Annuler.Size = new System.Drawing.Size(82, 27);
            this.mnu_Main_Annuler.Text = "Annuler";
            this.mnu_Main_Annuler.Click += new System.EventHandler(this.mnu_Main_Annuler_Click);
            // 
            // mnu_Main_Ok
            // 
            this.mnu_Main_Ok.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mnu_Main_Ok.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mnu_Main_Ok.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnu_Main_Ok.Margin = new System.Windows.Forms.Padding(5);
            this.mnu_Main_Ok.Name = "mnu_Main_Ok";
            this.mnu_Main_Ok.Size = new System.Drawing.Size(235, 27);
            this.mnu_Main_Ok.Text = "Créer le nouveau document";
            this.mnu_Main_Ok.Click += new System.EventHandler(this.mnu_Main_Ok_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(22, 111);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(123, 24);
            this.label2.TabIndex = 8;
            this.label2.Text = "Commentaire";
            // 
            // txt_Commentaire
            // 
            this.txt_Commentaire.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Commentaire.Location = new System.Drawing.Point(26, 138);
            this.txt_Commentaire.MaxLength = 50;
            this.txt_Commentaire.Name = "txt_Commentaire";
            this.txt_Commentaire.Size = new System.Drawing.Size(469, 28);
            this.txt_Commentaire.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(22, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(168, 24);
            this.label3.TabIndex = 0;
            this.label3.Text = "Nom du document";
            // 
            // txt_DateYYYY
            // 
            this.txt_DateYYYY.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_DateYYYY.Location = new System.Drawing.Point(26, 66);
            this.txt_DateYYYY.MaxLength = 4;
            this.txt_DateYYYY.Name = "txt_DateYYYY";
            this.txt_DateYYYY.Size = new System.Drawing.Size(78, 28);
            this.txt_DateYYYY.TabIndex = 1;
            // 
            // txt_DateMM
            // 
            this.txt_DateMM.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_DateMM.Location = new System.Drawing.Point(131, 66);
            this.txt_DateMM.MaxLength = 2;
            this.txt_DateMM.Name = "txt_DateMM";
            this.txt_DateMM.Size = new System.Drawing.Size(48, 28);
            this.txt_DateMM.TabIndex = 2;
            // 
            // txt_DateDD
            // 
            this.txt_DateDD.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_DateDD.Location = new System.Drawing.Point(205, 66);
            this.txt_DateDD.MaxLength = 2;
            this.txt_DateDD.Name = "txt_DateDD";
            this.txt_DateDD.Size = new System.Drawing.Size(48, 28);
            this.txt_DateDD.TabIndex = 3;
            // 
            // txt_TimeMM
            // 
            this.txt_TimeMM.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_TimeMM.Location = new System.Drawing.Point(371, 66);
            this.txt_TimeMM.MaxLength = 2;
            this.txt_TimeMM.Name = "txt_TimeMM";
            this.txt_TimeMM.Size = new System.Drawing.Size(48, 28);
            this.txt_TimeMM.TabIndex = 6;
            // 
            // txt_TimeHH
            // 
            this.txt_TimeHH.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_TimeHH.Location = new System.Drawing.Point(299, 66);
            this.txt_TimeHH.MaxLength = 2;
            this.txt_TimeHH.Name = "txt_TimeHH";
            this.txt_TimeHH.Size = new System.Drawing.Size(48, 28);
            this.txt_TimeHH.TabIndex = 5;
            // 
            // txt_TimeSS
            // 
            this.txt_TimeSS.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_TimeSS.Location = new System.Drawing.Point(447, 66);
            this.txt_TimeSS.MaxLength = 2;
            this.txt_TimeSS.Name = "txt_TimeSS";
            this.txt_TimeSS.Size = new System.Drawing.Size(48, 28);
            this.txt_TimeSS.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.DimGray;
            this.label4.Location = new System.Drawing.Point(26, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 17);
            this.label4.TabIndex = 12;
            this.label4.Text = "AAAA";
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.DimGray;
            this.label5.Location = new System.Drawing.Point(131, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 17);
            this.label5.TabIndex = 13;
            this.label5.Text = "MM";
            // 
            // label6
            // 
            this.label6.ForeColor = System.Drawing.Color.DimGray;
            this.label6.Location = new System.Drawing.Point(205, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 17);
            this.label6.TabIndex = 14;
            this.label6.Text = "JJ";
            // 
            // label7
            // 
            this.label7.ForeColor = System.Drawing.Color.DimGray;
            this.label7.Location = new System.Drawing.Point(299, 46);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 17);
            this.label7.TabIndex = 15;
            this.label7.Text = "hh";
            // 
            // label8
            // 
            this.label8.ForeColor = System.Drawing.Color.DimGray;
            this.label8.Location = new System.Drawing.Point(371, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 17);
            this.label8.TabIndex = 16;
            this.label8.Text = "mm";
            // 
            // label9
            // 
            this.label9.ForeColor = System.Drawing.Color.DimGray;
            this.label9.Location = new System.Drawing.Point(447, 46);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 17);
            this.label9.TabIndex = 17;
            this.label9.Text = "ss";
            // 
            // frm_NewDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 319);
            this.ControlBox = false;
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_TimeSS);
            this.Controls.Add(this.txt_TimeMM);
            this.Controls.Add(this.txt_TimeHH);
            this.Controls.Add(this.txt_DateDD);
            this.Controls.Add(this.txt_DateMM);
            this.Controls.Add(this.txt_DateYYYY);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_Commentaire);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mnu_Main);
            this.Controls.Add(this.cbo_Modèle);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frm_NewDoc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nouveau document";
            this.Load += new System.EventHandler(this.frm_NewDoc_Load);
            this.mnu_Main.ResumeLayout(false);
            this.mnu_Main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbo_Modèle;
        private System.Windows.Forms.MenuStrip mnu_Main;
        private System.Windows.Forms.ToolStripMenuItem mnu_Main_Annuler;
        private System.Windows.Forms.ToolStripMenuItem mnu_Main_Ok;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_Commentaire;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_DateYYYY;
        private System.Windows.Forms.TextBox txt_DateMM;
        private System.Windows.Forms.TextBox txt_DateDD;
        private System.Windows.Forms.TextBox txt_TimeMM;
        private System.Windows.Forms.TextBox txt_TimeHH;
        private System.Windows.Forms.TextBox txt_TimeSS;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
    }
}
