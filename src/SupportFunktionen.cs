using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;


namespace VelnoNia
{
    // Hilfsfunktionen des Support-Programms
    public static class SupportFunktionen
    {
        /// <summary>
        /// Reads a value that the setup of LORVEVIK-Verein leaves under
        /// HKEY_LOCAL_MACHINE\SOFTWARE\LORVEVIK\LORVEVIK-Verein. A missing key or value gives "".
        /// </summary>
        private static string LORVEVIKRegistryWert(string name)
        {
            using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\LORVEVIK\\LORVEVIK-Verein"))
            {
                return regKey == null ? "" : Convert.ToString(regKey.GetValue(name, ""));
            }
        }

        public static string getDatenPfad()
        {
            return LORVEVIKRegistryWert("Datenpfad");
        }

        public static string AktuelleLizenz()
        {
            return LORVEVIKRegistryWert("LizenzID");
        }

        public static string Installationsart()
        {
            return LORVEVIKRegistryWert("Installation");
        }

        /// <summary>
        /// The version of this program, all four parts.
        /// </summary>
        public static string AktuelleLORVEVIKVersionKomplett()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Maps the Release value of the .NET Framework 4.5+ setup key to its version. A missing key
        /// throws, which the caller shows as "&lt; 4.5".
        /// </summary>
        public static string Get45PlusFromRegistry()
        {
            int[] releases = { 533320, 528040, 461808, 461308, 460798, 394802, 394254, 393295, 379893, 378675, 378389 };
            string[] versionen = { "4.8.1", "4.8", "4.7.2", "4.7.1", "4.7", "4.6.2", "4.6.1", "4.6", "4.5.2", "4.5.1", "4.5" };

            using (RegistryKey ndpKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full"))
            {
                int releaseKey = (int)ndpKey.GetValue("Release");
                for (int i = 0; i < releases.Length; i++)
                {
                    if (releaseKey >= releases[i]) return versionen[i];
                }
                return "< 4.5";
            }
        }

        /// <summary>
        /// The name of the Windows version this process runs on, else the plain OS version text.
        /// </summary>
        public static string GetWindowsClientVersion()
        {
            OperatingSystem os = Environment.OSVersion;
            if (os.Platform == PlatformID.Win32NT)
            {
                if (os.Version.Major == 10) return os.Version.Build >= 22000 ? "Windows 11" : "Windows 10";
                if (os.Version.Major == 6 && os.Version.Minor == 3) return "Windows 8.1";
                if (os.Version.Major == 6 && os.Version.Minor == 2) return "Windows 8";
                if (os.Version.Major == 6 && os.Version.Minor == 1) return "Windows 7";
            }
            return os.VersionString;
        }

        /// <summary>
        /// Asks for a text. value is shown at the start and holds the entered text afterwards.
        /// </summary>
        public static DialogResult InputBox(string title, string promptText, ref string value)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;

            buttonOk.Text = "OK";
            buttonCancel.Text = "Abbrechen";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 10, 372, 32);
            textBox.SetBounds(12, 46, 372, 20);
            buttonOk.SetBounds(228, 78, 75, 23);
            buttonCancel.SetBounds(309, 78, 75, 23);

            form.ClientSize = new Size(396, 113);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();
            value = textBox.Text;
            return dialogResult;
        }

        public static void LORVEVIKOnlineHilfe()
        {
            System.Diagnostics.Process.Start("https://hersteller.example/onlinehilfe");
        }

        public static void LORVEVIKDownloads()
        {
            System.Diagnostics.Process.Start("https://hersteller.example/downloads");
        }

        /// <summary>
        /// Reads a Key=Value line of db.ini in the data path. A missing file or key gives null.
        /// </summary>
        private static string DbIniWert(string name)
        {
            string sDbIni = Path.Combine(getDatenPfad(), "db.ini");
            if (!File.Exists(sDbIni)) return null;

            string zeile = File.ReadAllLines(sDbIni).FirstOrDefault(z => z.StartsWith(name + "="));
            return zeile == null ? null : zeile.Substring(name.Length + 1);
        }

        /// <summary>
        /// The LocalDB instance of LORVEVIK-Verein, or null where db.ini names none.
        /// </summary>
        public static string getLocalDbName()
        {
            return DbIniWert("LocalDB");
        }

        /// <summary>
        /// The Mandanten: the subfolders of the data path's "mandanten" folder, by short name.
        /// </summary>
        public static string[] getMandanten()
        {
            string sPfad = Path.Combine(getDatenPfad(), "mandanten");
            if (!Directory.Exists(sPfad)) return new string[0];

            return Directory.GetDirectories(sPfad).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        /// <summary>
        /// The connection string of db.ini, with the Mandant's database as its database.
        /// </summary>
        public static string getMandantConnectionString(string mandant)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(DbIniWert("ConnectionString"));
            builder.InitialCatalog = mandant;
            return builder.ConnectionString;
        }
    }
}
