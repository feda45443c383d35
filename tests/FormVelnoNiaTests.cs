/*
 * Tests the main window end to end: they click its buttons and menu items, answer the modal
 * dialogs that open, then check the files, registry values, saved e-mails and logs left behind.
 * Klicken drives every click, with a form timer that keeps ticking inside the dialogs' nested
 * message loops and hands each top dialog the next scripted answer. Anhaenge decodes the
 * attachments of the saved .eml, and Label reads panel texts for comparison. Tests run one at a
 * time because they share the registry, the data path, the temp .eml and Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelnoNia.Tests
{
    // Drives the main window as Program starts it, in the setting that stubs/start lays out (the
    // README's test command): registry, data path, LocalDB, CMD.exe and the SQL Server stand-in.
    public class FormVelnoNiaTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own main window.
        /// </summary>
        readonly FormVelnoNia form = new FormVelnoNia();
        readonly string datenpfad = SupportFunktionen.getDatenPfad();
        /// <summary>
        /// The e-mail handlers are expected to save here. The constructor deletes the file, so a
        /// test only finds what its own click wrote.
        /// </summary>
        readonly string eml = Path.Combine(Path.GetTempPath(), "spgsupportemail.eml");

        public FormVelnoNiaTests()
        {
            form.Show();
            File.Delete(eml);
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Clicks the button or menu item of that name and answers each dialog that opens, the
        /// top one first, with the next answer, and closes one that none is left for. Returns what
        /// each dialog said.
        /// </summary>
        List<string> Klicken(string name, params Action<Form>[] antworten)
        {
            List<string> texte = new List<string>();
            Queue<Action<Form>> offen = new Queue<Action<Form>>(antworten);
            Form letzte = null;
            bool fertig = true;
            // A Windows Forms timer ticks on the UI thread, so it keeps firing while PerformClick
            // below is blocked in a dialog's modal loop.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The last open form that is modal and visible is taken as the top dialog.
                Form oben = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                // Skips when no dialog is up, when the dialog is already closing, or when it is
                // the dialog just answered and that answer hasn't returned yet. The last case
                // keeps a dialog from getting a second answer while its first one waits on a
                // nested dialog.
                if (oben == null || oben.DialogResult != DialogResult.None || (oben == letzte && !fertig)) return;
                // Where the dialog type has a private msgbox_text field, that field gives the
                // message. Otherwise the window title is recorded.
                FieldInfo meldung = oben.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                texte.Add(meldung == null ? oben.Text : (string)meldung.GetValue(oben));
                // Once the scripted answers run out, every further dialog is simply closed.
                Action<Form> antwort = offen.Count > 0 ? offen.Dequeue() : f => f.Close();
                letzte = oben;
                fertig = false;
                // The answer is posted rather than run inside the tick, so the tick returns first.
                // If the answer opens another dialog, it blocks there with fertig false while
                // later ticks answer the new top dialog.
                oben.BeginInvoke(new Action(() => { antwort(oben); fertig = true; }));
            };
            timer.Start();
            try
            {
                // Buttons are searched through all nested controls. Otherwise the name must match
                // exactly one item in a top-level menu's drop-down, or Single throws.
                Control[] knopf = form.Controls.Find(name, true);
                if (knopf.Length > 0) ((Button)knopf[0]).PerformClick();
                else form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Find(name, false)).Single().PerformClick();
            }
            finally
            {
                timer.Stop();
            }
            // Fails when the click returned before every scripted answer was used.
            Assert.Empty(offen);
            return texte;
        }

        /// <summary>Types eingabe into the dialog's first text box, if given, and clicks the button knopf.</summary>
        static Action<Form> Antwort(string knopf, string eingabe = null)
        {
            return f =>
            {
                // Only the first text box gets the text. This fits the input box and the SQL
                // window.
                if (eingabe != null) f.Controls.OfType<TextBox>().First().Text = eingabe;
                // First throws if no button carries that text, so a wrong caption fails the test.
                f.Controls.OfType<Button>().First(b => b.Text == knopf).PerformClick();
            };
        }

        string Label(string name)
        {
            return form.Controls.Find(name, true)[0].Text;
        }

        /// <summary>The file names of the .eml's attachments, each with its decoded content.</summary>
        Dictionary<string, byte[]> Anhaenge(string mail)
        {
            // Takes the Content-Disposition filename, the blank line and the base64 body up to the
            // next boundary line. The line breaks inside the body are ignored by FromBase64String.
            return Regex.Matches(mail, "filename=\"([^\"]+)\"\r\n\r\n([A-Za-z0-9+/=\r\n]+)\r\n--").Cast<Match>()
                .ToDictionary(m => m.Groups[1].Value, m => Convert.FromBase64String(m.Groups[2].Value));
        }

        [Fact]
        public void Start_FuelltDasPanelAusDerRegistry_UndFaelltOhneSchluesselZurueck()
        {
            RegistryKey lorvevik = Registry.LocalMachine.CreateSubKey("SOFTWARE\\LORVEVIK\\LORVEVIK-Verein");
            lorvevik.SetValue("LizenzID", "LV-TEST-42");
            lorvevik.SetValue("Installation", "Netzwerk");
            using (FormVelnoNia neu = new FormVelnoNia())
            {
                // The release value 528040 is restored at the end and maps to "4.8": it is below
                // 533320 and equal to the next threshold. The system label is expected from
                // ProductName in the Wow6432Node key.
                Assert.Equal(new[] { datenpfad, "4.3.0.4", "Netzwerk", "LV-TEST-42", "4.8", "Windows 10 Pro" },
                    new[] { "labelDatenpfad", "labelProgrammVersion", "labelInstallation", "labelLizenz", "labelNetFramework", "labelBetriebssystem" }
                        .Select(n => neu.Controls.Find(n, true)[0].Text));
            }

            string net = "SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full";
            string windows = "SOFTWARE\\Wow6432Node\\Microsoft\\Windows NT\\CurrentVersion";
            // Without both keys the window must fall back to "< 4.5" and to
            // GetWindowsClientVersion.
            Registry.LocalMachine.DeleteSubKeyTree(net);
            Registry.LocalMachine.DeleteSubKeyTree(windows);
            try
            {
                using (FormVelnoNia neu = new FormVelnoNia())
                {
                    Assert.Equal("< 4.5", neu.Controls.Find("labelNetFramework", true)[0].Text);
                    Assert.Equal(SupportFunktionen.GetWindowsClientVersion(), neu.Controls.Find("labelBetriebssystem", true)[0].Text);
                }
            }
            finally
            {
                // Puts back the values that this test's first block and other tests expect.
                Registry.LocalMachine.CreateSubKey(net).SetValue("Release", 528040);
                RegistryKey version = Registry.LocalMachine.CreateSubKey(windows);
                version.SetValue("ProductName", "Windows 10 Pro");
                version.SetValue("UBR", 4460);
            }
        }

        // The dialog's default is the data path itself.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ZipSicherung_PacktDasDatenverzeichnisInDenGewaehltenOrdner(bool insDatenverzeichnis)
        {
            // Both cases need the zip in the chosen folder. The true case also shows that a zip
            // written into the data path doesn't pack itself.
            string ziel = insDatenverzeichnis ? datenpfad : Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

            List<string> texte = Klicken("buttonDatenverzeichnisZipSicherung",
                f =>
                {
                    // The folder dialog's modal form keeps the FolderBrowserDialog in a private
                    // owner field. Setting SelectedPath there picks the target folder.
                    FolderBrowserDialog dialog = (FolderBrowserDialog)f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    dialog.SelectedPath = ziel;
                    Antwort("OK")(f);
                },
                Antwort("OK"));

            // texte[0] is the folder dialog and texte[1] is the result message.
            Assert.Contains("erfolgreich", texte[1]);
            string datei = Directory.GetFiles(ziel, "LORVEVIK_Verein_Datenverzeichnis_*.zip").Single();
            using (ZipArchive zip = ZipFile.OpenRead(datei))
            {
                Assert.Contains(zip.Entries, z => z.FullName == "db.ini");
                Assert.Contains(zip.Entries, z => z.FullName == "mandanten/TST/Mandant.txt");
                Assert.DoesNotContain(zip.Entries, z => z.Name == Path.GetFileName(datei));
            }
            File.Delete(datei);
        }

        [Fact]
        public void MandantenEmail_HaengtDasGezippteMandantenverzeichnisAn()
        {
            // Under Mono, Process.Start of the .eml throws, and the handler's catch shows two messages.
            Klicken("buttonDatenverzeichnisZippenUndVersenden", Antwort("OK", "kasse@verein.example"), Antwort("OK"), Antwort("OK"));

            string mail = File.ReadAllText(eml);
            // X-Unsent comes first, so the file opens as a draft, followed by the sender typed
            // into the input box.
            Assert.Contains("X-Unsent: 1\r\nFrom: kasse@verein.example\r\nSubject: LORVEVIK-Verein Support Mandantenverzeichnis\r\n", mail);
            KeyValuePair<string, byte[]> anhang = Anhaenge(mail).Single();
            Assert.EndsWith("_mandanten.zip", anhang.Key);
            using (ZipArchive zip = new ZipArchive(new MemoryStream(anhang.Value)))
            {
                // Paths inside the zip start below the mandanten folder, so TST's file is
                // TST/Mandant.txt.
                Assert.Equal("TST/Mandant.txt", zip.Entries.Single().FullName);
            }
        }

        [Fact]
        public void LogEmail_HaengtDbIniUndLogDateienAn_MitDemPanelImText()
        {
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "LORVEVIK-Verein-Error_Log.txt");
            // The log lives in the common application data folder. It is deleted in finally so
            // other tests don't attach it.
            File.WriteAllText(log, "Fehler 17");
            try
            {
                Klicken("buttonErrorDebugEmail", Antwort("OK", "kasse@verein.example"), Antwort("OK"));
            }
            finally
            {
                File.Delete(log);
            }

            string mail = File.ReadAllText(eml);
            Assert.Contains("From: kasse@verein.example\r\nSubject: LORVEVIK-Verein Log-Dateien und db.ini\r\n", mail);
            Assert.Contains("Datenpfad: " + datenpfad + "<br/><br/>Programmpfad: " + Label("labelProgrammpfad") + "<br/><br/>Programmversion: 4.3.0.4"
                + "<br/><br/>Installation: " + Label("labelInstallation") + "<br/><br/>LizenzID: " + Label("labelLizenz")
                + "<br/><br/>.NET-Framework: 4.8<br/><br/>Betriebssystem: " + Label("labelBetriebssystem"), mail);
            Dictionary<string, byte[]> anhaenge = Anhaenge(mail);
            // The order matters: db.ini comes before the log file.
            Assert.Equal(new[] { "db.ini", "LORVEVIK-Verein-Error_Log.txt" }, anhaenge.Keys);
            Assert.Equal(File.ReadAllBytes(Path.Combine(datenpfad, "db.ini")), anhaenge["db.ini"]);
        }

        [Fact]
        public void InformationEmail_SpeichertDasPanelOhneAnhang()
        {
            Control knopf = form.Controls.Find("buttonAlsEmailVersenden", true)[0];
            // PerformClick does nothing on a button that can't be selected, so the hidden button
            // is made visible first.
            knopf.Visible = true;

            // This handler has no catch: under Mono, Process.Start of the .eml throws out of the click.
            Assert.ThrowsAny<Exception>(() => Klicken("buttonAlsEmailVersenden", Antwort("OK", "kasse@verein.example")));

            string mail = File.ReadAllText(eml);
            Assert.Contains("Subject: LORVEVIK-Verein Support Datenverzeichnis\r\n", mail);
            Assert.Contains("LizenzID: " + Label("labelLizenz") + "<br/><br/>", mail);
            // This mail carries only the panel text, with no attachment part.
            Assert.Empty(Anhaenge(mail));
        }

        [Theory]
        [InlineData("", "Das E-Mail-Programm kann nicht geöffnet werden.")]
        [InlineData("kasse(at)verein", "Es wurde keine gültige E-Mail-Adresse eingetragen.")]
        public void Email_OhneGueltigenAbsender_MeldetEsUndSpeichertNichts(string absender, string meldung)
        {
            List<string> texte = Klicken("buttonErrorDebugEmail", Antwort("OK", absender), Antwort("OK"));

            // texte[0] is the input box and texte[1] the message about the sender. The .eml must
            // not exist, since the constructor deleted it.
            Assert.Equal(meldung, texte[1]);
            Assert.False(File.Exists(eml));
        }

        [Theory]
        [InlineData(true, true, false)]
        [InlineData(true, false, false)]
        [InlineData(false, false, true)]
        public void Fernwartung_MeldetNurWennKeinProgrammStartet(bool fernwartung, bool vFernwartung, bool meldung)
        {
            // A program counts as missing when its exe is renamed to .weg. The third case removes
            // both.
            string[] fehlend = new[] { fernwartung ? null : "fernwartung.exe", vFernwartung ? null : "v-Fernwartung.exe" }
                .Where(n => n != null).Select(n => Path.Combine(datenpfad, n)).ToArray();
            foreach (string datei in fehlend) File.Move(datei, datei + ".weg");
            try
            {
                // A message is answered only when one is expected. An unexpected dialog is closed,
                // and the assertion below catches it.
                List<string> texte = Klicken("buttonFernwartungStarten", meldung ? new[] { Antwort("OK") } : new Action<Form>[0]);

                Assert.Equal(meldung, texte.Any(t => t.StartsWith("Die Fernwartung konnte nicht gestartet werden.")));
            }
            finally
            {
                // Restores the renamed files even when an assertion failed.
                foreach (string datei in fehlend) File.Move(datei + ".weg", datei);
            }
        }

        [Theory]
        [InlineData("buttonLocalDbStopStart", "Stop/Start")]
        [InlineData("buttonLocalDbReparieren", "Reparieren")]
        public void LocalDb_LaesstCmdDieInstanzNeuStarten(string knopf, string aktion)
        {
            string instanz = Path.Combine(Environment.GetEnvironmentVariable("SQLLOCALDB_HOME"), SupportFunktionen.getLocalDbName());
            string status = Path.Combine(instanz, "status");
            string alt = Path.Combine(instanz, "alt");
            // The instance starts as stopped. The empty alt file marks the old instance, and
            // repair must remove it.
            File.WriteAllText(status, "Stopped");
            File.WriteAllText(alt, "");

            List<string> texte = Klicken(knopf, Antwort("OK"));

            Assert.Equal("Die Aktion '" + aktion + "' wurde ausgeführt.", texte[0]);
            // CMD.exe runs on its own: wait until sqllocaldb has started the instance again. Repair
            // deletes the instance on the way, so its status file may be gone for a moment.
            Func<string> Status = () => { try { return File.ReadAllText(status).Trim(); } catch (IOException) { return ""; } };
            bool neu = aktion == "Reparieren";
            // Waits up to 100 × 100 ms for the instance to be running again. For Stop/Start, alt
            // must still exist; for repair, it must be gone.
            for (int i = 0; i < 100 && !(Status() == "Running" && File.Exists(alt) != neu); i++)
            {
                Thread.Sleep(100);
            }
            Assert.Equal("Running", Status());
            Assert.Equal(!neu, File.Exists(alt));
        }

        [Fact]
        public void SsdFix_SchreibtDenWertFuerStornvme()
        {
            List<string> texte = Klicken("buttonFixSsdFestplatte", Antwort("OK"), Antwort("OK"));

            Assert.StartsWith("Der Fix wurde erfolgreich durchgeführt.", texte[1]);
            RegistryKey device = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\stornvme\\Parameters\\Device");
            Assert.Equal(RegistryValueKind.MultiString, device.GetValueKind("ForcedPhysicalSectorSizeInBytes"));
            // The value must be a multi-string holding exactly one entry.
            Assert.Equal(new[] { "* 4095" }, device.GetValue("ForcedPhysicalSectorSizeInBytes"));
        }

        [Theory]
        [InlineData("No", false)]
        [InlineData("Yes", true)]
        public void Beenden_FragtZuerst(string antwort, bool beendet)
        {
            List<string> texte = Klicken("beendenToolStripMenuItem", Antwort(antwort));

            Assert.Equal("Wollen Sie das LORVEVIK-Verein-Support Programm wirklich beenden?", texte[0]);
            // Only "Yes" closes and disposes the window.
            Assert.Equal(beendet, form.IsDisposed);
        }

        [Fact]
        public void SqlFenster_ZeigtZeilen_ZaehltAenderungen_UndMeldetFehlerDesServers()
        {
            int zeilen = 0;
            // Trace: answer one runs the SELECT on the SQL window, whose title is texte[0]. Answer
            // two reads the grid and runs the UPDATE on the same window, texte[1]. That UPDATE's
            // message box is texte[2] and gets OK. Answer four runs a faulty command, the error
            // box is texte[4], and the last answer closes the window.
            List<string> texte = Klicken("buttonSQLBefehlAusfuehren",
                Antwort("Ausführen", "SELECT Name, Ort FROM Mitglieder ORDER BY ID"),
                f =>
                {
                    DataGridView grid = f.Controls.OfType<DataGridView>().Single();
                    zeilen = grid.Rows.Count;
                    Assert.Equal("Becker", grid.Rows[0].Cells[0].Value);
                    Antwort("Ausführen", "UPDATE Mitglieder SET Ort = Ort WHERE Ort = 'Lindau'")(f);
                },
                Antwort("OK"),
                Antwort("Ausführen", "SELEC Name FROM Mitglieder"),
                Antwort("OK"),
                f => f.Close());

            // The grid adds no empty new row (AllowUserToAddRows is false), so 3 is the exact
            // number of rows selected.
            Assert.Equal(3, zeilen);
            Assert.EndsWith("Betroffene Datensätze: 2", texte[2]);
            Assert.Contains("near \"SELEC\": syntax error", texte[4]);
        }

        [Fact]
        public void MandantReorganisieren_ErreichtJedeTabelle()
        {
            // texte[0] is the reorganize window, texte[1] the success message. The window is then
            // closed.
            List<string> texte = Klicken("buttonMandantReorganisieren", Antwort("Reorganisieren"), Antwort("OK"), f => f.Close());

            Assert.Equal("Der Mandant 'TST' wurde reorganisiert.", texte[1]);
            string log = File.ReadAllText(Environment.GetEnvironmentVariable("SQLSERVER_LOG"));
            // The server log records one REINDEX line per table, so both tables must appear.
            Assert.Contains("TST: REINDEX [Mitglieder]", log);
            Assert.Contains("TST: REINDEX [Beitraege]", log);
        }
    }
}
