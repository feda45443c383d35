using System.Windows.Forms;

namespace VelnoNia
{
    partial class Form_MandantReorganisieren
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
            buttonReorganisieren = new Button();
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
            // buttonReorganisieren
            // 
            buttonReorganisieren.Location = new System.Drawing.Point(80, 45);
            buttonReorganisieren.Name = "buttonReorganisieren";
            buttonReorganisieren.Size = new System.Drawing.Size(160, 27);
            buttonReorganisieren.TabIndex = 2;
            buttonReorganisieren.Text = "Reorganisieren";
            buttonReorganisieren.UseVisualStyleBackColor = true;
            buttonReorganisieren.Click += buttonReorganisieren_Click;
            // 
            // Form_MandantReorganisieren
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(254, 84);
            Controls.Add(buttonReorganisieren);
            Controls.Add(comboBoxMandant);
            Controls.Add(labelMandant);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form_MandantReorganisieren";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Mandant reorganisieren";
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private Label labelMandant;
        private ComboBox comboBoxMandant;
        private Button buttonReorganisieren;
    }
}
