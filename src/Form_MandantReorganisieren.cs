/*
 * Lists the Mandanten in a drop-down and, on a click, reorganizes every index of every table in
 * the chosen Mandant's database. The table names are read into a list first, and only then is each
 * one altered. A connection without MARS can't run a second command while its reader is still
 * open.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace VelnoNia
{
    // Reorganisiert die Indizes aller Tabellen eines Mandanten
    public partial class Form_MandantReorganisieren : Form
    {
        public Form_MandantReorganisieren()
        {
            InitializeComponent();

            // With no Mandant folders the list stays empty and nothing is selected, so
            // comboBoxMandant.Text is "" when the button is clicked.
            comboBoxMandant.Items.AddRange(SupportFunktionen.getMandanten());
            if (comboBoxMandant.Items.Count > 0) comboBoxMandant.SelectedIndex = 0;
        }

        private void buttonReorganisieren_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The Mandant's name becomes the database (Initial Catalog) of the connection
                // string read from db.ini.
                using (SqlConnection connection = new SqlConnection(SupportFunktionen.getMandantConnectionString(comboBoxMandant.Text)))
                {
                    connection.Open();

                    List<string> tabellen = new List<string>();
                    using (SqlCommand command = new SqlCommand("SELECT name FROM sys.tables", connection))
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read()) tabellen.Add(reader.GetString(0));
                    }

                    // Table names can't be parameters, so each goes in as a bracketed identifier.
                    foreach (string tabelle in tabellen)
                    {
                        // Doubling each closing bracket keeps the name one identifier: a table
                        // named a]b becomes [a]]b].
                        using (SqlCommand command = new SqlCommand("ALTER INDEX ALL ON [" + tabelle.Replace("]", "]]") + "] REORGANIZE", connection))
                        {
                            command.ExecuteNonQuery();
                        }
                    }
                }
                Cursor.Current = Cursors.Default;

                MessageBox.Show("Der Mandant '" + comboBoxMandant.Text + "' wurde reorganisiert.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (SqlException ex)
            {
                // The cursor is reset here as well, so it doesn't stay on the wait cursor after a
                // server error.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
