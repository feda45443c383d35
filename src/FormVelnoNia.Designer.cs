using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VelnoNia
{
    partial class FormVelnoNia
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVelnoNia));
            panel1 = new System.Windows.Forms.Panel();
            pictureBox1 = new PictureBox();
            label1 = new Label();
            groupBox1 = new GroupBox();
            buttonMandantReorganisieren = new Button();
            buttonLocalDbReparieren = new Button();
            buttonLocalDbStopStart = new Button();
            buttonFernwartungStarten = new Button();
            buttonOrdnerHandbuecherOeffnen = new Button();
            buttonErrorDebugEmail = new Button();
            buttonDatenverzeichnisZipSicherung = new Button();
            buttonSQLBefehlAusfuehren = new Button();
            buttonDownloads = new Button();
            buttonOnlineHilfe = new Button();
            buttonDatenverzeichnisZippenUndVersenden = new Button();
            buttonDatenpfad = new Button();
            groupBox2 = new GroupBox();
            buttonAlsEmailVersenden = new Button();
            panelAllgemeineInformationen = new Panel();
            labelBetriebssystem = new Label();
            labelNetFramework = new Label();
            labelLizenz = new Label();
            labelInstallation = new Label();
            labelProgrammVersion = new Label();
            labelProgrammpfad = new Label();
            labelDatenpfad = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label9 = new Label();
            label8 = new Label();
            menuStrip1 = new MenuStrip();
            dateiToolStripMenuItem = new ToolStripMenuItem();
            informationToolStripMenuItem = new ToolStripMenuItem();
            beendenToolStripMenuItem = new ToolStripMenuItem();
            linkLabel1 = new LinkLabel();
            label7 = new Label();
            buttonFixSsdFestplatte = new Button();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            panelAllgemeineInformationen.SuspendLayout();
            menuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(pictureBox1);
            panel1.Controls.Add(label1);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 24);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(898, 63);
            panel1.TabIndex = 1;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.Pins_Version_flat_16_9;
            pictureBox1.Location = new System.Drawing.Point(12, 10);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(86, 44);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 5;
            pictureBox1.TabStop = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(104, 29);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(206, 25);
            label1.TabIndex = 0;
            label1.Text = "LORVEVIK-Verein Support";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(buttonMandantReorganisieren);
            groupBox1.Controls.Add(buttonLocalDbReparieren);
            groupBox1.Controls.Add(buttonLocalDbStopStart);
            groupBox1.Controls.Add(buttonFernwartungStarten);
            groupBox1.Controls.Add(buttonOrdnerHandbuecherOeffnen);
            groupBox1.Controls.Add(buttonErrorDebugEmail);
            groupBox1.Controls.Add(buttonDatenverzeichnisZipSicherung);
            groupBox1.Controls.Add(buttonSQLBefehlAusfuehren);
            groupBox1.Controls.Add(buttonDownloads);
            groupBox1.Controls.Add(buttonOnlineHilfe);
            groupBox1.Controls.Add(buttonDatenverzeichnisZippenUndVersenden);
            groupBox1.Controls.Add(buttonDatenpfad);
            groupBox1.Location = new System.Drawing.Point(17, 111);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(242, 467);
            groupBox1.TabIndex = 2;
            groupBox1.TabStop = false;
            groupBox1.Text = "Bitte wählen Sie die Funktion aus";
            // 
            // buttonMandantReorganisieren
            // 
            buttonMandantReorganisieren.Location = new System.Drawing.Point(17, 188);
            buttonMandantReorganisieren.Name = "buttonMandantReorganisieren";
            buttonMandantReorganisieren.Size = new System.Drawing.Size(208, 27);
            buttonMandantReorganisieren.TabIndex = 11;
            buttonMandantReorganisieren.Text = "Mandant reorganisieren";
            buttonMandantReorganisieren.UseVisualStyleBackColor = true;
            buttonMandantReorganisieren.Click += buttonMandantReorganisieren_Click;
            // 
            // buttonLocalDbReparieren
            // 
            buttonLocalDbReparieren.Location = new System.Drawing.Point(17, 344);
            buttonLocalDbReparieren.Name = "buttonLocalDbReparieren";
            buttonLocalDbReparieren.Size = new System.Drawing.Size(208, 27);
            buttonLocalDbReparieren.TabIndex = 10;
            buttonLocalDbReparieren.Text = "LocalDB reparieren";
            buttonLocalDbReparieren.UseVisualStyleBackColor = true;
            buttonLocalDbReparieren.Click += buttonLocalDbReparieren_Click;
            // 
            // buttonLocalDbStopStart
            // 
            buttonLocalDbStopStart.Location = new System.Drawing.Point(17, 311);
            buttonLocalDbStopStart.Name = "buttonLocalDbStopStart";
            buttonLocalDbStopStart.Size = new System.Drawing.Size(208, 27);
            buttonLocalDbStopStart.TabIndex = 9;
            buttonLocalDbStopStart.Text = "LocalDB stoppen und neu starten";
            buttonLocalDbStopStart.UseVisualStyleBackColor = true;
            buttonLocalDbStopStart.Click += buttonLocalDbStopStart_Click;
            // 
            // buttonFernwartungStarten
            // 
            buttonFernwartungStarten.Location = new System.Drawing.Point(17, 245);
            buttonFernwartungStarten.Name = "buttonFernwartungStarten";
            buttonFernwartungStarten.Size = new System.Drawing.Size(208, 27);
            buttonFernwartungStarten.TabIndex = 8;
            buttonFernwartungStarten.Text = "Fernwartung starten";
            buttonFernwartungStarten.UseVisualStyleBackColor = true;
            buttonFernwartungStarten.Click += buttonFernwartungStarten_Click;
            // 
            // buttonOrdnerHandbuecherOeffnen
            // 
            buttonOrdnerHandbuecherOeffnen.Location = new System.Drawing.Point(17, 434);
            buttonOrdnerHandbuecherOeffnen.Name = "buttonOrdnerHandbuecherOeffnen";
            buttonOrdnerHandbuecherOeffnen.Size = new System.Drawing.Size(208, 27);
            buttonOrdnerHandbuecherOeffnen.TabIndex = 7;
            buttonOrdnerHandbuecherOeffnen.Text = "Ordner Handbücher öffnen";
            buttonOrdnerHandbuecherOeffnen.UseVisualStyleBackColor = true;
            buttonOrdnerHandbuecherOeffnen.Click += buttonOrdnerHandbuecherOeffnen_Click;
            // 
            // buttonErrorDebugEmail
            // 
            buttonErrorDebugEmail.Location = new System.Drawing.Point(17, 122);
            buttonErrorDebugEmail.Name = "buttonErrorDebugEmail";
            buttonErrorDebugEmail.Size = new System.Drawing.Size(208, 27);
            buttonErrorDebugEmail.TabIndex = 6;
            buttonErrorDebugEmail.Text = "Log-Dateien/db.ini -> E-Mail";
            buttonErrorDebugEmail.UseVisualStyleBackColor = true;
            buttonErrorDebugEmail.Click += buttonErrorDebugEmail_Click;
            // 
            // buttonDatenverzeichnisZipSicherung
            // 
            buttonDatenverzeichnisZipSicherung.Location = new System.Drawing.Point(17, 56);
            buttonDatenverzeichnisZipSicherung.Name = "buttonDatenverzeichnisZipSicherung";
            buttonDatenverzeichnisZipSicherung.Size = new System.Drawing.Size(208, 27);
            buttonDatenverzeichnisZipSicherung.TabIndex = 5;
            buttonDatenverzeichnisZipSicherung.Text = "Datenverzeichnis als .zip sichern";
            buttonDatenverzeichnisZipSicherung.UseVisualStyleBackColor = true;
            buttonDatenverzeichnisZipSicherung.Click += buttonDatenverzeichnisZipSicherung_Click;
            // 
            // buttonSQLBefehlAusfuehren
            // 
            buttonSQLBefehlAusfuehren.Location = new System.Drawing.Point(17, 155);
            buttonSQLBefehlAusfuehren.Name = "buttonSQLBefehlAusfuehren";
            buttonSQLBefehlAusfuehren.Size = new System.Drawing.Size(208, 27);
            buttonSQLBefehlAusfuehren.TabIndex = 4;
            buttonSQLBefehlAusfuehren.Text = "SQL-Befehl ausführen";
            buttonSQLBefehlAusfuehren.UseVisualStyleBackColor = true;
            buttonSQLBefehlAusfuehren.Click += buttonSQLBefehlAusfuehren_Click;
            // 
            // buttonDownloads
            // 
            buttonDownloads.Location = new System.Drawing.Point(17, 278);
            buttonDownloads.Name = "buttonDownloads";
            buttonDownloads.Size = new System.Drawing.Size(208, 27);
            buttonDownloads.TabIndex = 3;
            buttonDownloads.Text = "LORVEVIK-Verein Downloads";
            buttonDownloads.UseVisualStyleBackColor = true;
            buttonDownloads.Click += buttonDownloads_Click;
            // 
            // buttonOnlineHilfe
            // 
            buttonOnlineHilfe.Location = new System.Drawing.Point(17, 401);
            buttonOnlineHilfe.Name = "buttonOnlineHilfe";
            buttonOnlineHilfe.Size = new System.Drawing.Size(208, 27);
            buttonOnlineHilfe.TabIndex = 2;
            buttonOnlineHilfe.Text = "Onlinehilfe öffnen";
            buttonOnlineHilfe.UseVisualStyleBackColor = true;
            buttonOnlineHilfe.Click += buttonOnlineHilfe_Click;
            // 
            // buttonDatenverzeichnisZippenUndVersenden
            // 
            buttonDatenverzeichnisZippenUndVersenden.Location = new System.Drawing.Point(17, 89);
            buttonDatenverzeichnisZippenUndVersenden.Name = "buttonDatenverzeichnisZippenUndVersenden";
            buttonDatenverzeichnisZippenUndVersenden.Size = new System.Drawing.Size(208, 27);
            buttonDatenverzeichnisZippenUndVersenden.TabIndex = 1;
            buttonDatenverzeichnisZippenUndVersenden.Text = "Mandantenverzeichnis -> E-Mail";
            buttonDatenverzeichnisZippenUndVersenden.UseVisualStyleBackColor = true;
            buttonDatenverzeichnisZippenUndVersenden.Click += buttonDatenverzeichnisZippenUndVersenden_Click;
            // 
            // buttonDatenpfad
            // 
            buttonDatenpfad.Location = new System.Drawing.Point(17, 25);
            buttonDatenpfad.Name = "buttonDatenpfad";
            buttonDatenpfad.Size = new System.Drawing.Size(208, 27);
            buttonDatenpfad.TabIndex = 0;
            buttonDatenpfad.Text = "Datenverzeichnis öffnen";
            buttonDatenpfad.UseVisualStyleBackColor = true;
            buttonDatenpfad.Click += buttonDatenpfad_Click;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(buttonAlsEmailVersenden);
            groupBox2.Controls.Add(panelAllgemeineInformationen);
            groupBox2.Location = new System.Drawing.Point(301, 111);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(523, 414);
            groupBox2.TabIndex = 3;
            groupBox2.TabStop = false;
            groupBox2.Text = "Information";
            // 
            // buttonAlsEmailVersenden
            // 
            buttonAlsEmailVersenden.Location = new System.Drawing.Point(321, 385);
            buttonAlsEmailVersenden.Name = "buttonAlsEmailVersenden";
            buttonAlsEmailVersenden.Size = new System.Drawing.Size(196, 23);
            buttonAlsEmailVersenden.TabIndex = 25;
            buttonAlsEmailVersenden.Text = "Information als Email versenden";
            buttonAlsEmailVersenden.UseVisualStyleBackColor = true;
            buttonAlsEmailVersenden.Visible = false;
            buttonAlsEmailVersenden.Click += buttonAlsEmailVersenden_Click;
            // 
            // panelAllgemeineInformationen
            // 
            panelAllgemeineInformationen.Controls.Add(labelBetriebssystem);
            panelAllgemeineInformationen.Controls.Add(labelNetFramework);
            panelAllgemeineInformationen.Controls.Add(labelLizenz);
            panelAllgemeineInformationen.Controls.Add(labelInstallation);
            panelAllgemeineInformationen.Controls.Add(labelProgrammVersion);
            panelAllgemeineInformationen.Controls.Add(labelProgrammpfad);
            panelAllgemeineInformationen.Controls.Add(labelDatenpfad);
            panelAllgemeineInformationen.Controls.Add(label2);
            panelAllgemeineInformationen.Controls.Add(label3);
            panelAllgemeineInformationen.Controls.Add(label4);
            panelAllgemeineInformationen.Controls.Add(label5);
            panelAllgemeineInformationen.Controls.Add(label6);
            panelAllgemeineInformationen.Controls.Add(label9);
            panelAllgemeineInformationen.Controls.Add(label8);
            panelAllgemeineInformationen.Location = new System.Drawing.Point(15, 25);
            panelAllgemeineInformationen.Name = "panelAllgemeineInformationen";
            panelAllgemeineInformationen.Size = new System.Drawing.Size(502, 236);
            panelAllgemeineInformationen.TabIndex = 24;
            // 
            // labelBetriebssystem
            // 
            labelBetriebssystem.AutoSize = true;
            labelBetriebssystem.Location = new System.Drawing.Point(169, 208);
            labelBetriebssystem.Name = "labelBetriebssystem";
            labelBetriebssystem.Size = new System.Drawing.Size(77, 13);
            labelBetriebssystem.TabIndex = 31;
            labelBetriebssystem.Text = "Betriebssystem";
            // 
            // labelNetFramework
            // 
            labelNetFramework.AutoSize = true;
            labelNetFramework.Location = new System.Drawing.Point(169, 182);
            labelNetFramework.Name = "labelNetFramework";
            labelNetFramework.Size = new System.Drawing.Size(84, 13);
            labelNetFramework.TabIndex = 30;
            labelNetFramework.Text = "NET-Framework";
            // 
            // labelLizenz
            // 
            labelLizenz.AutoSize = true;
            labelLizenz.Location = new System.Drawing.Point(169, 130);
            labelLizenz.Name = "labelLizenz";
            labelLizenz.Size = new System.Drawing.Size(48, 13);
            labelLizenz.TabIndex = 28;
            labelLizenz.Text = "LizenzID";
            // 
            // labelInstallation
            // 
            labelInstallation.AutoSize = true;
            labelInstallation.Location = new System.Drawing.Point(169, 90);
            labelInstallation.Name = "labelInstallation";
            labelInstallation.Size = new System.Drawing.Size(57, 13);
            labelInstallation.TabIndex = 27;
            labelInstallation.Text = "Installation";
            // 
            // labelProgrammVersion
            // 
            labelProgrammVersion.AutoSize = true;
            labelProgrammVersion.Location = new System.Drawing.Point(169, 64);
            labelProgrammVersion.Name = "labelProgrammVersion";
            labelProgrammVersion.Size = new System.Drawing.Size(92, 13);
            labelProgrammVersion.TabIndex = 26;
            labelProgrammVersion.Text = "Programm-Version";
            // 
            // labelProgrammpfad
            // 
            labelProgrammpfad.AutoSize = true;
            labelProgrammpfad.Location = new System.Drawing.Point(169, 38);
            labelProgrammpfad.Name = "labelProgrammpfad";
            labelProgrammpfad.Size = new System.Drawing.Size(75, 13);
            labelProgrammpfad.TabIndex = 25;
            labelProgrammpfad.Text = "Programmpfad";
            // 
            // labelDatenpfad
            // 
            labelDatenpfad.AutoSize = true;
            labelDatenpfad.Location = new System.Drawing.Point(169, 12);
            labelDatenpfad.Name = "labelDatenpfad";
            labelDatenpfad.Size = new System.Drawing.Size(57, 13);
            labelDatenpfad.TabIndex = 24;
            labelDatenpfad.Text = "Datenpfad";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(15, 12);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(57, 13);
            label2.TabIndex = 0;
            label2.Text = "Datenpfad";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(15, 38);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(75, 13);
            label3.TabIndex = 2;
            label3.Text = "Programmpfad";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(15, 64);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(92, 13);
            label4.TabIndex = 4;
            label4.Text = "Programm-Version";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(15, 90);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(57, 13);
            label5.TabIndex = 6;
            label5.Text = "Installation";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(15, 130);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(48, 13);
            label6.TabIndex = 8;
            label6.Text = "LizenzID";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(15, 208);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(77, 13);
            label9.TabIndex = 14;
            label9.Text = "Betriebssystem";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(15, 182);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(84, 13);
            label8.TabIndex = 12;
            label8.Text = "NET-Framework";
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { dateiToolStripMenuItem });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(898, 24);
            menuStrip1.TabIndex = 4;
            menuStrip1.Text = "menuStrip1";
            // 
            // dateiToolStripMenuItem
            // 
            dateiToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { informationToolStripMenuItem, beendenToolStripMenuItem });
            dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            dateiToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            dateiToolStripMenuItem.Text = "Datei";
            // 
            // informationToolStripMenuItem
            // 
            informationToolStripMenuItem.Name = "informationToolStripMenuItem";
            informationToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            informationToolStripMenuItem.Text = "Information";
            informationToolStripMenuItem.Click += informationToolStripMenuItem_Click;
            // 
            // beendenToolStripMenuItem
            // 
            beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            beendenToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            beendenToolStripMenuItem.Text = "Beenden";
            beendenToolStripMenuItem.Click += beendenToolStripMenuItem_Click;
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Location = new System.Drawing.Point(14, 581);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new System.Drawing.Size(104, 13);
            linkLabel1.TabIndex = 5;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "https://hersteller.example";
            linkLabel1.LinkClicked += linkLabel1_LinkClicked;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(14, 605);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(50, 13);
            label7.TabIndex = 15;
            label7.Text = "V.4.3.0.4";
            // 
            // buttonFixSsdFestplatte
            // 
            buttonFixSsdFestplatte.Location = new System.Drawing.Point(301, 545);
            buttonFixSsdFestplatte.Name = "buttonFixSsdFestplatte";
            buttonFixSsdFestplatte.Size = new System.Drawing.Size(208, 27);
            buttonFixSsdFestplatte.TabIndex = 12;
            buttonFixSsdFestplatte.Text = "Fix SSD-Festplatte Windows 11";
            buttonFixSsdFestplatte.UseVisualStyleBackColor = true;
            buttonFixSsdFestplatte.Click += buttonFixSsdFestplatte_Click;
            // 
            // FormVelnoNia
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(898, 627);
            Controls.Add(buttonFixSsdFestplatte);
            Controls.Add(label7);
            Controls.Add(linkLabel1);
            Controls.Add(panel1);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(menuStrip1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = ((System.Drawing.Icon)resources.GetObject("$this.Icon"));
            MainMenuStrip = menuStrip1;
            MaximizeBox = false;
            Name = "FormVelnoNia";
            Text = "LORVEVIK-Verein Support";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            panelAllgemeineInformationen.ResumeLayout(false);
            panelAllgemeineInformationen.PerformLayout();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonDatenpfad;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem informationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem beendenToolStripMenuItem;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelAllgemeineInformationen;
        private System.Windows.Forms.Label labelDatenpfad;
        private System.Windows.Forms.Button buttonDatenverzeichnisZippenUndVersenden;
        private System.Windows.Forms.Button buttonSQLBefehlAusfuehren;
        private System.Windows.Forms.Button buttonDownloads;
        private System.Windows.Forms.Button buttonOnlineHilfe;
        private System.Windows.Forms.Button buttonDatenverzeichnisZipSicherung;
        private System.Windows.Forms.Button buttonErrorDebugEmail;
        private System.Windows.Forms.Label labelBetriebssystem;
        private System.Windows.Forms.Label labelNetFramework;
        private System.Windows.Forms.Label labelLizenz;
        private System.Windows.Forms.Label labelInstallation;
        private System.Windows.Forms.Label labelProgrammVersion;
        private System.Windows.Forms.Label labelProgrammpfad;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button buttonOrdnerHandbuecherOeffnen;
        private System.Windows.Forms.Button buttonAlsEmailVersenden;
        private LinkLabel linkLabel1;
        private Button buttonFernwartungStarten;
        private Button buttonLocalDbStopStart;
        private Button buttonLocalDbReparieren;
        private Button buttonMandantReorganisieren;
        private Label label7;
        private Button buttonFixSsdFestplatte;
    }
}
