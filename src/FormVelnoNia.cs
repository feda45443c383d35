/*
 * Runs the main window of the support program. The constructor fills the information labels once,
 * and several handlers later read the data path and system details back from those labels instead
 * of querying them again, so the labels act as shared state. The buttons do three kinds of work.
 * Some open folders, web pages or launchers through Process.Start. Some pack the data directory
 * into zip files or write .eml messages to the temp folder and then open them. Others run
 * sqllocaldb commands through cmd.exe or write a storage-driver registry value. Each handler does
 * its own error handling, mostly by showing message boxes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Security;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;


namespace VelnoNia
{
    // Hauptfenster
    public partial class FormVelnoNia : Form
    {
        public FormVelnoNia()
        {
            // This must run before AllgemeineInformationen, because the labels it fills are
            // created here.
            InitializeComponent();

            AllgemeineInformationen();
        }

        /// <summary>
        /// Fills the right-hand label column once at startup. Later handlers copy these texts into
        /// e-mail bodies and use labelDatenpfad as the base folder, so whatever lands here is what
        /// gets opened or sent.
        /// </summary>
        private void AllgemeineInformationen()
        {
            labelDatenpfad.Text = SupportFunktionen.getDatenPfad();
            labelProgrammpfad.Text = Application.StartupPath;
            labelProgrammVersion.Text = SupportFunktionen.AktuelleLORVEVIKVersionKomplett();

            // Any exception from the registry query becomes "< 4.5". The label therefore never
            // stays at its designer text.
            try
            {
                labelNetFramework.Text = SupportFunktionen.Get45PlusFromRegistry();
            }
            catch (Exception)
            {
                labelNetFramework.Text = "< 4.5";
            }


            // The product name is read from the Wow6432Node copy of the CurrentVersion key. If the
            // key is missing, OpenSubKey returns null and the next line throws. A missing
            // ProductName or UBR value throws in the same way through ToString, and then the catch
            // writes "-".
            try
            {
                string key = "SOFTWARE\\Wow6432Node\\Microsoft\\Windows NT\\CurrentVersion";
                RegistryKey localKey = Registry.LocalMachine;
                RegistryKey regKey = localKey.OpenSubKey(key);

                string productName = regKey.GetValue("ProductName").ToString();
                string buildLab = regKey.GetValue("UBR").ToString();

                // The label is set only after both values were read. A machine without a UBR value
                // therefore ends up on the fallback below even if ProductName exists.
                labelBetriebssystem.Text = productName;
            }
            catch (Exception)
            {
                labelBetriebssystem.Text = "-";
            }

            // "-" is the marker from the catch above. Only in that case is the version asked from
            // SupportFunktionen instead.
            if (labelBetriebssystem.Text == "-")
            {
                labelBetriebssystem.Text = SupportFunktionen.GetWindowsClientVersion();
            }

            labelLizenz.Text = SupportFunktionen.AktuelleLizenz();
            labelInstallation.Text = SupportFunktionen.Installationsart();
        }
        /// <summary>
        /// Datenpfad
        /// </summary>
        private void buttonDatenpfad_Click(object sender, EventArgs e)
        {

            string sPfad = "";
            // The path is taken from the label filled at startup, not read again from
            // SupportFunktionen. Only an empty text skips the Process.Start call.
            sPfad = labelDatenpfad.Text;
            if (sPfad != "")
            {
                System.Diagnostics.Process.Start(sPfad);
            }
        }
        /// <summary>
        /// Zips the mandanten subfolder of the data path into the temp folder, asks for a sender
        /// address, attaches the zip to a MailMessage and saves it as an .eml file that is then
        /// opened. The zip is written before the address prompt, so cancelling at the prompt leaves
        /// it in the temp folder.
        /// </summary>
        private void buttonDatenverzeichnisZippenUndVersenden_Click(object sender, EventArgs e)
        {
            try
            {

            string sPfad = "";
            sPfad = labelDatenpfad.Text;
            if (sPfad != "")
            {


                string sTempPfad = "";
                string sZipDateiname = "";
                sTempPfad = Path.GetTempPath();
                // The name gets a timestamp down to the second. Two clicks within the same second
                // would aim at the same zip name, and CreateFromDirectory throws when the target
                // file already exists.
                sZipDateiname = "LORVEVIK_SupportDatei_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");


                // This throws if the mandanten folder does not exist or a file inside cannot be
                // read. Any such failure goes to the outer catch.
                System.IO.Compression.ZipFile.CreateFromDirectory(sPfad + "\\mandanten", sTempPfad + sZipDateiname + "_mandanten.zip");


                string sAbsenderEmailAdresse = "";
                // inputForm is the prefilled text of the input box, and after OK it holds what the
                // user typed. Cancel returns without a message.
                string inputForm = "E-Mail-Adresse";
                if (SupportFunktionen.InputBox("E-Mail-Adresse", "Welche E-Mail-Adresse soll als Absender für den Versand der LORVEVIK-Support Email genutzt werden:", ref inputForm) == DialogResult.OK)
                {
                    sAbsenderEmailAdresse = inputForm;
                }
                else
                {
                    return;
                }
                // An empty entry stops here. Any other text is checked by the MailAddress
                // constructor below, which throws for text without a valid address form, such as
                // the unchanged default text.
                if (sAbsenderEmailAdresse == "")
                {
                    MessageBox.Show("Das E-Mail-Programm kann nicht geöffnet werden.");
                    return;
                }
                System.Net.Mail.MailMessage eMailMessage = new System.Net.Mail.MailMessage();
                try
                {   
                        // absenderadresse
                        eMailMessage.From = new System.Net.Mail.MailAddress(sAbsenderEmailAdresse);
                    }
           catch (Exception)
                {
                    MessageBox.Show("Es wurde keine gültige E-Mail-Adresse eingetragen.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                eMailMessage.Subject = "LORVEVIK-Verein Support Mandantenverzeichnis";
                    eMailMessage.IsBodyHtml = true;
                    eMailMessage.Body = "<span style='font-size: 12pt;'>Versand des Mandantenordner als zip-Dateien. Siehe Anhang.</span>";

                    // The attachment opens the zip file from the temp folder by its full path, so
                    // the name must match the one used in CreateFromDirectory.
                    eMailMessage.Attachments.Add(new System.Net.Mail.Attachment(sTempPfad + sZipDateiname + "_mandanten.zip"));


                    string sEmailPfad = "";
                    sEmailPfad = sTempPfad + "\\spgsupportemail.eml";

                    MailUtility.Save(eMailMessage, sEmailPfad, true);
                    // Disposing the attachments after the save releases their file streams, so the
                    // zip in the temp folder is no longer held open by this process.
                    eMailMessage.Attachments.Dispose();


                System.Diagnostics.Process.Start(sEmailPfad);
            }
            }
            catch (Exception ex)
            {
                // Every failure in this handler shows the same hint about the main program
                // running, followed by the exception's own message.
                MessageBox.Show("Diese Funktion kann NICHT aufgerufen werden, wenn LORVEVIK-Verein gestartet ist", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MessageBox.Show(ex.Message);
            }
        }
        private void beendenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult Ergebnis = DialogResult.None;
            Ergebnis = MessageBox.Show("Wollen Sie das LORVEVIK-Verein-Support Programm wirklich beenden?" ,"Beenden", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Only Yes closes the window. No leaves it open.
            if (Ergebnis == DialogResult.Yes) this.Close();
        }

        private void informationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StringBuilder strAllgemeineInformationText = new StringBuilder();
            strAllgemeineInformationText.AppendLine("LORVEVIK-Verein Support (Version 4.3.0.0)");
            strAllgemeineInformationText.AppendLine("");
            strAllgemeineInformationText.AppendLine("(c) 2021, Beispiel GmbH");
            strAllgemeineInformationText.AppendLine("Internet: https://hersteller.example");
            MessageBox.Show(strAllgemeineInformationText.ToString());
        }

        private void buttonOnlineHilfe_Click(object sender, EventArgs e)
        {
            SupportFunktionen.LORVEVIKOnlineHilfe();
        }

        private void buttonDownloads_Click(object sender, EventArgs e)
        {
            SupportFunktionen.LORVEVIKDownloads();
        }

        /// <summary>
        /// Lets the user pick a target folder and packs the whole data directory into a timestamped
        /// zip there.
        /// </summary>
        private void buttonDatenverzeichnisZipSicherung_Click(object sender, EventArgs e)
        {
            try
            {


                FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();

                // The dialog starts at the data path, which is also the folder being packed. That
                // is why the zip is first built in the temp folder.
                folderBrowserDialog1.SelectedPath = SupportFunktionen.getDatenPfad();



                folderBrowserDialog1.Description = "Speicherort für die ZIP-Datensicherungsdatei des Datenverzeichnis";
                DialogResult result = folderBrowserDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    string folderName = "";
                    string zipName = "";
                    string complete_zipName = "";
                    string temp_zipName = "";

                    folderName = folderBrowserDialog1.SelectedPath;
                    zipName = "LORVEVIK_Verein_Datenverzeichnis_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
                    complete_zipName = folderName + @"\" + zipName + ".zip";
                    // The zip is built in the temp folder and then moved, so that it is not part of
                    // the data path it packs when the user picks that folder (the default).
                    temp_zipName = Path.GetTempPath() + zipName + ".zip";
                    try
                    {
                        // The wait cursor is reset in both the success and the failure branch, so
                        // it does not stay on after an error.
                        Cursor.Current = Cursors.WaitCursor;
                        System.IO.Compression.ZipFile.CreateFromDirectory(SupportFunktionen.getDatenPfad(), temp_zipName);
                        // File.Move throws if a file of that name already exists in the target
                        // folder. That case ends in the write-permission message below.
                        File.Move(temp_zipName, complete_zipName);
                        Cursor.Current = Cursors.Default;

                        MessageBox.Show("Die Erstellung der ZIP-Datei für das Datenverzeichnis wurde erfolgreich durchgeführt.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    catch (Exception)
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Es gab ein Probem beim Erstellen der ZIP-datei für das Datenverzeichnis. Bitte überprüfen Sie die Schreibberechtigung für den Speicherort.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

            }
            catch (Exception)
            {
                // This outer catch only sees failures outside the inner try, such as reading the
                // data path or showing the dialog.
                MessageBox.Show("Diese Funktion kann NICHT aufgerufen werden, wenn LORVEVIK-Verein gestartet ist", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonSQLBefehlAusfuehren_Click(object sender, EventArgs e)
        {

            // Opened modally, so the main window waits until the SQL window is closed.
            Form_SQLFenster formSQLFenster = new Form_SQLFenster();

            formSQLFenster.ShowDialog();
        }

        /// <summary>
        /// Builds an .eml file with db.ini from the data path and all debug and error log files as
        /// attachments. The body lists the same values the information labels show.
        /// </summary>
        private void buttonErrorDebugEmail_Click(object sender, EventArgs e)
        {
            
            try
            {


            string sTempPfad = "";
            sTempPfad = Path.GetTempPath();

            string sDatenPfad = "";
            // The data path comes from the label, as in the other mail handlers. If it is empty,
            // the db.ini path becomes "\db.ini".
            sDatenPfad = labelDatenpfad.Text;

            string sProgrammpfad = "";
            sProgrammpfad = Application.StartupPath;

            string sAbsenderEmailAdresse = "";
            string inputForm = "E-Mail-Adresse";
            if (SupportFunktionen.InputBox("E-Mail-Adresse", "Welche E-Mail-Adresse soll als Absender für den Versand der LORVEVIK-Support Email genutzt werden:", ref inputForm) == DialogResult.OK)
            {
                sAbsenderEmailAdresse = inputForm;
            }
            else
            {
                return;
            }
            if (sAbsenderEmailAdresse == "")
            {
                MessageBox.Show("Das E-Mail-Programm kann nicht geöffnet werden.");
                return;
            }
            System.Net.Mail.MailMessage eMailMessage = new System.Net.Mail.MailMessage();
            try{
                    // absenderadresse
                    eMailMessage.From = new System.Net.Mail.MailAddress(sAbsenderEmailAdresse);
            }
            catch (Exception)
            {
                MessageBox.Show("Es wurde keine gültige E-Mail-Adresse eingetragen.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            eMailMessage.Subject = "LORVEVIK-Verein Log-Dateien und db.ini";
                eMailMessage.IsBodyHtml = true;
                eMailMessage.Body = "<span style='font-size: 12pt; '>Versand der Log-Dateien und db.ini für LORVEVIK-Verein. Siehe Anhang.</span>";
                eMailMessage.Body += "<br/><br/>";
                eMailMessage.Body += "<br/>Datenpfad: ";
                // These lines copy the label texts in the order the panel shows them. A label that
                // still holds its designer text is sent as that text.
                eMailMessage.Body += labelDatenpfad.Text;
                eMailMessage.Body += "<br/><br/>";
                eMailMessage.Body += "Programmpfad: ";
                eMailMessage.Body += labelProgrammpfad.Text;
                eMailMessage.Body += "<br/><br/>";
                eMailMessage.Body += "Programmversion: ";
                eMailMessage.Body += labelProgrammVersion.Text;
                eMailMessage.Body += "<br/><br/>";
                eMailMessage.Body += "Installation: ";
                eMailMessage.Body += labelInstallation.Text;
                eMailMessage.Body += "<br/><br/>";
                eMailMessage.Body += "LizenzID: ";
                eMailMessage.Body += labelLizenz.Text;
                eMailMessage.Body += "<br/><br/>";
                eMailMessage.Body += ".NET-Framework: ";
                eMailMessage.Body += labelNetFramework.Text;
                eMailMessage.Body += "<br/><br/>";
                eMailMessage.Body += "Betriebssystem: ";
                eMailMessage.Body += labelBetriebssystem.Text;


                // The Attachment constructor opens the file right away. A missing db.ini throws
                // here, and the handler ends in the outer catch without saving a message.
                eMailMessage.Attachments.Add(new System.Net.Mail.Attachment(sDatenPfad + "\\db.ini"));


                // The log files are searched in the machine-wide application data folder, not in
                // the data path.
                DirectoryInfo d = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
                // The pattern keeps the name stem fixed and takes every extension. Zero matches
                // add nothing, and several matches add one attachment each.
                foreach (FileInfo file in d.GetFiles("LORVEVIK-Verein-Debug_Log.*"))
                {
                    eMailMessage.Attachments.Add(new System.Net.Mail.Attachment(file.FullName));
                }
                foreach (FileInfo file in d.GetFiles("LORVEVIK-Verein-Error_Log.*"))
                {
                    eMailMessage.Attachments.Add(new System.Net.Mail.Attachment(file.FullName));
                }

                string sEmailPfad = "";
                // GetTempPath already ends with a separator, so the file name is appended directly
                // here.
                sEmailPfad = sTempPfad + "spgsupportemail.eml";

                MailUtility.Save(eMailMessage, sEmailPfad, true);
                eMailMessage.Attachments.Dispose();


                System.Diagnostics.Process.Start(sEmailPfad);


            }
            catch (Exception ex)
            {
                MessageBox.Show("Diese Funktion kann NICHT aufgerufen werden, wenn LORVEVIK-Verein gestartet ist", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MessageBox.Show(ex.Message);
            }

        }

        private void buttonOrdnerHandbuecherOeffnen_Click(object sender, EventArgs e)
        {
            string sPfad = "";
            sPfad = labelDatenpfad.Text;
            if (sPfad != "")
            {
                // Opens the doku subfolder of the data path taken from the label. An empty label
                // skips the call.
                System.Diagnostics.Process.Start(sPfad + "\\doku");
            }
        }

        /// <summary>
        /// Builds an .eml file with only the information text and no attachments. The designer sets
        /// this button to Visible = false, so the handler runs only once other code shows the
        /// button.
        /// </summary>
        private void buttonAlsEmailVersenden_Click(object sender, EventArgs e)
        {
            string sTempPfad = "";
            sTempPfad = Path.GetTempPath();

            string sAbsenderEmailAdresse = "";
            string inputForm = "E-Mail-Adresse";
            // Same sender prompt and address check as the other mail handlers. Cancel returns
            // silently, and an empty entry shows the mail-program message.
            if (SupportFunktionen.InputBox("E-Mail-Adresse", "Welche E-Mail-Adresse soll als Absender für den Versand der LORVEVIK-Support Information genutzt werden:", ref inputForm) == DialogResult.OK)
            {
                sAbsenderEmailAdresse = inputForm;
            }
            else
            {
                return;
            }
            if (sAbsenderEmailAdresse == "")
            {
                MessageBox.Show("Das E-Mail-Programm kann nicht geöffnet werden.");
                return;
            }
            System.Net.Mail.MailMessage eMailMessage = new System.Net.Mail.MailMessage();
            try
            {
                // absenderadresse
                eMailMessage.From = new System.Net.Mail.MailAddress(sAbsenderEmailAdresse);
            }
            catch (Exception)
            {
                MessageBox.Show("Es wurde keine gültige E-Mail-Adresse eingetragen.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            eMailMessage.Subject = "LORVEVIK-Verein Support Datenverzeichnis";
            eMailMessage.IsBodyHtml = true;
            eMailMessage.Body = "<span style='font-size: 12pt;'>Versand allgemeine LORVEVIK-Verein Informationen.</span>";
            eMailMessage.Body += "<br/><br/>";
            eMailMessage.Body += "<br/>Datenpfad: ";
            eMailMessage.Body += labelDatenpfad.Text;
            eMailMessage.Body += "<br/><br/>";
            eMailMessage.Body += "Programmpfad: ";
            eMailMessage.Body += labelProgrammpfad.Text;
            eMailMessage.Body += "<br/><br/>";
            eMailMessage.Body += "Programmversion: ";
            eMailMessage.Body += labelProgrammVersion.Text;
            eMailMessage.Body += "<br/><br/>";
            eMailMessage.Body += "Installation: ";
            eMailMessage.Body += labelInstallation.Text;
            eMailMessage.Body += "<br/><br/>";
            eMailMessage.Body += "LizenzID: ";
            eMailMessage.Body += labelLizenz.Text;
            eMailMessage.Body += "<br/><br/>";
            eMailMessage.Body += ".NET-Framework: ";
            eMailMessage.Body += labelNetFramework.Text;
            eMailMessage.Body += "<br/><br/>";
            eMailMessage.Body += "Betriebssystem: ";
            eMailMessage.Body += labelBetriebssystem.Text;



            string sEmailPfad = "";
            // The same .eml name is used by all three mail handlers, and the save is called with
            // true. Each run targets that one file in the temp folder.
            sEmailPfad = sTempPfad + "\\spgsupportemail.eml";

            MailUtility.Save(eMailMessage, sEmailPfad, true);


            System.Diagnostics.Process.Start(sEmailPfad);

        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = "https://hersteller.example";
            // The URL is fixed here and does not come from the link label's text.
            System.Diagnostics.Process.Start(url);
        }

        private void buttonFernwartungStarten_Click(object sender, EventArgs e)
        {
            string sPfad = "";
            // The launcher folder is read from SupportFunktionen, not from labelDatenpfad.
            sPfad = SupportFunktionen.getDatenPfad();

            bool IsErrorExists = false;
            try
            { 
              System.Diagnostics.Process.Start(sPfad + "\\fernwartung.exe");
            }
            catch (Exception)
            {
                IsErrorExists = true;  
            }
            // Both launchers are tried. A start here clears the flag and a failure leaves it as the
            // first attempt set it, so the message shows only where neither could be started.
            try
            {
                System.Diagnostics.Process.Start(sPfad + "\\v-Fernwartung.exe");
                IsErrorExists = false;

            }
            catch (Exception)
            {
            }
            if (IsErrorExists)
            {
                // The message names only v-Fernwartung.exe, although fernwartung.exe is tried as
                // well.
                MessageBox.Show("Die Fernwartung konnte nicht gestartet werden. Bitte überprüfen Sie im Datenpfad, ob sich die die Datei 'v-Fernwartung.exe' befindet.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("CMD.exe", "/C 'sqllocaldb stop MSSQLLocalDB'&'sqllocaldb start MSSQLLocalDB'");
        }
        /// <summary>
        /// Restarts the LocalDB instance whose name SupportFunktionen returns, by handing one
        /// command line to cmd.exe.
        /// </summary>
        static bool LocalDbStopStart()
        {
            Boolean IsSuccess = true;
            string localDbname = "";

            localDbname = SupportFunktionen.getLocalDbName();

            try
            {
                // A null name becomes empty, and double quotes are removed so the name stays one
                // quoted argument. For the name MSSQLLocalDB the line is /C sqllocaldb stop
                // "MSSQLLocalDB" & sqllocaldb start "MSSQLLocalDB". With & the start runs even if
                // the stop fails.
                string param = String.Format("/C sqllocaldb stop \"{0}\" & sqllocaldb start \"{0}\"", (localDbname ?? "").Replace("\"", ""));

                // Process.Start returns once cmd.exe is launched and does not wait for the
                // commands. IsSuccess therefore only says that the launch worked, not that the
                // instance restarted.
                System.Diagnostics.Process.Start("CMD.exe", param);

                IsSuccess = true;
            }
            catch (Exception)
            {
                IsSuccess = false;
            }
            return IsSuccess;
        }

        private void buttonLocalDbStopStart_Click(object sender, EventArgs e)
        {
            Boolean OK = false;
            // The result only reflects whether cmd.exe could be started, so the success message
            // can appear before the restart has finished.
            OK = LocalDbStopStart();
            

            if (OK)
            {                
                MessageBox.Show("Die Aktion 'Stop/Start' wurde ausgeführt.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Die Aktion 'Stop/Start' konnte nicht ausgeführt. Bitte starten Sie Ihren Rechner neu.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void buttonLocalDbReparieren_Click(object sender, EventArgs e)
        {
            Boolean OK = false;
            OK = LocalDbReparieren();


            if (OK)
            {
                MessageBox.Show("Die Aktion 'Reparieren' wurde ausgeführt.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Die Aktion 'Reparieren' konnte nicht ausgeführt. Bitte starten Sie Ihren Rechner neu.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Recreates the LocalDB instance by chaining stop, delete, create and start in one cmd.exe
        /// call. As with LocalDbStopStart, true only means the process was launched.
        /// </summary>
        static bool LocalDbReparieren()
        {
            Boolean IsSuccess = true;
            string localDbname = "";
            
            localDbname = SupportFunktionen.getLocalDbName();

            try
            {
                /// localDB stoppen und löschen, etc.
                string param = String.Format("/C sqllocaldb stop \"{0}\" & sqllocaldb delete \"{0}\" & sqllocaldb create \"{0}\" & sqllocaldb start \"{0}\"", (localDbname ?? "").Replace("\"", ""));

                // Each step is joined with &, so create and start still run if stop or delete
                // fails. The order matters, because the instance has to be stopped before it can
                // be deleted.
                System.Diagnostics.Process.Start("CMD.exe", param);

            }
            catch (Exception ez)
            {
                // Only a failure to launch cmd.exe gets here. Its message is shown before the
                // handler adds its own restart hint.
                MessageBox.Show(ez.Message);
                IsSuccess = false;
            }
            return IsSuccess;
        }

        private void buttonMandantReorganisieren_Click(object sender, EventArgs e)
        {
            Form_MandantReorganisieren formMandantReorganisieren = new Form_MandantReorganisieren();
            formMandantReorganisieren.ShowDialog();

        }

        /// <summary>
        /// Checks for administrator rights first, then asks for confirmation with OK/Cancel. Only
        /// OK calls SetFix. On success the user is told to restart the computer first and then use
        /// the LocalDB stop/start button, in that order.
        /// </summary>
        private void buttonFixSsdFestplatte_Click(object sender, EventArgs e)
        {
                if (IsRunByAdministrator())
                {
                    DialogResult dialogResult = DialogResult.None;
                    dialogResult = MessageBox.Show("Bei Windows 11 kann es vereinzelt zu Problemen bei SSD-Festplatten kommen in Verbindung mit dem MS-SQL-Server (alle Versionen). " +
                    "Dieses Problem kann behoben werden, wenn Sie diesen Vorgang starten." + Environment.NewLine + Environment.NewLine +
                    "Wollen Sie diesen Fix jetzt ausführen?", "Fix für Windows 11 und SSD-Festplatten", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.OK)
                    {
                        if (SetFix())
                        {
                            MessageBox.Show("Der Fix wurde erfolgreich durchgeführt. Bitte starten Sie den Rechner neu und drücken danach die Schaltfläche 'LocalDB stoppen und neu starten'.", "Rechnerneustart erforderlich", MessageBoxButtons.OK, MessageBoxIcon.Information);                           
                        }
                        else
                        {
                            MessageBox.Show("Der Fix wurde nicht erfolgreich durchgeführt. Bitte starten Sie Ihren Rechner neu und wiederholen Sie diesen Vorgang.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Das Support-Tool muss mit Administrationsrechten gestartet werden, um diesen Fix auszuführen.", "Administrationsrechte erforderlich", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

        }

        /// <summary>
        /// Writes one value under the stornvme device parameters key. True means the write returned
        /// without throwing, and any exception is shown and turns into false.
        /// </summary>
        public static Boolean SetFix()
        {
            try
            {
                RegistryKey hklm;

                // The view is chosen by the bitness of the operating system, not of the process. A
                // 32-bit build on 64-bit Windows still writes to the 64-bit registry.
                if (Environment.Is64BitOperatingSystem)  
                    hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64); 
                else
                    hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);

                // The key is opened writable. If it does not exist, OpenSubKey returns null and
                // SetValue throws. The catch then reports the message and returns false. Writing
                // under HKLM needs admin rights, which buttonFixSsdFestplatte_Click checks first.
                RegistryKey regKey = hklm.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\stornvme\\Parameters\\Device", true);

                // The value is written as a multi-string (REG_MULTI_SZ), the type the driver reads.
                regKey.SetValue("ForcedPhysicalSectorSizeInBytes", new string[] { "* 4095" }, RegistryValueKind.MultiString);
                return true;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
                return false;
            }
            
        }

        /// <summary>
        /// The user counts as administrator only if the current Windows token holds the built-in
        /// Administrators role. Under UAC that is true only for an elevated process. Any exception
        /// during the check gives false.
        /// </summary>
        public bool IsRunByAdministrator()
        {
            bool IsRunByAdministrator = false;
            try
            {
                WindowsPrincipal wRoleCheck = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                //if not an admin, this will return false
                IsRunByAdministrator = wRoleCheck.IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch
            {
                IsRunByAdministrator = false;
            }

            return IsRunByAdministrator;
        }
    }
}
