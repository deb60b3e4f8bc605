/*
 * Checks that an update program is reachable on a web server, downloads it into the application's
 * download folder while showing progress, and then offers a link that starts it. Load builds the
 * remote and local paths, lays out the controls and attaches the Paint handler. The first Paint
 * sends a blocking HEAD request and, if it succeeds, starts an asynchronous download. The
 * WebClient progress and completion events then drive the progress bar and reveal the link.
 * Clicking the link runs the downloaded file with arguments naming this application, then exits.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Telmetec.Updates
{
	// /==============================================================\
	// | frm_Update		                              2015.02.12.0820 |
	// |==============================================================|
	// | Class Virtualisant le test et le téléchargement des updates. |
	// \==============================================================/
	public class frm_Update : Form
	{

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#region " Variables locales "

		// Input
		Color cPastelRouge = Color.FromArgb(255, 192, 192);
		/// <summary>
		/// Panel background after a successful check; cPastelRouge marks a failed one.
		/// </summary>
		Color cPastelVert = Color.FromArgb(192, 255, 192);
		Color cPastelBleu = Color.FromArgb(192, 192, 255);
		Color cPastelJaune = Color.FromArgb(255, 255, 192);
		Color cPastelOrange = Color.FromArgb(255, 224, 192);

		/// <summary>
		/// Base folder of the update, to which Load appends sExe. Because the base already ends
		/// with '/', Path.Combine adds no separator of its own. sTarget receives the local copy's
		/// path in the download folder.
		/// </summary>
		string sURL = "http://www.app.example/_Update/ftp/";
		string sExe = "Check Update.exe";
		string sTarget = "";

		/// <summary>
		/// bOk becomes true once the HEAD request succeeds and gates the download. bFormPainted
		/// makes the first Paint the only one that does network work.
		/// </summary>
		bool bOk = false;
		bool bFormPainted = false;
		#endregion

		#region " WinForm "
		public frm_Update()
		{
			InitializeComponent();
		}
		#endregion

		#region " Controles "

		// /==============================================================\
		// | frm_Update - 2010.12.01.1013		                          |
		// |==============================================================|
		// | Formulaire d'information sur les mises à jour.               |
		// \==============================================================/
		private void this_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
		}
		private void frm_Update_Load(System.Object sender, System.EventArgs e)
		{
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this_FormClosed);
			this.TopMost = true;

			// Répertoire de téléchargement.
			Globals.My.App.AddPath("download", "download", true);

			// Préparation.
			this.sURL = Path.Combine(sURL, sExe);
			this.sTarget = Path.Combine(Globals.My.App.Path("download"), sExe);

			this.pbar_Download.Visible = true;
			this.lnk_Check.Visible = true;

			this.pbar_Download.Maximum = 100;
			this.pbar_Download.Minimum = 0;

			// Centres the bar horizontally and puts it a quarter of the way down the panel. With
			// the designer sizes, (447 - 348) / 2 gives 49 and (117 - 27) / 4 gives 22 in integer
			// division.
			this.pbar_Download.Left = (this.xpa_Check.Width - this.pbar_Download.Width) / 2;
			this.pbar_Download.Top = (this.xpa_Check.Height - this.pbar_Download.Height) / 4;

			// The link sits three quarters of the way down: (117 - 20) * 3 / 4 gives 72,
			// multiplying before dividing to keep precision.
			this.lnk_Check.Left = (this.xpa_Check.Width - this.lnk_Check.Width) / 2;
			this.lnk_Check.Top = (this.xpa_Check.Height - this.lnk_Check.Height) * 3 / 4;

			// Sizes the form to end just past the Cancel button. The width is the button's right
			// edge, plus the window frame (outer minus client size), plus a margin equal to the
			// panel's offset, e.g. 324 + 133 + 10 plus the frame.
			this.Width = this.btn_Cancel.Left + this.btn_Cancel.Width + (this.Width - this.ClientSize.Width) + this.xpa_Check.Left;
			this.Height = this.btn_Cancel.Top + this.btn_Cancel.Height + (this.Height - this.ClientSize.Height) + this.xpa_Check.Top;

			// Paint is attached only now, so the network check starts once the form is first
			// drawn.
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.frm_Update_Paint);
		}
		private void frm_Update_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
		{
			HttpWebRequest oWeb;
			HttpWebResponse oResponse;
			string s = "";

			if (this.bFormPainted == false)
			{
				// Set before Refresh, because Refresh raises Paint again and that nested call must
				// find the flag already set.
				this.bFormPainted = true;

				// Préparation.
				this.pbar_Download.Visible = false;
				this.lnk_Check.Visible = false;
				this.pbar_Download.Value = 0;
				// Redraws at once so the hidden controls disappear before the request below blocks
				// the UI thread.
				this.Refresh();

				// Check.
				this.xpa_Check._NewLabel(true);
				this.xpa_Check._BorderColor = Color.Blue;
				this.xpa_Check._Labels[0]._ForeColor = Color.Black;
				this.xpa_Check._Labels[0]._Text = "Internet ?";
				this.xpa_Check.Invalidate();
				try
				{
					oWeb = (HttpWebRequest)WebRequest.Create(this.sURL);
					// HEAD fetches only headers, so the check confirms the file is reachable
					// without downloading it. Any error status or network failure throws and goes
					// to the catch.
					oWeb.Method = "HEAD";
					oResponse = (HttpWebResponse)oWeb.GetResponse();
					s = oResponse.LastModified.ToString();
					oResponse.Close();

					this.xpa_Check._BackColor = this.cPastelVert;
					this.xpa_Check._BorderColor = Color.Green;
					this.xpa_Check._Labels[0]._ForeColor = Color.Black;
					this.xpa_Check._Labels[0]._Text = "";
					this.bOk = true;
				}
				catch (Exception ex)
				{
					this.bOk = false;
					this.lnk_Check.Visible = false;
					this.pbar_Download.Visible = false;
					s = ex.Message;
					// Breaks the message into lines for the panel label. The third replacement
					// also rewrites the colons left by the first two, so "a: b. c" becomes "a :",
					// an empty line, "b." and "c".
					s = s.Replace(": ", ":" + System.Environment.NewLine);
					s = s.Replace(" :", ":" + System.Environment.NewLine);
					s = s.Replace(":", " :" + System.Environment.NewLine);
					s = s.Replace(". ", "." + System.Environment.NewLine);
					this.xpa_Check._BackColor = this.cPastelRouge;
					this.xpa_Check._BorderColor = Color.Red;
					this.xpa_Check._Labels[0]._ForeColor = Color.Red;
					this.xpa_Check._Labels[0]._Font = new System.Drawing.Font(this.Font.Name, 10, FontStyle.Bold);
					this.xpa_Check._Labels[0]._Text = s;
				}
				if (this.bOk == true)
				{ // Update disponible.
					WebClient oWebClient = new WebClient();
					oWebClient.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(this.Download_ProgressChanged);
					oWebClient.DownloadFileCompleted += new AsyncCompletedEventHandler(this.Download_Completed);
					try
					{
						// Returns at once. WebClient raises its events through the UI
						// synchronization context, so the handlers below can touch controls
						// directly.
						oWebClient.DownloadFileAsync(new Uri(this.sURL), this.sTarget);
					}
					catch (Exception ex)
					{
						this.lnk_Check.Visible = false;
						MessageBox.Show(ex.Message, Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}
			return;
		}

		// /==============================================================\
		// | Download_ProgressChanged - 2010.03.15.0830                   |
		// |==============================================================|
		// | La barre est modifiée pour indiquer l'état d'avancement du   |
		// | téléchargement.                                              |
		// \==============================================================/
		private void Download_ProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
		{
			// The bar was hidden during the check, so the first progress event shows it again.
			this.pbar_Download.Visible = true;
			this.pbar_Download.Value = e.ProgressPercentage;
		}

		// /==============================================================\
		// | Download_Completed - 2010.01.13.1600                         |
		// |==============================================================|
		// | Fin du téléchargement : le lien d'installation est affiché,  |
		// | sauf si le téléchargement a échoué.                          |
		// \==============================================================/
		private void Download_Completed(System.Object sender, System.ComponentModel.AsyncCompletedEventArgs e)
		{
			// On a failed download the link stays hidden and only the error message is shown.
			if (e.Error != null)
			{
				MessageBox.Show(e.Error.Message, Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			this.pbar_Download.Value = 100;
			this.lnk_Check.Visible = true;
		}
		private void lnk_Install_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			string s = "";
			// The argument string has the form name=<app>&exe=<app>.exe&target=<application
			// folder> and is passed with sTarget as the program to run. The application exits
			// right after the launch.
			s = "name=" + Globals.My.App.Name + "&exe=" + Globals.My.App.Name + ".exe&target=" + Globals.My.App.Path("");
			Globals.My.App.RunCommand(this.sTarget, s, "", System.Diagnostics.ProcessWindowStyle.Normal, true, true);
			Application.Exit();
		}
		private void btn_Cancel_Click(System.Object sender, System.EventArgs e)
		{
			// A caller of ShowDialog sees Cancel as the result.
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}
		#endregion
		#region " Windows Form Designer generated code "

		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if ((components != null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.ProgressBar pbar_Download;
		private System.Windows.Forms.LinkLabel lnk_Check;
		private Telmetec.xControls.xPanel xpa_Check;

		//NOTE: Wie nachfolgend beschrieben wird die Prozedur für Windows Form-Designer benötigt
		//Sie kann mit dem Windows Form-Designer verändert werden.  
		//Verwenden Sie nicht den Code-Bearbeitungsassistent zum Verändern.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Update));
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.xpa_Check = new Telmetec.xControls.xPanel();
			this.lnk_Check = new System.Windows.Forms.LinkLabel();
			this.pbar_Download = new System.Windows.Forms.ProgressBar();
			this.xpa_Check.SuspendLayout();
			this.SuspendLayout();
			//
			//btn_Cancel
			//
			this.btn_Cancel.BackColor = System.Drawing.SystemColors.Control;
			this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btn_Cancel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btn_Cancel.Location = new System.Drawing.Point(324, 144);
			this.btn_Cancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(133, 34);
			this.btn_Cancel.TabIndex = 12;
			this.btn_Cancel.Text = "Annuler";
			this.btn_Cancel.UseVisualStyleBackColor = false;
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			//
			//xpa_Check
			//
			this.xpa_Check._BackColor = System.Drawing.Color.Empty;
			this.xpa_Check._BackColorGradient = System.Drawing.Color.Empty;
			this.xpa_Check._BorderColor = System.Drawing.Color.Black;
			this.xpa_Check._BorderWidth = 1;
			this.xpa_Check._GradientAdjustIndexDark = 0.5f;
			this.xpa_Check._GradientAdjustIndexLight = 0.5f;
			this.xpa_Check._Image = null;
			this.xpa_Check._ImageTooltip = null;
			this.xpa_Check.BackColor = System.Drawing.Color.Transparent;
			this.xpa_Check.Controls.Add(this.lnk_Check);
			this.xpa_Check.Controls.Add(this.pbar_Download);
			this.xpa_Check.Location = new System.Drawing.Point(10, 10);
			this.xpa_Check.Name = "xpa_Check";
			this.xpa_Check.Size = new System.Drawing.Size(447, 117);
			this.xpa_Check.TabIndex = 15;
			//
			//lnk_Check
			//
			this.lnk_Check.AutoSize = true;
			this.lnk_Check.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lnk_Check.Location = new System.Drawing.Point(114, 66);
			this.lnk_Check.Name = "lnk_Check";
			this.lnk_Check.Size = new System.Drawing.Size(187, 20);
			this.lnk_Check.TabIndex = 14;
			this.lnk_Check.TabStop = true;
			this.lnk_Check.Text = "Vérifier les mises à jour";
			this.lnk_Check.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_Install_LinkClicked);
			//
			//pbar_Download
			//
			this.pbar_Download.ForeColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.pbar_Download.Location = new System.Drawing.Point(48, 21);
			this.pbar_Download.Name = "pbar_Download";
			this.pbar_Download.Size = new System.Drawing.Size(348, 27);
			this.pbar_Download.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.pbar_Download.TabIndex = 13;
			//
			//frm_Update
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(468, 190);
			this.ControlBox = false;
			this.Controls.Add(this.xpa_Check);
			this.Controls.Add(this.btn_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "frm_Update";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Vérification des mises à jour";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.frm_Update_Load);
			this.xpa_Check.ResumeLayout(false);
			this.xpa_Check.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
