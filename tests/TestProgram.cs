using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Telmetec.OLEDB;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Wup.Tests
{
    /// <summary>
    /// The one UI thread of the tests: every form is made and used there, as in the program.
    /// </summary>
    static class Ui
    {
        static Control oInvoker;

        static Ui()
        {
            // The thread sets a local: a static field of this class would wait for this constructor.
            ManualResetEvent oReady = new ManualResetEvent(false);
            Control oCreated = null;
            Thread oThread = new Thread(() =>
            {
                oCreated = new Control();
                oCreated.CreateControl();
                oReady.Set();
                Application.Run();
            });
            oThread.SetApartmentState(ApartmentState.STA);
            oThread.IsBackground = true;
            oThread.Start();
            oReady.WaitOne();
            oInvoker = oCreated;
        }

        public static void Run(Action a) { oInvoker.Invoke(a); }
        public static T Run<T>(Func<T> f) { return (T)oInvoker.Invoke(f); }
        /// <summary>For a call that shows a modal window: it runs while the test answers.</summary>
        public static void Post(Action a) { oInvoker.BeginInvoke(a); }

        public static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(seconds);
            while (!Run(condition))
            {
                Assert.True(DateTime.Now < dtEnd, "timed out");
                Thread.Sleep(50);
            }
        }

        /// <summary>The open window of that type, once it shows.</summary>
        public static Form Window(string typeName)
        {
            Form oForm = null;
            WaitFor(() => (oForm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible)) != null);
            return oForm;
        }

        /// <summary>The text of the message box that shows, answered with OK.</summary>
        public static string Answer()
        {
            Form oBox = Window("MessageBoxForm");
            // On the thread of the box, which may not be this one.
            return (string)oBox.Invoke((Func<string>)(() =>
            {
                string sText = (string)Field(oBox, "msgbox_text");
                oBox.DialogResult = DialogResult.OK;
                oBox.Close();
                return sText;
            }));
        }

        public static object Field(object o, string name)
        {
            for (Type t = o as Type ?? o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return f.GetValue(f.IsStatic ? null : o);
            }
            throw new MissingFieldException(name);
        }

        public static T Field<T>(object o, string name) { return (T)Field(o, name); }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>Clicks a menu item or a button of the form, on the UI thread.</summary>
        public static void Click(object form, string name)
        {
            Run(() =>
            {
                object o = Field(form, name);
                if (o is ToolStripItem)
                    ((ToolStripItem)o).PerformClick();
                else
                    ((Button)o).PerformClick();
            });
        }
    }

    /// <summary>
    /// Files of the tests: the program's folder (the test output, where "Wup 2015.exe" is), a
    /// database made from the shipped schema, and programs that record how they were called.
    /// </summary>
    static class Files
    {
        public static readonly string Root = Path.GetDirectoryName(typeof(frm_Main).Assembly.Location);
        public static readonly string Repository = Path.GetFullPath(Path.Combine(Root, "../../../.."));
        public static readonly string Temp = Path.Combine(Path.GetTempPath(), "wup-tests-" + Process.GetCurrentProcess().Id);
        public static readonly string Calls = Path.Combine(Temp, "calls.log");

        static Files()
        {
            Directory.CreateDirectory(Temp);
            // xdg-open and explorer.exe write their arguments to the log.
            foreach (string sProgram in new[] { "xdg-open", "explorer.exe" })
            {
                string sFile = Path.Combine(Temp, sProgram);
                File.WriteAllText(sFile, "#!/bin/sh\necho \"" + sProgram + " $*\" >> \"" + Calls + "\"\n");
                Process.Start("chmod", "+x \"" + sFile + "\"").WaitForExit();
            }
            Environment.SetEnvironmentVariable("PATH", Temp + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>A new database file made from the schema that ships with the program.</summary>
        public static void NewDatabase(string file)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.Delete(file);
            using (SqliteConnection oConn = new SqliteConnection("Data Source=" + file))
            {
                oConn.Open();
                new SqliteCommand(File.ReadAllText(Path.Combine(Repository, "src/Wup/Wup 2015.sql")), oConn).ExecuteNonQuery();
            }
        }

        public static string[] CallsSince(int count)
        {
            return File.Exists(Calls) ? File.ReadAllLines(Calls).Skip(count).ToArray() : new string[0];
        }

        public static int CallCount()
        {
            return CallsSince(0).Length;
        }

        public static int FreePort()
        {
            TcpListener oListener = new TcpListener(IPAddress.Loopback, 0);
            oListener.Start();
            int iPort = ((IPEndPoint)oListener.LocalEndpoint).Port;
            oListener.Stop();
            return iPort;
        }

        public static cls_OLEDB.StrucT_Patient Patient(string nom, string prénom, string dossier, cls_OLEDB.ENUM_Statut statut)
        {
            cls_OLEDB.StrucT_Patient oPatient = new cls_OLEDB.StrucT_Patient();
            oPatient._SystemKey = cls_SystemKey.NewKey();
            oPatient._Nom = nom;
            oPatient._Prénom = prénom;
            oPatient._Dossier = dossier;
            oPatient._DateNaissance = "19800315";
            oPatient._Statut = statut;
            return oPatient;
        }
    }

    /// <summary>
    /// The program, started once as a user starts it: fresh data beside the exe, a settings file
    /// with a bad value, four patients, two templates, and an update server with a newer exe.
    /// </summary>
    public class ProgramFixture : IDisposable
    {
        public frm_Main Main;
        public Process UpdateServer;
        public string Updates = Path.Combine(Files.Temp, "updates");

        public ProgramFixture()
        {
            Ui.Run(() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Globals.My).TypeHandle));

            foreach (string sFolder in new[] { "data", "download" })
                if (Directory.Exists(Path.Combine(Files.Root, sFolder)))
                    Directory.Delete(Path.Combine(Files.Root, sFolder), true);
            File.WriteAllText(Path.Combine(Files.Root, "Wup 2015.ini"), "[Form]\niListWidth=abc\n");

            string sDatabase = Path.Combine(Files.Root, "data/db", cls_OLEDB.cDB_Name);
            Files.NewDatabase(sDatabase);
            Ui.Run(() =>
            {
                cls_OLEDB oDB = new cls_OLEDB();
                oDB.OpenDB(Path.GetDirectoryName(sDatabase), cls_OLEDB.cDB_Name);
                oDB.Patient_AddRecord(Files.Patient("Martin", "Paul", "M001", cls_OLEDB.ENUM_Statut.Actif));
                oDB.Patient_AddRecord(Files.Patient("Durand", "Anne", "D002", cls_OLEDB.ENUM_Statut.Décédé));
                oDB.Patient_AddRecord(Files.Patient("Bernard", "Luc", "B003", cls_OLEDB.ENUM_Statut.Supprimé));
                oDB.Patient_AddRecord(Files.Patient("Lambert", "Marc", "L004", cls_OLEDB.ENUM_Statut.Actif));
                oDB.CloseDB();
            });

            string sModèles = Path.Combine(Files.Root, "data/modèles");
            Directory.CreateDirectory(sModèles);
            File.WriteAllText(Path.Combine(sModèles, "Lettre.doc"), "lettre");
            File.WriteAllText(Path.Combine(sModèles, "Rapport.dot"), "rapport");
            File.WriteAllText(Path.Combine(sModèles, "Note.txt"), "note");

            // The server's copy of the program is newer than the program.
            Directory.CreateDirectory(Path.Combine(Updates, "Wup 2015/ftp"));
            Directory.CreateDirectory(Path.Combine(Updates, "_Update/ftp"));
            string sNewExe = Path.Combine(Updates, "Wup 2015/ftp/Wup 2015.exe");
            File.WriteAllText(sNewExe, "new");
            File.SetLastWriteTime(sNewExe, DateTime.Now.AddDays(1));
            File.WriteAllBytes(Path.Combine(Updates, "_Update/ftp/Check Update.exe"), new byte[100000]);
            int iPort = Files.FreePort();
            UpdateServer = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Files.Repository, "stubs/update_server.py") + "\" \"" + Updates + "\" " + iPort) { UseShellExecute = false });
            WaitForPort(iPort);
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", iPort);

            Ui.Run(() =>
            {
                Main = new frm_Main();
                Main.Show();
            });
            Ui.WaitFor(() => Globals.My.frmPatientsListe.Visible && Ui.Field<ListBox>(Globals.My.frmPatientsListe, "lst_Patients").Items.Count > 0);
        }

        static void WaitForPort(int port)
        {
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            Ui.Run(() => Main.Close());
            UpdateServer.Kill();
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }
}
