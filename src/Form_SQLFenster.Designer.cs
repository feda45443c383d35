using System.Windows.Forms;

namespace VelnoNia
{
    partial class Form_SQLFenster
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            labelMandant = new Label();
            comboBoxMandant = new ComboBox();
            textBoxSQL = new TextBox();
            buttonAusfuehren = new Button();
            dataGridViewErgebnis = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(dataGridViewErgebnis)).BeginInit();
            SuspendLayout();
            // 
            // labelMandant
            // 
            labelMandant.AutoSize = true;
            labelMandant.Location = new System.Drawing.Point(12, 15);
            labelMandant.Name = "labelMandant";
            labelMandant.Size = new System.Drawing.Size(49, 13);
            labelMandant.TabIndex = 0;
            labelMandant.Text = "Mandant";
            // 
            // comboBoxMandant
            // 
            comboBoxMandant.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxMandant.Location = new System.Drawing.Point(80, 12);
            comboBoxMandant.Name = "comboBoxMandant";
            comboBoxMandant.Size = new System.Drawing.Size(160, 21);
            comboBoxMandant.TabIndex = 1;
            // 
            // textBoxSQL
            // 
            textBoxSQL.Location = new System.Drawing.Point(12, 42);
            textBoxSQL.Multiline = true;
            textBoxSQL.Name = "textBoxSQL";
            textBoxSQL.ScrollBars = ScrollBars.Vertical;
            textBoxSQL.Size = new System.Drawing.Size(660, 100);
            textBoxSQL.TabIndex = 2;
            // 
            // buttonAusfuehren
            // 
            buttonAusfuehren.Location = new System.Drawing.Point(552, 148);
            buttonAusfuehren.Name = "buttonAusfuehren";
            buttonAusfuehren.Size = new System.Drawing.Size(120, 27);
            buttonAusfuehren.TabIndex = 3;
            buttonAusfuehren.Text = "Ausführen";
            buttonAusfuehren.UseVisualStyleBackColor = true;
            buttonAusfuehren.Click += buttonAusfuehren_Click;
            // 
            // dataGridViewErgebnis
            // 
            dataGridViewErgebnis.AllowUserToAddRows = false;
            dataGridViewErgebnis.Location = new System.Drawing.Point(12, 181);
            dataGridViewErgebnis.Name = "dataGridViewErgebnis";
            dataGridViewErgebnis.ReadOnly = true;
            dataGridViewErgebnis.Size = new System.Drawing.Size(660, 268);
            dataGridViewErgebnis.TabIndex = 4;
            // 
            // Form_SQLFenster
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(684, 461);
            Controls.Add(dataGridViewErgebnis);
            Controls.Add(buttonAusfuehren);
            Controls.Add(textBoxSQL);
            Controls.Add(comboBoxMandant);
            Controls.Add(labelMandant);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form_SQLFenster";
            StartPosition = FormStartPosition.CenterParent;
            Text = "SQL-Befehl ausführen";
            ((System.ComponentModel.ISupportInitialize)(dataGridViewErgebnis)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private Label labelMandant;
        private ComboBox comboBoxMandant;
        private TextBox textBoxSQL;
        private Button buttonAusfuehren;
        private DataGridView dataGridViewErgebnis;
    }
}
