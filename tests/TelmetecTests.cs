/*
 * Checks the Telmetec library calls that the program makes, one area at a time: date helpers, the
 * error provider, the input and wait boxes, the OLE DB patient store, the update window and the
 * custom controls. Work that touches WinForms runs on the program's UI thread through Ui. Calls
 * that open a modal box are posted, then answered by finding the box's static form. Each database
 * test opens its own file, made by Files.NewDatabase in a temp folder. The update test swaps the
 * default web proxy for a local listener or a closed port, and puts it back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Telmetec.Dates;
using Telmetec.Errors;
using Telmetec.InputBox;
using Telmetec.OLEDB;
using Telmetec.WaitBox;
using Telmetec.xControls;
using Xunit;

namespace Wup.Tests
{
    /// <summary>
    /// The calls that a program makes to the Telmetec library, inside the started
    /// program (Globals.My), and the rules those calls rest on.
    /// </summary>
    [Collection("Program")]
    public class TelmetecTests
    {
        [Fact]
        public void Dates_leap_years_names_day_index_last_day_conversion_and_age()
        {
            // Gregorian rule: 2000 is divisible by 400, so it is a leap year; 1900 is divisible by
            // 100 only, so it is not.
            Assert.True(cls_Dates.Bissextil(2000));
            Assert.False(cls_Dates.Bissextil(1900));
            Assert.True(cls_Dates.Bissextil(2024));
            Assert.False(cls_Dates.Bissextil(2023));
            // Month names are lower case unless the second argument is true; month 13 gives "".
            Assert.Equal("février", cls_Dates.Nom_du_Mois(2));
            Assert.Equal("Août", cls_Dates.Nom_du_Mois(8, true));
            Assert.Equal("", cls_Dates.Nom_du_Mois(13));
            Assert.Equal("Dimanche", cls_Dates.Nom_du_Jour(DayOfWeek.Sunday, true));
            // Days are numbered from Monday as 1 to Sunday as 7.
            Assert.Equal(7, cls_Dates.Indice_du_Jour(DayOfWeek.Sunday));
            Assert.Equal(1, cls_Dates.Indice_du_Jour(DayOfWeek.Monday));
            // Only the year and month count, and the day part is ignored. February 2024 has 29
            // days; February 2100 has 28, being divisible by 100 but not 400.
            Assert.Equal("29", cls_Dates.Date_Get_Last_Day_Of_Month("20240210"));
            Assert.Equal("28", cls_Dates.Date_Get_Last_Day_Of_Month("21000210"));
            Assert.Equal("30", cls_Dates.Date_Get_Last_Day_Of_Month("20230410"));
            Assert.Equal("31", cls_Dates.Date_Get_Last_Day_Of_Month("20231210"));
            // DD-MM-YYYY with "-" by default, or with the separator given, turns into YYYYMMDD.
            Assert.Equal("20240307", cls_Dates.Format_String2YYYYMMDD("07-03-2024"));
            Assert.Equal("20240307", cls_Dates.Format_String2YYYYMMDD("07/03/2024", '/'));

            DateTime dtToday = DateTime.Today;
            Assert.Equal(30, cls_Dates.Get_Age(dtToday.AddYears(-30)));
            // A birthday still ahead, one day or one month away, means the 30th year is not
            // complete, so the age is 29.
            Assert.Equal(29, cls_Dates.Get_Age(dtToday.AddYears(-30).AddDays(1)));
            Assert.Equal(29, cls_Dates.Get_Age(dtToday.AddYears(-30).AddMonths(1)));
        }

        [Fact]
        public void Dates_masks_and_bad_input()
        {
            Dictionary<string, string> aMasks = new Dictionary<string, string>
            {
                { "DD", "07" }, { "MM", "03" }, { "YYYY", "2024" }, { "DDMM", "0703" }, { "MMDD", "0307" },
                { "MM-YYYY", "03-2024" }, { "dd-mm-yyyy", "07-03-2024" }, { "YYYYMM", "202403" },
                { "YYYY-MM", "2024-03" }, { "YYYY-MM-DD", "2024-03-07" }, { "nothing", "" },
            };
            // Each mask picks and orders parts of the YYYYMMDD date; the unknown mask "nothing"
            // gives "".
            foreach (KeyValuePair<string, string> oMask in aMasks)
                Assert.Equal(oMask.Value, cls_Dates.Format_Date2String("20240307", oMask.Key));

            // An empty date gives "" whatever the mask.
            Assert.Equal("", cls_Dates.Format_Date2String("", "DD"));
            // A date too short for the mask comes back as "*** " plus the input. With the third
            // argument true, an unknown mask does the same.
            Assert.Equal("*** 2024", cls_Dates.Format_Date2String("2024", "DD-MM-YYYY"));
            Assert.Equal("*** 20240307", cls_Dates.Format_Date2String("20240307", "nothing", true));
            Assert.Equal("", cls_Dates.Format_String2YYYYMMDD(""));
            // A string with only two parts throws IndexOutOfRangeException rather than returning
            // "".
            Assert.Throws<IndexOutOfRangeException>(() => cls_Dates.Format_String2YYYYMMDD("03-2024"));
        }

        [Fact]
        public void ErrorProvider_flags_empty_text_bad_digits_unticked_boxes_and_clears()
        {
            Ui.Run(() =>
            {
                // Checks run on fresh controls, never placed on a form.
                cls_ErrorProvider oErr = new cls_ErrorProvider();
                TextBox txt = new TextBox();
                ComboBox cbo = new ComboBox();
                CheckBox chk = new CheckBox();

                // Validate_Text flags an empty text on text and combo boxes alike, and clears the
                // flag once there is text.
                oErr.Validate_Text(txt, false);
                Assert.NotEqual("", oErr.Get_Error(txt));
                txt.Text = "x";
                oErr.Validate_Text(txt, false);
                Assert.Equal("", oErr.Get_Error(txt));

                oErr.Validate_Text(cbo, false);
                Assert.NotEqual("", oErr.Get_Error(cbo));

                // Validate_Digit flags a value with a non-digit and clears the flag when every
                // char is a digit.
                oErr.Validate_Digit(txt, "12a");
                Assert.NotEqual("", oErr.Get_Error(txt));
                oErr.Validate_Digit(txt, "12");
                Assert.Equal("", oErr.Get_Error(txt));

                // Validate_CheckBox flags an unticked box and clears the flag once it is ticked.
                oErr.Validate_CheckBox(chk);
                Assert.NotEqual("", oErr.Get_Error(chk));
                chk.Checked = true;
                oErr.Validate_CheckBox(chk);
                Assert.Equal("", oErr.Get_Error(chk));

                // A flag can also be set by hand, and Clear then removes the flags of every
                // control.
                oErr.Set_Error(txt, "Faux");
                Assert.Equal("Faux", oErr.Get_Error(txt));
                oErr.Clear();
                Assert.Equal("", oErr.Get_Error(txt));
                Assert.Equal("", oErr.Get_Error(cbo));
            });
        }

        [Fact]
        public void InputBox_returns_the_text_with_OK_or_Cancel()
        {
            // OK returns the typed text; after Cancel only the result is compared.
            Assert.Equal(Tuple.Create(DialogResult.OK, "Dupont"), Input("Dupont", "btn_Ok"));
            Assert.Equal(DialogResult.Cancel, Input("", "btn_Cancel").Item1);
        }

        static Tuple<DialogResult, string> Input(string text, string button)
        {
            Type tBox = typeof(cls_InputBox);
            Tuple<DialogResult, string> oResult = null;
            // Posted because InputBox shows its form modally and returns only after a button is
            // pressed.
            Ui.Post(() =>
            {
                string sValue = "avant";
                // The value passed by ref is shown as the starting text and carries the typed text
                // back.
                DialogResult oRend = cls_InputBox.InputBox(SystemFonts.DefaultFont, "Titre", "Nom :", ref sValue);
                oResult = Tuple.Create(oRend, sValue);
            });
            // The box is a static form, found through its field once it shows.
            Ui.WaitFor(() => Ui.Field<Form>(tBox, "frm_Input").Visible);
            Assert.Equal("avant", Ui.Run(() => Ui.Field<TextBox>(tBox, "txt_Input").Text));
            Ui.Run(() =>
            {
                Ui.Field<TextBox>(tBox, "txt_Input").Text = text;
                Ui.Field<Button>(tBox, button).PerformClick();
            });
            Ui.WaitFor(() => oResult != null);
            return oResult;
        }

        [Fact]
        public void WaitBox_is_OK_when_the_count_ends_and_Cancel_when_closed()
        {
            // A count of 0 ends at once, so the box gives OK without waiting.
            Assert.Equal(DialogResult.OK, Ui.Run(() => new cls_WaitBox(SystemFonts.DefaultFont, "Attente", 0, null).DialogResult));

            DialogResult? oRend = null;
            // With 30, the box is still counting when closed, and closing gives Cancel.
            Ui.Post(() => oRend = new cls_WaitBox(SystemFonts.DefaultFont, "Attente", 30, null).DialogResult);
            // frm_Wait is null until the box is made, hence the null check before reading Visible.
            Ui.WaitFor(() => Ui.Field<Form>(typeof(cls_WaitBox), "frm_Wait") != null && Ui.Field<Form>(typeof(cls_WaitBox), "frm_Wait").Visible);
            Ui.Run(() => Ui.Field<Form>(typeof(cls_WaitBox), "frm_Wait").Close());
            Ui.WaitFor(() => oRend.HasValue);
            Assert.Equal(DialogResult.Cancel, oRend.Value);
        }

        /// <summary>A database of its own, made from the shipped schema, opened.</summary>
        static cls_OLEDB New_Database(string name)
        {
            // Each name gets its own folder under Temp, so tests never share a database.
            string sFile = Path.Combine(Files.Temp, name, cls_OLEDB.cDB_Name);
            Files.NewDatabase(sFile);
            cls_OLEDB oDB = new cls_OLEDB();
            // Opened on the UI thread, where any message the library shows can appear.
            Assert.True(Ui.Run(() => oDB.OpenDB(Path.GetDirectoryName(sFile), cls_OLEDB.cDB_Name)));
            return oDB;
        }

        [Fact]
        public void OLEDB_opens_adds_reads_updates_seeks_deletes_and_closes()
        {
            cls_OLEDB oDB = New_Database("oledb");
            Assert.True(oDB.CheckFile());
            Assert.Equal("Wup 2015", oDB.GetSmallName);

            // A name with an apostrophe is stored as given, and every field is read back and
            // compared.
            cls_OLEDB.StrucT_Patient oPatient = Files.Patient("O'Neil", "Ann", "X1", cls_OLEDB.ENUM_Statut.Décédé);
            oPatient._Email = "ann@example.org";
            oPatient._MédecinTraitant = "Dr Who";
            Assert.True(oDB.Patient_AddRecord(oPatient));

            cls_OLEDB.StrucT_Patient oRead;
            Assert.True(oDB.Patient_GetRecord_by_Key(out oRead, oPatient._SystemKey));
            Assert.Equal(new object[] { "O'Neil", "Ann", "X1", "19800315", "ann@example.org", "Dr Who", cls_OLEDB.ENUM_Statut.Décédé },
                new object[] { oRead._Nom, oRead._Prénom, oRead._Dossier, oRead._DateNaissance, oRead._Email, oRead._MédecinTraitant, oRead._Statut });

            // PurgeQuote swaps the apostrophe for an acute accent, read back as "O´Neil".
            oPatient._Nom = oDB.PurgeQuote(oPatient._Nom);
            oPatient._Statut = cls_OLEDB.ENUM_Statut.Actif;
            Assert.True(oDB.Patient_UpdateRecord(oPatient));
            oDB.Patient_GetRecord_by_Key(out oRead, oPatient._SystemKey);
            Assert.Equal("O´Neil", oRead._Nom);
            Assert.Equal(cls_OLEDB.ENUM_Statut.Actif, oRead._Statut);

            IList<cls_OLEDB.StrucT_Patient> aFound;
            Assert.True(oDB.Patient_GetRecords_by_Text(out aFound, 0, -1, ""));
            // The search of the list ignores case: the lower-case key still gives index 0, and an
            // unknown key gives -1.
            Assert.Equal(0, oDB.Patient_SeekKey(aFound, oPatient._SystemKey.ToLower()));
            Assert.Equal(-1, oDB.Patient_SeekKey(aFound, "none"));

            Assert.True(oDB.Patient_DeleteRecord(oPatient));
            // After delete the read still returns true but finds no record, so the key comes back
            // null.
            Assert.True(oDB.Patient_GetRecord_by_Key(out oRead, oPatient._SystemKey));
            Assert.Null(oRead._SystemKey);

            Assert.True(oDB.CloseDB());
            Assert.False(oDB.IsOpenDB);
        }

        [Fact]
        public void OLEDB_errors_missing_file_missing_record_closed_database_and_no_text()
        {
            cls_OLEDB oDB = new cls_OLEDB();
            bool? bOpen = null;
            // Posted, since the missing file is reported in a message box.
            Ui.Post(() => bOpen = oDB.OpenDB(Path.Combine(Files.Temp, "none"), cls_OLEDB.cDB_Name));
            Assert.Equal("Le fichier contenant la base de données n'existe pas !", Ui.Answer());
            Ui.WaitFor(() => bOpen.HasValue);
            Assert.False(bOpen.Value);

            oDB = New_Database("errors");
            // Update and delete of a record never added return false.
            Assert.False(oDB.Patient_UpdateRecord(Files.Patient("A", "B", "C", cls_OLEDB.ENUM_Statut.Actif)));
            Assert.False(oDB.Patient_DeleteRecord(Files.Patient("A", "B", "C", cls_OLEDB.ENUM_Statut.Actif)));
            oDB.CloseDB();
            IList<cls_OLEDB.StrucT_Patient> aFound;
            // A search on a closed database returns false and leaves the list null.
            Assert.False(oDB.Patient_GetRecords_by_Text(out aFound, 0, -1, ""));
            Assert.Null(aFound);
            // PurgeQuote of null gives "".
            Assert.Equal("", oDB.PurgeQuote(null));
        }

        [Fact]
        public void OLEDB_search_fields_statuses_and_order()
        {
            cls_OLEDB oDB = New_Database("search");
            cls_OLEDB.StrucT_Patient oMartin = Files.Patient("Martin", "Zoé", "Z9", cls_OLEDB.ENUM_Statut.Actif);
            oMartin._Commentaire = "allergie pénicilline";
            oMartin._MédecinTraitant = "Dr Leroy";
            cls_OLEDB.StrucT_Patient oAlbert = Files.Patient("Albert", "Martine", "A1", cls_OLEDB.ENUM_Statut.Décédé);
            cls_OLEDB.StrucT_Patient oMarchal = Files.Patient("Marchal", "Jean", "M5", cls_OLEDB.ENUM_Statut.Supprimé);
            foreach (cls_OLEDB.StrucT_Patient p in new[] { oMartin, oAlbert, oMarchal })
                oDB.Patient_AddRecord(p);

            // Field and status are passed as numbers. By the results below, status 1 keeps active
            // patients, 2 deceased, 3 deleted and -1 all. Field 1 searches dossiers, 2 comments
            // and 3 the doctor. A failing search puts the store's last error in the assert
            // message.
            Func<int, int, string, string[]> Find = (iFind, iStatut, sValue) =>
            {
                IList<cls_OLEDB.StrucT_Patient> aFound;
                Assert.True(oDB.Patient_GetRecords_by_Text(out aFound, iFind, iStatut, sValue), iFind + " " + iStatut + " " + sValue + ": " + oDB.GetError);
                return aFound == null ? new string[0] : aFound.Select(p => p._Nom).ToArray();
            };

            // Results come sorted by name: Albert, Marchal, Martin.
            Assert.Equal(new[] { "Albert", "Marchal", "Martin" }, Find(0, -1, ""));
            Assert.Equal(new[] { "Marchal", "Martin" }, Find(0, -1, "Mar"));
            Assert.Equal(new[] { "Martin" }, Find(0, 1, "Mar"));
            Assert.Equal(new[] { "Albert", "Marchal", "Martin" }, Find(1, -1, ""));
            // Only dossier M5 matches "M"; Z9 and A1 do not.
            Assert.Equal(new[] { "Marchal" }, Find(1, -1, "M"));
            Assert.Equal(new[] { "Martin" }, Find(2, -1, "pénicilline"));
            Assert.Equal(new[] { "Martin" }, Find(3, -1, "Leroy"));
            // Field 4 matches Albert through his first name Martine, and Martin through his name.
            Assert.Equal(new[] { "Albert", "Martin" }, Find(4, -1, "Martin"));
            Assert.Equal(new[] { "Albert" }, Find(4, 2, "Martin"));
            Assert.Equal(new[] { "Marchal" }, Find(4, 3, ""));
            // The unknown field number 9 gives the same result as a name search.
            Assert.Equal(new[] { "Marchal", "Martin" }, Find(9, -1, "Mar"));
            // A search with no match still returns true, with no rows.
            Assert.Equal(new string[0], Find(0, -1, "Nobody"));
            oDB.CloseDB();
        }

        [Fact]
        public void Update_window_downloads_the_checker_or_shows_the_server_unreachable()
        {
            // The checker is saved under download in the program's folder.
            string sTarget = Path.Combine(Files.Root, "download", "Check Update.exe");
            Telmetec.Updates.frm_Update oUpdate = null;
            Ui.Run(() => { oUpdate = new Telmetec.Updates.frm_Update(); oUpdate.Show(); });
            // The download is done when the bar reaches 100 and the link shows; the file then has
            // 100000 bytes.
            Ui.WaitFor(() => Ui.Field<ProgressBar>(oUpdate, "pbar_Download").Value == 100 && Ui.Field<LinkLabel>(oUpdate, "lnk_Check").Visible);
            Assert.Equal(100000, new FileInfo(sTarget).Length);
            // The panel turns light green on success.
            Assert.Equal(Color.FromArgb(192, 255, 192), Ui.Run(() => Ui.Field<xPanel>(oUpdate, "xpa_Check")._BackColor));
            Ui.Run(() => oUpdate.Close());

            // Kept, to be restored in the finally block.
            IWebProxy oProxy = WebRequest.DefaultWebProxy;
            // Port 0 lets the system choose a free port, which is read back from LocalEndpoint.
            TcpListener oServer = new TcpListener(IPAddress.Loopback, 0);
            try
            {
                // A download that fails is said, and no link is shown.
                oServer.Start();
                new Thread(() => Answer_Head_Only(oServer)) { IsBackground = true }.Start();
                // Every web request now goes through this listener as its proxy.
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)oServer.LocalEndpoint).Port);
                Ui.Run(() => { oUpdate = new Telmetec.Updates.frm_Update(); oUpdate.Show(); });
                // The failed download is reported in a message.
                Assert.NotEqual("", Ui.Answer());
                Assert.False(Ui.Run(() => Ui.Field<LinkLabel>(oUpdate, "lnk_Check").Visible));
                Ui.Run(() => oUpdate.Close());

                // A free port with nothing listening, so the server cannot be reached.
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Files.FreePort());
                Ui.Run(() => { oUpdate = new Telmetec.Updates.frm_Update(); oUpdate.Show(); });
                // An unreachable server turns the panel light red, with a red border and a red
                // label that has text.
                Ui.WaitFor(() => Ui.Field<xPanel>(oUpdate, "xpa_Check")._BackColor == Color.FromArgb(255, 192, 192));
                Ui.Run(() =>
                {
                    xPanel oPanel = Ui.Field<xPanel>(oUpdate, "xpa_Check");
                    Assert.Equal(Color.Red, oPanel._BorderColor);
                    Assert.Equal(Color.Red, oPanel._Labels[0]._ForeColor);
                    Assert.NotEqual("", oPanel._Labels[0]._Text);
                    Assert.False(Ui.Field<LinkLabel>(oUpdate, "lnk_Check").Visible);
                    oUpdate.Close();
                });
            }
            finally
            {
                // The proxy is put back and the listener stopped; stopping also ends the accept
                // loop.
                WebRequest.DefaultWebProxy = oProxy;
                oServer.Stop();
            }
        }

        /// <summary>An update server that answers HEAD and fails every download, until stopped.</summary>
        static void Answer_Head_Only(TcpListener server)
        {
            try
            {
                // Serves one connection at a time until Stop makes AcceptTcpClient throw
                // SocketException, which ends the loop quietly.
                while (true)
                    using (TcpClient oClient = server.AcceptTcpClient())
                    using (NetworkStream oStream = oClient.GetStream())
                    {
                        StreamReader oReader = new StreamReader(oStream);
                        // Only the request line is kept; the header lines up to the blank line are
                        // read and dropped.
                        string sRequest = oReader.ReadLine();
                        while (!string.IsNullOrEmpty(oReader.ReadLine())) { }
                        // HEAD reports a 100000-byte file; any other request, such as the GET of
                        // the download, gets 404.
                        byte[] aAnswer = Encoding.ASCII.GetBytes(sRequest.StartsWith("HEAD") ? "HTTP/1.1 200 OK\r\nContent-Length: 100000\r\nConnection: close\r\n\r\n" : "HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                        oStream.Write(aAnswer, 0, aAnswer.Length);
                    }
            }
            catch (SocketException)
            {
            }
        }

        /// <summary>What a control paints, on a bitmap of its size.</summary>
        static Bitmap Painted(Control control, Action<Graphics> paint)
        {
            // A white background, so the colours the control paints can be read with GetPixel.
            Bitmap oBitmap = new Bitmap(control.Width, control.Height);
            using (Graphics g = Graphics.FromImage(oBitmap))
            {
                g.Clear(Color.White);
                paint(g);
            }
            return oBitmap;
        }

        [Fact]
        public void xControls_paint_their_colours_and_handle_their_input()
        {
            Ui.Run(() =>
            {
                // xPanel: background, border and label text.
                xPanel oPanel = new xPanel { Size = new Size(200, 80), _BackColor = Color.FromArgb(192, 255, 192), _BorderColor = Color.Green, _BorderWidth = 2 };
                // A second _NewLabel(true) still leaves a single label in _Labels.
                oPanel._NewLabel(true)._Text = "Bonjour";
                oPanel._NewLabel(true)._Text = "OK";
                Assert.Single(oPanel._Labels);
                // OnPaint is called directly onto the bitmap.
                Bitmap oPanelImage = Painted(oPanel, g => Ui.Call(oPanel, "OnPaint", new PaintEventArgs(g, oPanel.ClientRectangle)));
                // Pixel (0, 40) lies on the 2-pixel left border, and (10, 10) inside it.
                Assert.Equal(Color.Green.ToArgb(), oPanelImage.GetPixel(0, 40).ToArgb());
                Assert.Equal(Color.FromArgb(192, 255, 192).ToArgb(), oPanelImage.GetPixel(10, 10).ToArgb());

                // xTabControl: the selected tab in its selected colours.
                Form oForm = new Form();
                // Placed on a shown form so the control has a handle before GetTabRect is called.
                xTabControl oTabs = new xTabControl { Size = new Size(300, 200), _TabUseSelectedColors = true, _TabSelectedColorBack = Color.Yellow };
                oTabs.TabPages.Add("Un");
                oTabs.TabPages.Add("Deux");
                oForm.Controls.Add(oTabs);
                oForm.Show();
                Assert.Equal(TabDrawMode.OwnerDrawFixed, oTabs.DrawMode);
                Rectangle rTab = oTabs.GetTabRect(0);
                // The draw handler is called for tab 0 as selected; the pixel just inside its
                // corner carries the selected colour.
                Bitmap oTabImage = Painted(oTabs, g => Ui.Call(oTabs, "xTabControl_DrawItem", oTabs, new DrawItemEventArgs(g, oTabs.Font, rTab, 0, DrawItemState.Selected)));
                Assert.Equal(Color.Yellow.ToArgb(), oTabImage.GetPixel(rTab.Left + 1, rTab.Top + 1).ToArgb());
                oForm.Close();

                // xCheckBox: colours per state, read-only mode.
                xCheckBox oCheck = new xCheckBox { _BackColorON = Color.Green, _BackColorOFF = Color.Red };
                oCheck.Checked = true;
                Assert.Equal(Color.Green, oCheck.BackColor);
                // A click toggles the box, and its colour follows the new state.
                Ui.Call(oCheck, "OnClick", EventArgs.Empty);
                Assert.False(oCheck.Checked);
                Assert.Equal(Color.Red, oCheck.BackColor);
                oCheck._ReadOnly = true;
                // Read-only: the click leaves the box unchecked.
                Ui.Call(oCheck, "OnClick", EventArgs.Empty);
                Assert.False(oCheck.Checked);

                // xCustomButtonFocus: Down clicks, focus cues on or off.
                xCustomButtonFocus oButton = new xCustomButtonFocus { _DisplayFocusCues = false };
                int iClicks = 0;
                oButton.Click += (s, e) => iClicks++;
                // Down is an input key for this button, so it reaches OnKeyDown; Down clicks, Up
                // does not.
                Assert.True((bool)Ui.Call(oButton, "IsInputKey", Keys.Down));
                Ui.Call(oButton, "OnKeyDown", new KeyEventArgs(Keys.Down));
                Ui.Call(oButton, "OnKeyDown", new KeyEventArgs(Keys.Up));
                Assert.Equal(1, iClicks);
                // ShowFocusCues is protected, so it is read by reflection.
                Assert.False((bool)oButton.GetType().GetProperty("ShowFocusCues", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oButton));

                // xForm: a window deactivated while minimized is not active.
                xForm oWindow = new xForm();
                bool bActive = true;
                oWindow._WindowActiveChanged += (s, e) => bActive = e.IsActive;
                // 0x0006 is the Win32 WM_ACTIVATE message. WParam 0x10000 puts 0, meaning
                // inactive, in the low word and a nonzero minimized flag in the high word.
                Ui.Call(oWindow, "WndProc", Message.Create(oWindow.Handle, 0x0006, (IntPtr)0x10000, IntPtr.Zero));
                Assert.False(bActive);
                oWindow.Dispose();
            });
        }
    }
}
