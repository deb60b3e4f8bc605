/*
 * Main window of an MDI application that shows four child panels kept in Globals.My. Program.Main
 * runs it, and its Load handler builds the shared App object, registers data folders and shows a
 * wait screen. Load stops and closes on a cancelled wait or a second running instance; otherwise
 * it opens the INI file and calls Init. Init opens the database, loads layout sizes, places the
 * panels, sizes this form around them and starts the update watcher. The first Paint shows the
 * patients pair, the menu switches between the patients pair and the system pair, and closing
 * calls Globals.My.Close_Program.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Wup
{
    public class frm_Main : Telmetec.xControls.xForm
	{
		private MenuStrip mnu_Main;
		private ToolStripMenuItem mnu_Main_Patients;
		private ToolStripMenuItem mnu_Main_Système;
		private ToolStripMenuItem mnu_Main_Quit;
		/// <summary>
		/// Stays false until the first Paint, so the patients panels are shown and focused only
		/// once, not on every repaint.
		/// </summary>
		private bool bFormPainted = false;
		private ToolStripMenuItem mnu_Main_Update;
		private IContainer components;
        private bool bAllowCloseForm = true;
		
		public frm_Main()
        {
			
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			
        }
		
		
		private void frm_Main_Load(object sender, System.EventArgs e)
        {

			// Both handlers are attached before the early returns below, so a Close() after a
			// cancelled wait screen or a second instance still runs frm_Main_FormClosing.
			this.Paint += new PaintEventHandler( frm_Main_Paint );
			FormClosing += new FormClosingEventHandler( frm_Main_FormClosing );

			// Hidden until the update watcher started in Init raises IsNewUpdate.
			mnu_Main_Update.Visible = false;
			
			// App must exist first, because the title, the paths, StartWait, the instance check
			// and the INI path all read from it.
			Globals.My.App = new Telmetec.App.cls_APP("Wup 2015", null, "", false);
			this.Text = Globals.My.App.Name;
			Globals.My.App.AddPath("data", "data", true);
			Globals.My.App.AddPath("db", @"data\db", true);
			Globals.My.App.AddPath("docs", @"data\docs", true);
			Globals.My.App.AddPath("modèles", @"data\modèles", true);
			Globals.My.App.AddPath("pdf", @"data\pdf", true);

			if (Globals.My.App.StartWait(this, 0, true) == DialogResult.Cancel)
            {
				bAllowCloseForm = true;
				Close();
				return;
			}
			
			// A second instance stops here, like a cancelled wait screen.
			if (Globals.My.App.IsAlreadyStarted())
			{
				MessageBox.Show("Wup 2015 est déjà ouvert.", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
				Globals.My.App.DisplayApp();
				
				bAllowCloseForm = true;
				Close();
				return;
			}

			// The INI file sits in the folder returned by App.Path("") and is named "Wup
			// 2015.ini".
			Globals.My.Ini = new Telmetec.Ini.cls_INI(Globals.My.App.Path(""), "Wup 2015.ini", 1024, true);
			
			Globals.My.App.UseScreen(this, 0, false, 0, 0);

			// Set before Init, because Init sizes this form through Globals.My.frmMain rather than
			// through this.
			Globals.My.frmMain = this;

			Init();

		}
		
		private void frm_Main_Paint(object sender, PaintEventArgs e)
        {
			if ( ! bFormPainted)
            {
				// the form has been painted for the first time..
				bFormPainted = true;

				// Reuses the menu handler to show the patients pair. Controls["lst_Patients"]
				// returns null for an unknown key, so renaming that list control makes this line
				// throw a null reference.
				mnu_Main_Patients_Click(sender, e);
				
				Globals.My.frmPatientsListe.Select();
				Globals.My.frmPatientsListe.Controls["lst_Patients"].Select();
			}

		}
		
		private void frm_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
			Globals.My.Close_Program();
		}

		private void mnu_Main_Quit_Click(object sender, System.EventArgs e)
        {
			Close();
		}


		private void Init()
        {
			
			// une seule fois..
			Globals.My.DB_Open_File();

			string strValue;

			// Each size setting follows the same steps: read it with the current value as default,
			// parse it, use a fixed fallback if parsing fails, then write the value back so the
			// INI always holds a valid number. For example, "abc" fails to parse, so 4 is used and
			// written back as "4".
			strValue = Globals.My.Ini.ReadKey("Form", "iBorderHeight", Globals.My.iBorderHeight.ToString());
			
			try
			{
				Globals.My.iBorderHeight = int.Parse(strValue);
			}
			catch (Exception ex)
			{
				Globals.My.iBorderHeight = 4;
			}
			Globals.My.Ini.WriteKey("Form", "iBorderHeight", Globals.My.iBorderHeight.ToString());
			
			
			strValue = Globals.My.Ini.ReadKey("Form", "iBorderWidth", Globals.My.iBorderWidth.ToString());
			
			try
			{
				Globals.My.iBorderWidth = int.Parse(strValue);
			}
			catch (Exception ex)
			{
				Globals.My.iBorderWidth = 4;
			}
			Globals.My.Ini.WriteKey("Form", "iBorderWidth", Globals.My.iBorderWidth.ToString());

			
			strValue = Globals.My.Ini.ReadKey("Form", "iTabWidth", Globals.My.iTabWidth.ToString());
			
			try
			{
				Globals.My.iTabWidth = int.Parse(strValue);
			}
			catch (Exception ex)
			{
				Globals.My.iTabWidth = 150;
			}
			Globals.My.Ini.WriteKey("Form", "iTabWidth", Globals.My.iTabWidth.ToString());
			

			strValue = Globals.My.Ini.ReadKey("Form", "iTabHeight", Globals.My.iTabHeight.ToString());
			
			try
			{
				Globals.My.iTabHeight = int.Parse(strValue);
			}
			catch (Exception ex)
			{
				Globals.My.iTabHeight = 30;
			}
			Globals.My.Ini.WriteKey("Form", "iTabHeight", Globals.My.iTabHeight.ToString());
			

			strValue = Globals.My.Ini.ReadKey("Form", "iListWidth", Globals.My.iListWidth.ToString());
			
			try
			{
				Globals.My.iListWidth = int.Parse(strValue);
			}
			catch (Exception ex)
			{
				Globals.My.iListWidth = 400;
			}
			Globals.My.Ini.WriteKey("Form", "iListWidth", Globals.My.iListWidth.ToString());
			

			
			strValue = Globals.My.Ini.ReadKey("Settings", "FileSystemWatcher", "");
			// The comparison ignores case, and only "1" turns the watcher on. An empty or missing
			// key gives false, which is written back as "0".
			Globals.My.bFileSystemWatcher = (string.Compare(strValue, "1", true) == 0);
			Globals.My.Ini.WriteKey("Settings", "FileSystemWatcher", (Globals.My.bFileSystemWatcher) ? "1" : "0");
			
			
			// Position, taaile, etc des fenetres enfant
			Globals.My.frmPatientsListe.StartPosition = FormStartPosition.Manual;
			Globals.My.frmPatientsListe._Movable = false;
			Globals.My.frmPatientsListe._FocusCaption = true;
            Globals.My.frmPatientsListe.WindowState = FormWindowState.Normal;

			
			Globals.My.frmPatientsDétails.StartPosition = FormStartPosition.Manual;
			Globals.My.frmPatientsDétails._Movable = false;
			Globals.My.frmPatientsDétails._FocusCaption = true;
            Globals.My.frmPatientsDétails.WindowState = FormWindowState.Normal;

			
			Globals.My.frmModèles.StartPosition = FormStartPosition.Manual;
			Globals.My.frmModèles._Movable = false;
			Globals.My.frmModèles._FocusCaption = true;
            Globals.My.frmModèles.WindowState = FormWindowState.Normal;
            
			
			Globals.My.frmSystème.StartPosition = FormStartPosition.Manual;
			Globals.My.frmSystème._Movable = false;
			Globals.My.frmSystème._FocusCaption = true;
            Globals.My.frmSystème.WindowState = FormWindowState.Normal;
			
			// The list panel is anchored at the left with width iListWidth and takes its height
			// from the details panel, which starts where the list ends. The main form width is
			// both panels plus _BorderWidth and iBorderWidth: with 400, 600, 8 and 4 that gives
			// 1012. The height also adds the menu strip height.
			Globals.My.frmPatientsListe.Top = 0;
			Globals.My.frmPatientsListe.Left = 0;
			Globals.My.frmPatientsListe.Width = Globals.My.iListWidth;
			Globals.My.frmPatientsListe.Height = Globals.My.frmPatientsDétails.Height;
			
			Globals.My.frmPatientsDétails.Top = 0; 
			Globals.My.frmPatientsDétails.Left = Globals.My.frmPatientsListe.Width;
			Globals.My.frmMain.Width = Globals.My.frmPatientsListe.Width + Globals.My.frmPatientsDétails.Width + Globals.My.frmMain._BorderWidth + Globals.My.iBorderWidth;
			Globals.My.frmMain.Height = Globals.My.frmPatientsDétails.Height + Globals.My.frmMain.Controls["mnu_Main"].Height + Globals.My.frmMain._BorderHeight + Globals.My.iBorderHeight;

			Globals.My.frmModèles.Top = 0;
			Globals.My.frmModèles.Left = 0;
			// Modèles and Système split the combined panel width in half with integer division, so
			// an odd total such as 1001 gives 500 each and loses one pixel. Système starts where
			// Modèles ends.
			Globals.My.frmModèles.Width = (Globals.My.frmPatientsListe.Width + Globals.My.frmPatientsDétails.Width) / 2;
			Globals.My.frmModèles.Height = Globals.My.frmPatientsDétails.Height;

			Globals.My.frmSystème.Top = 0;
			Globals.My.frmSystème.Left = Globals.My.frmModèles.Width;
			Globals.My.frmSystème.Width = (Globals.My.frmPatientsListe.Width + Globals.My.frmPatientsDétails.Width) / 2;
                Globals.My.frmSystème.Height = Globals.My.frmPatientsDétails.Height;

            // Lancement du thread update pour pouvoir lancer la notification update depuis l'app ?
            Telmetec.ThreadUpdate.cls_ThreadUpdate oUpdate = new Telmetec.ThreadUpdate.cls_ThreadUpdate(this.mnu_Main_Update);
			// Handle Update event
			oUpdate.IsNewUpdate += HandleIsNewUpdate;
			// Start process Update
			oUpdate.Run();

			Globals.My.App.UseScreen(Globals.My.frmMain, 0, false, 0, 0);


			
		}

		private void HandleIsNewUpdate(object sender, Telmetec.ThreadUpdate.cls_ThreadUpdate.PropertyUpdateEventArgs e)
        {
			this.mnu_Main_Update.Visible = true;
		}
		

		private void mnu_Main_Patients_Click(object sender, System.EventArgs e)
        {
			MDI_Show_Patients();
		}
		
		private void mnu_Main_Système_Click(object sender, System.EventArgs e)
        {
			MDI_Show_Système();
		}

		/// <summary>
		/// Hides the system pair before showing the patients pair, so only one pair is visible at a
		/// time.
		/// </summary>
		private void MDI_Show_Patients()
        {
			Globals.My.frmModèles.Visible = false;
			Globals.My.frmSystème.Visible = false;
			// The panels get their MDI parent before they are shown: under Mono, a parent set only in
			// the panel's Load leaves the controls that it shows later unpainted.
			Globals.My.frmPatientsDétails.MdiParent = this;
			Globals.My.frmPatientsListe.MdiParent = this;
			Globals.My.frmPatientsDétails.Visible = true;
			Globals.My.frmPatientsListe.Visible = true;

		}

		/// <summary>
		/// Mirror of MDI_Show_Patients: hides the patients pair, parents the system pair and shows
		/// it.
		/// </summary>
		private void MDI_Show_Système()
        {
			Globals.My.frmPatientsListe.Visible = false;
			Globals.My.frmPatientsDétails.Visible = false;			
			Globals.My.frmSystème.MdiParent = this;
			Globals.My.frmModèles.MdiParent = this;
			Globals.My.frmSystème.Visible = true;
			Globals.My.frmModèles.Visible = true;
		}

		private void mnu_Main_Update_Click(object sender, System.EventArgs e)
        {
			MessageBox.Show("Une mise à jour est disponible.", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
			// The item only informs the user and hides itself; it reappears only when IsNewUpdate
			// is raised again.
			mnu_Main_Update.Visible = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form

		/// <remarks>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </remarks>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new
System.ComponentModel.ComponentResourceManager(typeof(frm_Main));
			this.mnu_Main = new System.Windows.Forms.MenuStrip();
			this.mnu_Main_Patients = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_Main_Système = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_Main_Quit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_Main_Update = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_Main.SuspendLayout();
			this.SuspendLayout();
			// 
			// mnu_Main
			// 
			this.mnu_Main.AllowMerge = false;
			this.mnu_Main.BackColor = System.Drawing.Color.Gray;
			this.mnu_Main.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold,
System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.mnu_Main.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.mnu_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
this.mnu_Main_Patients,
this.mnu_Main_Système,
this.mnu_Main_Quit,
this.mnu_Main_Update});
			this.mnu_Main.Location = new System.Drawing.Point(0, 0);
			this.mnu_Main.Name = "mnu_Main";
			this.mnu_Main.Padding = new System.Windows.Forms.Padding(6, 6, 0, 6);
			this.mnu_Main.Size = new System.Drawing.Size(983, 50);
			this.mnu_Main.TabIndex = 0;
			this.mnu_Main.Text = "menuStrip1";
			// 
			// mnu_Main_Patients
			// 
			this.mnu_Main_Patients.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.mnu_Main_Patients.Margin = new System.Windows.Forms.Padding(3);
			this.mnu_Main_Patients.Name = "mnu_Main_Patients";
			this.mnu_Main_Patients.Size = new System.Drawing.Size(101, 32);
			this.mnu_Main_Patients.Text = "Patients";
			this.mnu_Main_Patients.Click += new
System.EventHandler(this.mnu_Main_Patients_Click);
			// 
			// mnu_Main_Système
			// 
			this.mnu_Main_Système.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
			this.mnu_Main_Système.Margin = new System.Windows.Forms.Padding(3);
			this.mnu_Main_Système.Name = "mnu_Main_Système";
			this.mnu_Main_Système.Size = new System.Drawing.Size(103, 32);
			this.mnu_Main_Système.Text = "Système";
			this.mnu_Main_Système.Click += new System.EventHandler(this.mnu_Main_Système_Click);
			// 
			// mnu_Main_Quit
			// 
			this.mnu_Main_Quit.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
			this.mnu_Main_Quit.Margin = new System.Windows.Forms.Padding(3);
			this.mnu_Main_Quit.Name = "mnu_Main_Quit";
			this.mnu_Main_Quit.Size = new System.Drawing.Size(92, 32);
			this.mnu_Main_Quit.Text = "Quitter";
			this.mnu_Main_Quit.Click += new System.EventHandler(this.mnu_Main_Quit_Click);
			// 
			// mnu_Main_Update
			// 
			this.mnu_Main_Update.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.mnu_Main_Update.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.mnu_Main_Update.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
			this.mnu_Main_Update.Name = "mnu_Main_Update";
			this.mnu_Main_Update.Padding = new System.Windows.Forms.Padding(4, 0, 3, 0);
			this.mnu_Main_Update.Size = new System.Drawing.Size(129, 32);
			this.mnu_Main_Update.Text = "Mise à jour";
			this.mnu_Main_Update.Click += new System.EventHandler(this.mnu_Main_Update_Click);
			// 
			// frm_Main
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(983, 740);
			this.Controls.Add(this.mnu_Main);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.KeyPreview = true;
			this.MainMenuStrip = this.mnu_Main;
			this.MaximizeBox = false;
			this.Name = "frm_Main";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Wup 2015";
			this.Load += new System.EventHandler(this.frm_Main_Load);
			this.mnu_Main.ResumeLayout(false);
			this.mnu_Main.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}

	internal static class Program
    {
		/// <summary>
		/// Point d'entrée principal de l'application.
		/// </summary>
		[STAThread]
        private static void Main()
        {
			// SetCompatibleTextRenderingDefault must run before any window is created, so both
			// setup calls come before the form is built. Application.Run returns only when
			// frm_Main closes.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new frm_Main());
		}
	}
}
