using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Telmetec.App
{
    /// <summary>
    /// The running program: its name, its folders under the exe's folder, the wait box, the
    /// check for a second copy, screen placement, the mouse cursor and the start of other programs.
    /// </summary>
    public class cls_APP
    {
        string _my_Name;
        string _my_Root;
        FileInfo _my_FileInfoExe;
        Dictionary<string, string> _my_Paths = new Dictionary<string, string>();

        /// <summary>
        /// An empty root means the folder of the program's exe. The owner is not used here.
        /// </summary>
        public cls_APP(string this_Name, Form this_Owner, string this_Root, bool this_MouseBuzy)
        {
            _my_Name = this_Name;
            _my_FileInfoExe = new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            _my_Root = string.IsNullOrEmpty(this_Root) ? _my_FileInfoExe.DirectoryName : this_Root;

            if (this_MouseBuzy)
            {
                MouseBuzy();
            }
        }

        public string Name { get { return _my_Name; } }
        public FileInfo FileInfoExe { get { return _my_FileInfoExe; } }

        /// <summary>
        /// Registers a folder under the root. Backslashes of the relative path stand for
        /// sub-folders on every system.
        /// </summary>
        public string AddPath(string this_Key, string this_RelativePath, bool this_Create)
        {
            string sPath = System.IO.Path.Combine(_my_Root, this_RelativePath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            _my_Paths[this_Key] = sPath;
            if (this_Create && !Directory.Exists(sPath))
            {
                Directory.CreateDirectory(sPath);
            }
            return sPath;
        }

        /// <summary>
        /// The folder registered under the key; "" is the root.
        /// </summary>
        public string Path(string this_Key)
        {
            if (string.IsNullOrEmpty(this_Key))
            {
                return _my_Root;
            }
            return _my_Paths[this_Key];
        }

        /// <summary>
        /// Shows the wait box for the given seconds: OK when the count ends, Cancel when the user
        /// closes it.
        /// </summary>
        public DialogResult StartWait(Form this_Owner, int this_Seconds, bool this_Close)
        {
            Telmetec.WaitBox.cls_WaitBox oWait = new Telmetec.WaitBox.cls_WaitBox(this_Owner.Font, _my_Name, this_Seconds, this_Owner, this_Close);
            return oWait.DialogResult;
        }

        /// <summary>
        /// True when another process runs under the same program name.
        /// </summary>
        public bool IsAlreadyStarted()
        {
            return Other_Process() != null;
        }

        /// <summary>
        /// Brings the window of the other copy of the program to the front.
        /// </summary>
        public void DisplayApp()
        {
            Process oOther = Other_Process();
            if (oOther == null)
            {
                return;
            }
            try
            {
                Microsoft.VisualBasic.Interaction.AppActivate(oOther.Id);
            }
            catch (Exception)
            {
                // Pas de fenêtre à activer pour ce processus.
            }
        }

        private Process Other_Process()
        {
            Process oMe = Process.GetCurrentProcess();
            foreach (Process oProcess in Process.GetProcesses())
            {
                if (oProcess.Id != oMe.Id && (oProcess.ProcessName == oMe.ProcessName || Runs_Exe(oProcess.Id)))
                {
                    return oProcess;
                }
            }
            return null;
        }

        /// <summary>
        /// Under Mono another program shows as "mono-sgen": the exe it runs is the runtime's first
        /// argument that is no option. A program that only starts it (timeout, xvfb-run) is not it.
        /// </summary>
        private bool Runs_Exe(int this_Id)
        {
            try
            {
                string[] aArgs = File.ReadAllText("/proc/" + this_Id + "/cmdline").Split('\0');
                int iExe = Array.FindIndex(aArgs, 1, s => !s.StartsWith("-"));
                return System.IO.Path.GetFileName(aArgs[0]).StartsWith("mono") && iExe > 0
                    && string.Compare(System.IO.Path.GetFileName(aArgs[iExe]), _my_FileInfoExe.Name, true) == 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Places the form on the screen of that index (the primary screen when there is no such
        /// screen): centred, or at the given offsets of its working area.
        /// </summary>
        public void UseScreen(Form this_Form, int this_Screen, bool this_UseOffsets, int this_Left, int this_Top)
        {
            Screen oScreen = Screen.PrimaryScreen;
            if (this_Screen >= 0 && this_Screen < Screen.AllScreens.Length)
            {
                oScreen = Screen.AllScreens[this_Screen];
            }

            System.Drawing.Rectangle oArea = oScreen.WorkingArea;
            this_Form.StartPosition = FormStartPosition.Manual;
            if (this_UseOffsets)
            {
                this_Form.Location = new System.Drawing.Point(oArea.Left + this_Left, oArea.Top + this_Top);
            }
            else
            {
                this_Form.Location = new System.Drawing.Point(oArea.Left + (oArea.Width - this_Form.Width) / 2, oArea.Top + (oArea.Height - this_Form.Height) / 2);
            }
        }

        /// <summary>
        /// Wait cursor, on every window of the program when asked.
        /// </summary>
        public void MouseBuzy(bool this_AllForms = false)
        {
            if (this_AllForms)
            {
                Application.UseWaitCursor = true;
            }
            Cursor.Current = Cursors.WaitCursor;
        }

        public void MouseNormal()
        {
            Application.UseWaitCursor = false;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Runs a program, or opens a document or a folder with its default application. Where
        /// there is no Windows shell, documents and folders go through xdg-open.
        /// </summary>
        public bool RunCommand(string this_File, string this_Arguments, string this_Folder, ProcessWindowStyle this_Style, bool this_Shell, bool this_ShowError = false)
        {
            ProcessStartInfo oStart = new ProcessStartInfo(this_File, this_Arguments);
            oStart.WorkingDirectory = this_Folder;
            oStart.WindowStyle = this_Style;
            oStart.UseShellExecute = this_Shell;

            if (this_Shell && Environment.OSVersion.Platform == PlatformID.Unix
                && string.Compare(System.IO.Path.GetExtension(this_File), ".exe", true) != 0)
            {
                oStart.FileName = "xdg-open";
                oStart.Arguments = "\"" + this_File + "\"";
                oStart.UseShellExecute = false;
            }

            try
            {
                Process.Start(oStart);
                return true;
            }
            catch (Exception ex)
            {
                if (this_ShowError)
                {
                    MessageBox.Show(ex.Message, _my_Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return false;
            }
        }
    }
}
