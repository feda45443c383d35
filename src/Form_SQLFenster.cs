using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace VelnoNia
{
    // Führt einen SQL-Befehl auf der Datenbank eines Mandanten aus
    public partial class Form_SQLFenster : Form
    {
        public Form_SQLFenster()
        {
            InitializeComponent();

            comboBoxMandant.Items.AddRange(SupportFunktionen.getMandanten());
            if (comboBoxMandant.Items.Count > 0) comboBoxMandant.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs the command as typed. A result set goes into the grid, otherwise the number of rows
        /// affected is shown. An error of the server shows its message.
        /// </summary>
        private void buttonAusfuehren_Click(object sender, EventArgs e)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(SupportFunktionen.getMandantConnectionString(comboBoxMandant.Text)))
                using (SqlCommand command = new SqlCommand(textBoxSQL.Text, connection))
                {
                    connection.Open();
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.FieldCount > 0)
                        {
                            DataTable ergebnis = new DataTable();
                            ergebnis.Load(reader);
                            dataGridViewErgebnis.DataSource = ergebnis;
                            return;
                        }
                        reader.Close();
                        dataGridViewErgebnis.DataSource = null;
                        MessageBox.Show("Der SQL-Befehl wurde ausgeführt. Betroffene Datensätze: " + reader.RecordsAffected, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
