/*
 * Drives the running Wup program through its forms as a user would, and checks what it shows,
 * stores and writes to disk. Tests read and set controls by field name through Ui, on the
 * program's UI thread; the Filter, Select, Text and SetText helpers wrap those calls. All tests
 * share the one started program and its Globals.My state. A test that closes the database or
 * switches a flag therefore sets it back in a finally block. Clicks that end in a message or a
 * modal box are posted, and the box's text is then read with Ui.Answer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Telmetec.OLEDB;
using Xunit;

namespace Wup.Tests
{
    /// <summary>
    /// What the program Wup does for its user, on the program started by ProgramFixture.
    /// </summary>
    [Collection("Program")]
    public class ProgramTests
    {
        /// <summary>
        /// The fixture that started the program; its Main is the program's main window, titled "Wup
        /// 2015".
        /// </summary>
        readonly ProgramFixture oProgram;

        public ProgramTests(ProgramFixture program)
        {
            oProgram = program;
        }

        /// <summary>
        /// Both forms come from Globals.My, so the tests act on the forms the running program
        /// shows.
        /// </summary>
        static frm_Patients_Liste Liste { get { return Globals.My.frmPatientsListe; } }
        static frm_Patients_Détails Détails { get { return Globals.My.frmPatientsDétails; } }

        /// <summary>The rows of the patient list as they read.</summary>
        static List<string> Rows()
        {
            return Ui.Run(() => Ui.Field<ListBox>(Liste, "lst_Patients").Items.Cast<string>().Select(s => s.Split('\u0001')[0].TrimEnd()).ToList());
        }

        /// <summary>
        /// Sets the search field, status and filter text in one UI call, then clicks Ok as a user
        /// would to apply them.
        /// </summary>
        static void Filter(Globals.My.ENUM_Find find, string statut, string text)
        {
            Ui.Run(() =>
            {
                Ui.Field<ComboBox>(Liste, "cbo_Find").SelectedItem = find;
                Ui.Field<ComboBox>(Liste, "cbo_Statut").SelectedItem = statut;
                Ui.Field<TextBox>(Liste, "txt_Filtre").Text = text;
            });
            Ui.Click(Liste, "btn_Filtre_Ok");
        }

        /// <summary>Selects the patient whose row starts with that text.</summary>
        static void Select(string row)
        {
            // Lists every patient first, so the row is found whatever filter an earlier test left
            // behind.
            Filter(Globals.My.ENUM_Find.Nom, "* Tous", "");
            Ui.Run(() =>
            {
                ListBox lst = Ui.Field<ListBox>(Liste, "lst_Patients");
                // FindIndex gives -1 when no row starts with the text, and that leaves the list
                // with nothing selected.
                lst.SelectedIndex = lst.Items.Cast<string>().ToList().FindIndex(s => s.StartsWith(row));
            });
        }

        /// <summary>
        /// These helpers touch controls only inside Ui.Run, since WinForms controls must be used on
        /// the thread that owns them.
        /// </summary>
        static T Control<T>(object form, string name)
        {
            return Ui.Run(() => Ui.Field<T>(form, name));
        }

        static string Text(object form, string name)
        {
            return Ui.Run(() => Ui.Field<Control>(form, name).Text);
        }

        static void SetText(object form, string name, string text)
        {
            Ui.Run(() => { Ui.Field<Control>(form, name).Text = text; });
        }

        /// <summary>
        /// The text the program's error provider holds for that control. The tests read an empty
        /// string as a field that passed its check.
        /// </summary>
        static string Error(object form, string name)
        {
            return Ui.Run(() => Globals.My.Err.Get_Error(Ui.Field<Control>(form, name)));
        }

        static List<string> Documents()
        {
            // File names shown in the selected patient's medical record.
            return Ui.Run(() => Ui.Field<ListBox>(Détails, "lst_DossierMédical").Items.Cast<string>().ToList());
        }

        /// <summary>Selects Martin, Paul, who has the document Bilan.doc, and returns its path.</summary>
        static string Select_Martin_With_Bilan()
        {
            // The empty file is written before the selection, so it is on disk when the details
            // form lists the documents of M001.
            string sBilan = Path.Combine(Docs("M001"), "Bilan.doc");
            Directory.CreateDirectory(Docs("M001"));
            File.WriteAllText(sBilan, "");
            Select("Martin, Paul");
            return sBilan;
        }

        static string Docs(string dossier)
        {
            // Folder of one patient's documents under data/docs, named after the dossier.
            return Path.Combine(Files.Root, "data/docs", dossier);
        }

        [Fact]
        public void Start_writes_settings_makes_folders_opens_database_and_lists_patients()
        {
            // The ini is read from disk after start, so these lines show what the program wrote.
            string sIni = File.ReadAllText(Path.Combine(Files.Root, "Wup 2015.ini"));
            // The bad value was repaired, the missing keys were written.
            foreach (string sLine in new[] { "[Form]", "iBorderHeight=4", "iBorderWidth=4", "iTabWidth=150", "iTabHeight=30", "iListWidth=400", "[Settings]", "FileSystemWatcher=0" })
                Assert.Contains(sLine, sIni.Split('\n').Select(s => s.Trim()));
            // Every data folder the program needs exists after start.
            foreach (string sFolder in new[] { "data", "data/db", "data/docs", "data/modèles", "data/pdf" })
                Assert.True(Directory.Exists(Path.Combine(Files.Root, sFolder)), sFolder);

            Ui.Run(() =>
            {
                // Checked in one UI call: the open database, the title and the layout taken from
                // the settings. The list is 400 wide, as iListWidth says. The details form starts
                // where the list ends. The main window is as wide as both forms plus the border
                // width and 4 more.
                Assert.True(Globals.My.myOleDB.IsOpenDB);
                Assert.Equal("Wup 2015", oProgram.Main.Text);
                Assert.Equal(400, Liste.Width);
                Assert.Equal(Liste.Width, Détails.Left);
                Assert.Equal(Liste.Width + Détails.Width + oProgram.Main._BorderWidth + 4, oProgram.Main.Width);
                Assert.Same(oProgram.Main, Liste.MdiParent);
            });
            // Only active patients, searched by name, so rows read name, arrow, dossier.
            Filter(Globals.My.ENUM_Find.Nom, "Actif", "");
            Assert.Contains("Martin, Paul   >   M001", Rows());
            // The list's title carries the count of shown rows; three rows give "Patients (3)".
            Assert.Equal("Patients (" + Rows().Count + ")", Ui.Run(() => Liste.Text));
        }

        [Fact]
        public void Second_copy_says_it_is_open_and_closes()
        {
            // A program that only starts the exe, as timeout or xvfb-run do, is no copy.
            using (Process oWrapper = Process.Start(new ProcessStartInfo("sh", "-c \"sleep 30\" \"Wup 2015.exe\"") { UseShellExecute = false }))
            {
                // sh runs sleep with "Wup 2015.exe" as its $0. A process naming the exe then
                // exists while no copy of the program runs, and IsAlreadyStarted must still answer
                // false.
                Assert.False(Ui.Run(() => Globals.My.App.IsAlreadyStarted()));
                oWrapper.Kill();
            }

            // A real first copy, started under mono from the program's folder, for the copy in the
            // domain below to detect.
            Process oFirst = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Files.Root, "Wup 2015.exe") + "\"") { UseShellExecute = false });
            // The copy runs in a domain of its own, as in a process of its own: its shared state
            // and its windows are its own.
            AppDomain oCopy = AppDomain.CreateDomain("copy", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // DoCallBack runs the static Second_Copy inside the new domain. Its results come
                // back through the domain's data slots, because the two domains hold separate
                // objects.
                oCopy.DoCallBack(Second_Copy);
                Assert.Equal("Wup 2015 est déjà ouvert.", oCopy.GetData("message"));
                Assert.True((bool)oCopy.GetData("closed"));
                // The copy stops at the message: no settings, database or update check of its own.
                Assert.False((bool)oCopy.GetData("set up"));
            }
            finally
            {
                // The first copy is killed in every case, so no process outlives the test.
                oFirst.Kill();
            }
        }

        static void Second_Copy()
        {
            // frm_Main runs on its own STA thread, as WinForms needs, which leaves this thread
            // free to read the message.
            Thread oThread = new Thread(() => Application.Run(new frm_Main()));
            oThread.SetApartmentState(ApartmentState.STA);
            oThread.Start();
            // The shown message's text, as Ui.Answer gives it, stored for the test to compare.
            AppDomain.CurrentDomain.SetData("message", Ui.Answer());
            // Join returns false if the form's thread still runs after 20 seconds, so "closed" is
            // true only if the copy ended on its own.
            AppDomain.CurrentDomain.SetData("closed", oThread.Join(20000));
            // Ini is still null in this domain when the copy stops before reading any settings.
            AppDomain.CurrentDomain.SetData("set up", Globals.My.Ini != null);
        }

        [Fact]
        public void List_is_searched_by_field_and_status_and_filter_is_applied_and_cleared()
        {
            // Searched by dossier over every status, so rows start with the dossier.
            Filter(Globals.My.ENUM_Find.Dossier, "* Tous", "");
            List<string> aRows = Rows();
            Assert.Contains("M001   >   Martin, Paul", aRows);
            // Rows are in dossier order here: B003 comes before D002.
            Assert.True(aRows.IndexOf("B003   >   Bernard, Luc") < aRows.IndexOf("D002   >   Durand, Anne"));

            // Name text "Mar" among active patients leaves only Martin, and the title counts one.
            Filter(Globals.My.ENUM_Find.Nom, "Actif", "Mar");
            Assert.Equal(new[] { "Martin, Paul   >   M001" }, Rows());
            Assert.Equal("Patients (1)", Ui.Run(() => Liste.Text));

            // Escape clears the filter.
            Ui.Run(() => Ui.Call(Liste, "txt_Filtre_KeyDown", null, new KeyEventArgs(Keys.Escape)));
            // Escape empties the filter box.
            Assert.Equal("", Text(Liste, "txt_Filtre"));
            Assert.Contains("Martin, Paul   >   M001", Rows());
            // Durand, listed under Décédé below, is still left out, so Escape keeps the chosen
            // status.
            Assert.DoesNotContain("Durand, Anne   >   D002", Rows());

            // Enter applies it.
            Ui.Run(() => Ui.Field<ComboBox>(Liste, "cbo_Statut").SelectedItem = "Décédé");
            SetText(Liste, "txt_Filtre", "Dur");
            Ui.Run(() => Ui.Call(Liste, "txt_Filtre_KeyDown", null, new KeyEventArgs(Keys.Return)));
            Assert.Equal(new[] { "Durand, Anne   >   D002" }, Rows());

            // An empty filter with V runs no query: the list stays as it was.
            SetText(Liste, "txt_Filtre", "");
            Ui.Click(Liste, "btn_Filtre_Ok");
            Assert.Equal(new[] { "Durand, Anne   >   D002" }, Rows());
        }

        [Fact]
        public void Selecting_a_patient_fills_the_details()
        {
            Select_Martin_With_Bilan();

            DateTime dtBirth = new DateTime(1980, 3, 15);
            // Age in whole years is the year difference, less one while this year's birthday is
            // still ahead. On 14-03-2025 that is 45 - 1 = 44; from 15-03-2025 it is 45.
            int iAge = DateTime.Today.Year - 1980 - (DateTime.Today < dtBirth.AddYears(DateTime.Today.Year - 1980) ? 1 : 0);
            Assert.Equal("Martin", Text(Détails, "txt_Nom"));
            Assert.Equal("Paul", Text(Détails, "txt_Prénom"));
            Assert.Equal("M001", Text(Détails, "txt_Dossier"));
            // The stored birth date is shown as DD-MM-YYYY.
            Assert.Equal("15-03-1980", Text(Détails, "txt_DateNaissance"));
            Assert.Equal("(" + iAge + " ans)", Text(Détails, "lbl_Age"));
            // SelectedItem holds the enum value itself, not its text.
            Assert.Equal(cls_OLEDB.ENUM_Statut.Actif, Ui.Run(() => Ui.Field<ComboBox>(Détails, "cbo_Statut").SelectedItem));
            Assert.Contains("Bilan.doc", Documents());
            // Modifier is enabled once a patient is selected.
            Assert.True(Ui.Run(() => Ui.Field<ToolStripMenuItem>(Détails, "mnu_Main_Modifier").Enabled));
        }

        [Fact]
        public void New_patient_is_checked_field_by_field_then_stored_and_selected()
        {
            // Nouveau empties the form. Each Sauver then flags the next empty required field
            // (name, then first name, dossier and status), so each step fills one field and checks
            // the next.
            Ui.Click(Détails, "mnu_Main_Nouveau");
            Ui.Click(Détails, "mnu_Edit_Sauver");
            Assert.NotEqual("", Error(Détails, "txt_Nom"));
            Assert.Equal("", Error(Détails, "txt_Prénom"));

            SetText(Détails, "txt_Nom", "Nouveau");
            Ui.Click(Détails, "mnu_Edit_Sauver");
            Assert.Equal("", Error(Détails, "txt_Nom"));
            Assert.NotEqual("", Error(Détails, "txt_Prénom"));

            SetText(Détails, "txt_Prénom", "Patient");
            Ui.Click(Détails, "mnu_Edit_Sauver");
            Assert.NotEqual("", Error(Détails, "txt_Dossier"));

            SetText(Détails, "txt_Dossier", "N005");
            Ui.Click(Détails, "mnu_Edit_Sauver");
            Assert.NotEqual("", Error(Détails, "cbo_Statut"));

            Ui.Run(() => Ui.Field<ComboBox>(Détails, "cbo_Statut").SelectedItem = cls_OLEDB.ENUM_Statut.Actif);
            // A year alone is refused with a message box rather than a field flag.
            SetText(Détails, "txt_DateNaissance", "1990");
            // Posted, not run, so the call returns while the message is still open and Ui.Answer
            // can read it.
            Ui.Post(() => Ui.Field<ToolStripMenuItem>(Détails, "mnu_Edit_Sauver").PerformClick());
            Assert.Equal("La date de naissance n'est pas valide", Ui.Answer());

            SetText(Détails, "txt_DateNaissance", "01-02-1990");
            Ui.Click(Détails, "mnu_Edit_Sauver");
            // The save leaves the new patient's key in Globals.My, and it is used to read the
            // stored record back.
            string sKey = Ui.Run(() => Globals.My.sCurrentKey);
            cls_OLEDB.StrucT_Patient oStored = Ui.Run(() => { cls_OLEDB.StrucT_Patient p; Globals.My.myOleDB.Patient_GetRecord_by_Key(out p, sKey); return p; });
            Assert.Equal("Nouveau", oStored._Nom);
            // Entered as DD-MM-YYYY, stored as YYYYMMDD: "01-02-1990" becomes "19900201".
            Assert.Equal("19900201", oStored._DateNaissance);
            // After the save, the new patient is the row selected in the list.
            Assert.Equal("Nouveau, Patient   >   N005", Ui.Run(() => ((string)Ui.Field<ListBox>(Liste, "lst_Patients").SelectedItem).Split('\u0001')[0].TrimEnd()));
            // After the save, the details are read-only again.
            Assert.True(Ui.Run(() => Ui.Field<TextBox>(Détails, "txt_Nom").ReadOnly));
        }

        [Fact]
        public void Modify_saves_the_change_and_cancel_restores_the_stored_values()
        {
            Select("Lambert, Marc");
            string sKey = Ui.Run(() => Globals.My.sCurrentKey);
            Ui.Click(Détails, "mnu_Main_Modifier");
            // Modifier makes the fields editable.
            Assert.False(Ui.Run(() => Ui.Field<TextBox>(Détails, "txt_Prénom").ReadOnly));
            SetText(Détails, "txt_Prénom", "Pierre");
            Ui.Click(Détails, "mnu_Edit_Sauver");
            // The record, read again by key, carries the change, and the list row shows it.
            Assert.Equal("Pierre", Ui.Run(() => { cls_OLEDB.StrucT_Patient p; Globals.My.myOleDB.Patient_GetRecord_by_Key(out p, sKey); return p._Prénom; }));
            Assert.Contains("Lambert, Pierre   >   L004", Rows());

            Ui.Click(Détails, "mnu_Main_Modifier");
            SetText(Détails, "txt_Prénom", "Jacques");
            // Annuler drops the unsaved "Jacques" and shows the stored "Pierre" again, read-only.
            Ui.Click(Détails, "mnu_Edit_Annuler");
            Assert.Equal("Pierre", Text(Détails, "txt_Prénom"));
            Assert.True(Ui.Run(() => Ui.Field<TextBox>(Détails, "txt_Prénom").ReadOnly));
        }

        [Fact]
        public void Printed_list_holds_the_listed_patients_and_is_opened()
        {
            // All patients are listed first, since the print holds what the list shows.
            Filter(Globals.My.ENUM_Find.Nom, "* Tous", "");
            // Files records the outside commands the program runs; only the ones after this mark
            // are checked.
            int iCalls = Files.CallCount();
            string sPdf = Path.Combine(Files.Root, "data/pdf/Wup.pdf");
            // Any old PDF is removed, so the text read below can only come from this print.
            File.Delete(sPdf);
            Ui.Click(Liste, "mnu_PatientsListe_Print_ListePatients");

            string sText = Pdf_Text(sPdf);
            Assert.Contains("Martin, Paul", sText);
            Assert.Contains("Durand, Anne", sText);
            // Deceased patients carry "(décédé)", while active ones print no status.
            Assert.Contains("(décédé)", sText);
            Assert.DoesNotContain("(actif)", sText);
            Assert.Contains("xdg-open " + sPdf, Files.CallsSince(iCalls));

            // A PDF that cannot be saved is said, and nothing is opened.
            File.Delete(sPdf);
            // A folder in the PDF's place makes writing the file fail.
            Directory.CreateDirectory(sPdf);
            try
            {
                iCalls = Files.CallCount();
                Ui.Post(() => Ui.Field<ToolStripMenuItem>(Liste, "mnu_PatientsListe_Print_ListePatients").PerformClick());
                Assert.NotEqual("", Ui.Answer());
                Assert.Empty(Files.CallsSince(iCalls));
            }
            finally
            {
                // Removed, so later prints can write the file again.
                Directory.Delete(sPdf);
            }
        }

        /// <summary>The words that the pages of the PDF show, one space between them.</summary>
        static string Pdf_Text(string file)
        {
            // Code page 28591 (Latin-1) maps each byte to one char and back, so binary stream data
            // survives the regex and the return to bytes.
            string sPdf = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(file));
            StringBuilder oText = new StringBuilder();
            // Each stream's body up to endstream; Singleline lets . match the line breaks inside
            // binary data.
            foreach (Match oStream in Regex.Matches(sPdf, @"stream\r?\n(.*?)endstream", RegexOptions.Singleline))
            {
                // A stream that is not deflate data throws InvalidDataException, and its text is
                // skipped.
                try
                {
                    byte[] aData = Encoding.GetEncoding(28591).GetBytes(oStream.Groups[1].Value);
                    // Skips the 2-byte zlib header that starts a Flate stream, which DeflateStream
                    // does not read. Reading stops at the end of the deflate data, before the
                    // trailing checksum.
                    using (DeflateStream oInflate = new DeflateStream(new MemoryStream(aData, 2, aData.Length - 2), CompressionMode.Decompress))
                    using (StreamReader oReader = new StreamReader(oInflate, Encoding.GetEncoding(28591)))
                    {
                        // Each string shown with the Tj operator becomes one word, with escaped
                        // parentheses turned back into plain ones.
                        foreach (Match oWord in Regex.Matches(oReader.ReadToEnd(), @"\((.*?)\) Tj"))
                            oText.Append(oWord.Groups[1].Value.Replace("\\(", "(").Replace("\\)", ")")).Append(' ');
                    }
                }
                catch (InvalidDataException)
                {
                }
            }
            return oText.ToString();
        }

        [Fact]
        public void Documents_are_listed_reloaded_and_followed_on_disk()
        {
            // Of these four files only a.doc is listed; the "~" and "_" files and the .txt are
            // left out.
            string sFolder = Docs("B003");
            Directory.CreateDirectory(sFolder);
            foreach (string sFile in new[] { "a.doc", "~lock.doc", "_old.doc", "b.txt" })
                File.WriteAllText(Path.Combine(sFolder, sFile), "");
            Select("Bernard, Luc");
            Assert.Equal(new[] { "a.doc" }, Documents());

            File.WriteAllText(Path.Combine(sFolder, "c.doc"), "");
            // With the watcher off, c.doc is still missing after a second and shows only once the
            // list is reloaded.
            Thread.Sleep(1000);
            Assert.Equal(new[] { "a.doc" }, Documents());
            Ui.Click(Détails, "mnu_DossierMédical_Recharger");
            Assert.Equal(new[] { "a.doc", "c.doc" }, Documents());

            try
            {
                // With the watcher flag on, the folder is followed after the reload, so a file
                // written afterwards appears by itself.
                Ui.Run(() => Globals.My.bFileSystemWatcher = true);
                Ui.Click(Détails, "mnu_DossierMédical_Recharger");
                File.WriteAllText(Path.Combine(sFolder, "d.doc"), "");
                Ui.WaitFor(() => Ui.Field<ListBox>(Détails, "lst_DossierMédical").Items.Contains("d.doc"));
            }
            finally
            {
                // The flag is turned off and the list reloaded, so later tests find the program as
                // the ini set it.
                Ui.Run(() => Globals.My.bFileSystemWatcher = false);
                Ui.Click(Détails, "mnu_DossierMédical_Recharger");
            }
        }

        [Fact]
        public void New_document_is_copied_from_a_template_and_opened()
        {
            Select("Durand, Anne");
            int iCalls = Files.CallCount();
            // Posted, since the dialog is modal and the click returns only when it closes.
            Ui.Post(() => Ui.Field<ToolStripMenuItem>(Détails, "mnu_DossierMédical_Créer").PerformClick());
            Form oDialog = Ui.Window("frm_NewDoc");
            // The dialog starts on the current date, with a four-digit year.
            Assert.Equal(DateTime.Now.Year.ToString("0000"), Text(oDialog, "txt_DateYYYY"));
            // Templates are listed as Lettre.doc then Rapport.dot.
            Assert.Equal(new object[] { "Lettre.doc", "Rapport.dot" }, Ui.Run(() => Ui.Field<ComboBox>(oDialog, "cbo_Modèle").Items.Cast<object>().ToArray()));

            // No template chosen: flagged, the dialog stays.
            Ui.Click(oDialog, "mnu_Main_Ok");
            // Ok with no template flags the template box and leaves the dialog open.
            Assert.NotEqual("", Error(oDialog, "cbo_Modèle"));

            // The document's name comes from the dialog's date and time fields, read before Ok.
            // Fields 2024, 03, 07, 14, 25, 30 give "2024-03-07 142530".
            string sName = Ui.Run(() => Ui.Field<Control>(oDialog, "txt_DateYYYY").Text + "-" + Ui.Field<Control>(oDialog, "txt_DateMM").Text + "-" + Ui.Field<Control>(oDialog, "txt_DateDD").Text + " "
                + Ui.Field<Control>(oDialog, "txt_TimeHH").Text + Ui.Field<Control>(oDialog, "txt_TimeMM").Text + Ui.Field<Control>(oDialog, "txt_TimeSS").Text);
            Ui.Run(() => Ui.Field<ComboBox>(oDialog, "cbo_Modèle").SelectedItem = "Lettre.doc");
            SetText(oDialog, "txt_Commentaire", "suivi");
            Ui.Click(oDialog, "mnu_Main_Ok");

            // The comment follows " - " and the template's extension is kept, giving "... -
            // suivi.doc".
            string sDocument = Path.Combine(Docs("D002"), sName + " - suivi.doc");
            // Copy and open may finish after the click returns, so both are waited for.
            Ui.WaitFor(() => File.Exists(sDocument) && Files.CallsSince(iCalls).Contains("xdg-open " + sDocument));
            // Its content is the text the Lettre.doc template holds in the test data.
            Assert.Equal("lettre", File.ReadAllText(sDocument));
        }

        [Fact]
        public void Editer_opens_the_selected_document()
        {
            string sBilan = Select_Martin_With_Bilan();
            int iCalls = Files.CallCount();
            Ui.Click(Détails, "mnu_DossierMédical_Editer");
            // Editer hands the selected file to xdg-open.
            Ui.WaitFor(() => Files.CallsSince(iCalls).Contains("xdg-open " + sBilan));
        }

        [Fact]
        public void Explorer_shows_the_selected_document_or_the_folder()
        {
            string sBilan = Select_Martin_With_Bilan();
            int iCalls = Files.CallCount();
            Ui.Click(Détails, "mnu_DossierMédical_Explorer");
            // With a document selected, explorer.exe is called with /select and the file's path.
            Ui.WaitFor(() => Files.CallsSince(iCalls).Contains("explorer.exe /select, " + sBilan));

            iCalls = Files.CallCount();
            // With no selection, the patient's folder is shown instead.
            Ui.Run(() => Ui.Field<ListBox>(Détails, "lst_DossierMédical").SelectedIndex = -1);
            Ui.Click(Détails, "mnu_DossierMédical_Explorer");
            Ui.WaitFor(() => Files.CallsSince(iCalls).Contains("explorer.exe " + Docs("M001")));
        }

        [Fact]
        public void Systeme_replaces_the_patient_panels_and_Patients_brings_them_back()
        {
            // Système hides both patient forms and shows Modèles and Système inside the main
            // window, Système placed right of Modèles.
            Ui.Click(oProgram.Main, "mnu_Main_Système");
            Ui.Run(() =>
            {
                Assert.True(Globals.My.frmModèles.Visible && Globals.My.frmSystème.Visible);
                Assert.False(Liste.Visible || Détails.Visible);
                Assert.Same(oProgram.Main, Globals.My.frmSystème.MdiParent);
                Assert.Equal(Globals.My.frmModèles.Width, Globals.My.frmSystème.Left);
            });
            Ui.Click(oProgram.Main, "mnu_Main_Patients");
            Ui.Run(() =>
            {
                Assert.False(Globals.My.frmModèles.Visible || Globals.My.frmSystème.Visible);
                Assert.True(Liste.Visible && Détails.Visible);
            });
        }

        [Fact]
        public void Newer_program_on_the_server_shows_the_update_notice()
        {
            // The notice appears only once the program's check against the server ends, so it is
            // waited for.
            Ui.WaitFor(() => Ui.Field<ToolStripMenuItem>(oProgram.Main, "mnu_Main_Update").Visible);
            Ui.Post(() => Ui.Field<ToolStripMenuItem>(oProgram.Main, "mnu_Main_Update").PerformClick());
            Assert.Equal("Une mise à jour est disponible.", Ui.Answer());
            // Clicking the notice shows the message and then hides the menu item.
            Ui.WaitFor(() => !Ui.Field<ToolStripMenuItem>(oProgram.Main, "mnu_Main_Update").Visible);
        }

        [Fact]
        public void Closing_the_window_closes_the_database()
        {
            try
            {
                // The closing handler is called directly with a user-close reason, so its work
                // runs while the window stays open.
                Ui.Run(() => Ui.Call(oProgram.Main, "frm_Main_FormClosing", oProgram.Main, new FormClosingEventArgs(CloseReason.UserClosing, false)));
                Assert.False(Ui.Run(() => Globals.My.myOleDB.IsOpenDB));
            }
            finally
            {
                // Reopened, so the other tests of the shared program find the database open.
                Ui.Run(() => Globals.My.DB_Open_File());
            }
        }

        [Fact]
        public void Database_with_a_password_asks_for_it_again_until_right_or_cancelled()
        {
            // A database of its own in a temp folder, so the password never touches the program's
            // file.
            string sFile = Path.Combine(Files.Temp, "password", cls_OLEDB.cDB_Name);
            Files.NewDatabase(sFile);
            cls_OLEDB oDB = new cls_OLEDB();
            // Sets the password from none to "secret".
            Assert.True(Ui.Run(() => oDB.PasswordDB(sFile, "", "secret")));
            // Hooked before opening, so every showing of the box is counted.
            Count_Password_Boxes();

            bool? bOpen = null;
            // Posted, since OpenDB waits on the input box; bOpen gets a value only once OpenDB
            // returns.
            Ui.Post(() => bOpen = oDB.OpenDB(Path.GetDirectoryName(sFile), cls_OLEDB.cDB_Name, ""));
            // A wrong password brings the box back; the right one opens the database.
            Answer_Password("wrong", true);
            Answer_Password("secret", true);
            Ui.WaitFor(() => bOpen.HasValue);
            Assert.True(bOpen.Value);
            Ui.Run(() => oDB.CloseDB());

            bOpen = null;
            Ui.Post(() => bOpen = oDB.OpenDB(Path.GetDirectoryName(sFile), cls_OLEDB.cDB_Name, ""));
            // Cancel ends the asking. OpenDB returns false, the database stays closed and a search
            // fails.
            Answer_Password("", false);
            Ui.WaitFor(() => bOpen.HasValue);
            Assert.False(bOpen.Value);
            IList<cls_OLEDB.StrucT_Patient> lPatients;
            Assert.False(Ui.Run(() => oDB.Patient_GetRecords_by_Text(out lPatients, 0, -1, "")));
        }

        /// <summary>
        /// The input box is a static class, so its form and controls are read as static fields of
        /// this type.
        /// </summary>
        static Type tInputBox = typeof(Telmetec.InputBox.cls_InputBox);
        /// <summary>
        /// Showings of the box counted so far; iAnswered below counts the showings already
        /// answered, one per Answer_Password call.
        /// </summary>
        static int iPasswordBoxes;
        static int iAnswered;

        /// <summary>Counts the showings of the input box.</summary>
        static void Count_Password_Boxes()
        {
            Form oBox = Ui.Run(() => Ui.Field<Form>(tInputBox, "frm_Input"));
            // Counts only when the form becomes visible, so a box hidden and shown again counts
            // twice.
            Ui.Run(() => oBox.VisibleChanged += (s, e) => { if (oBox.Visible) iPasswordBoxes++; });
        }

        /// <summary>Answers the next showing of the password box.</summary>
        static void Answer_Password(string password, bool ok)
        {
            // Waits for a showing not yet answered, so no showing is answered twice and no answer
            // goes to a box that is closing.
            Ui.WaitFor(() => iPasswordBoxes > iAnswered && Ui.Field<Form>(tInputBox, "frm_Input").Visible);
            iAnswered++;
            Ui.Run(() =>
            {
                Ui.Field<TextBox>(tInputBox, "txt_Input").Text = password;
                Ui.Field<Button>(tInputBox, ok ? "btn_Ok" : "btn_Cancel").PerformClick();
            });
        }
    }
}
