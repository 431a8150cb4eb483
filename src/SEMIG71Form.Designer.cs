using System;
using System.Drawing;
using System.Windows.Forms;

namespace SEMIG71
{
    partial class SEMIG71Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SEMIG71Form));
            this.LogoPictureBox = new System.Windows.Forms.PictureBox();
            this.Line1Label = new System.Windows.Forms.Label();
            this.Line2Label = new System.Windows.Forms.Label();
            this.RefreshButton = new System.Windows.Forms.Button();
            this.ExportButton = new System.Windows.Forms.Button();
            this.SEMIG71PictureBox = new System.Windows.Forms.PictureBox();
            this.LogTextBox = new System.Windows.Forms.TextBox();
            this.PartsNoTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.LotNoTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ProductionDateTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.QuantityTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.FontButton = new System.Windows.Forms.Button();
            this.Line1TextBox = new System.Windows.Forms.TextBox();
            this.Line2TextBox = new System.Windows.Forms.TextBox();
            this.Line3TextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.Line3Label = new System.Windows.Forms.Label();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.FormatComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ExportFolderTextBox = new System.Windows.Forms.TextBox();
            this.BrowseButton = new System.Windows.Forms.Button();
            this.LicenseTextBox = new System.Windows.Forms.TextBox();
            this.LicenseButton = new System.Windows.Forms.Button();
            this.ResolutionComboBox = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SEMIG71PictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // LogoPictureBox
            // 
            this.LogoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("LogoPictureBox.Image")));
            this.LogoPictureBox.Location = new System.Drawing.Point(12, 228);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.Size = new System.Drawing.Size(101, 70);
            this.LogoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LogoPictureBox.TabIndex = 1;
            this.LogoPictureBox.TabStop = false;
            this.LogoPictureBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LogoPictureBox_MouseDoubleClick);
            this.LogoPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LogoPictureBox_MouseDown);
            this.LogoPictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LogoPictureBox_MouseMove);
            // 
            // Line1Label
            // 
            this.Line1Label.AutoSize = true;
            this.Line1Label.Location = new System.Drawing.Point(10, 310);
            this.Line1Label.Name = "Line1Label";
            this.Line1Label.Size = new System.Drawing.Size(38, 15);
            this.Line1Label.TabIndex = 2;
            this.Line1Label.Text = "Line 1";
            this.Line1Label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Line1Label_MouseDown);
            this.Line1Label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Line1Label_MouseMove);
            // 
            // Line2Label
            // 
            this.Line2Label.AutoSize = true;
            this.Line2Label.Location = new System.Drawing.Point(10, 350);
            this.Line2Label.Name = "Line2Label";
            this.Line2Label.Size = new System.Drawing.Size(38, 15);
            this.Line2Label.TabIndex = 3;
            this.Line2Label.Text = "Line 2";
            this.Line2Label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Line2Label_MouseDown);
            this.Line2Label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Line2Label_MouseMove);
            // 
            // RefreshButton
            // 
            this.RefreshButton.Location = new System.Drawing.Point(10, 187);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(75, 23);
            this.RefreshButton.TabIndex = 4;
            this.RefreshButton.Text = "Refresh";
            this.RefreshButton.UseVisualStyleBackColor = true;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // ExportButton
            // 
            this.ExportButton.Location = new System.Drawing.Point(643, 188);
            this.ExportButton.Name = "ExportButton";
            this.ExportButton.Size = new System.Drawing.Size(75, 23);
            this.ExportButton.TabIndex = 5;
            this.ExportButton.Text = "Export";
            this.ExportButton.UseVisualStyleBackColor = true;
            this.ExportButton.Click += new System.EventHandler(this.ExportButton_Click);
            // 
            // SEMIG71PictureBox
            // 
            this.SEMIG71PictureBox.Location = new System.Drawing.Point(240, 220);
            this.SEMIG71PictureBox.Name = "SEMIG71PictureBox";
            this.SEMIG71PictureBox.Size = new System.Drawing.Size(480, 240);
            this.SEMIG71PictureBox.TabIndex = 6;
            this.SEMIG71PictureBox.TabStop = false;
            // 
            // LogTextBox
            // 
            this.LogTextBox.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LogTextBox.Location = new System.Drawing.Point(0, 475);
            this.LogTextBox.Name = "LogTextBox";
            this.LogTextBox.ReadOnly = true;
            this.LogTextBox.Size = new System.Drawing.Size(732, 23);
            this.LogTextBox.TabIndex = 7;
            this.LogTextBox.TabStop = false;
            // 
            // PartsNoTextBox
            // 
            this.PartsNoTextBox.Location = new System.Drawing.Point(464, 49);
            this.PartsNoTextBox.Name = "PartsNoTextBox";
            this.PartsNoTextBox.Size = new System.Drawing.Size(254, 23);
            this.PartsNoTextBox.TabIndex = 8;
            this.PartsNoTextBox.TextChanged += new System.EventHandler(this.PartsNoTextBox_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(376, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 15);
            this.label3.TabIndex = 9;
            this.label3.Text = "Part No.";
            // 
            // LotNoTextBox
            // 
            this.LotNoTextBox.Location = new System.Drawing.Point(464, 91);
            this.LotNoTextBox.Name = "LotNoTextBox";
            this.LotNoTextBox.Size = new System.Drawing.Size(254, 23);
            this.LotNoTextBox.TabIndex = 10;
            this.LotNoTextBox.TextChanged += new System.EventHandler(this.LotNoTextBox_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(376, 91);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 15);
            this.label4.TabIndex = 11;
            this.label4.Text = "Lot No.";
            // 
            // ProductionDateTextBox
            // 
            this.ProductionDateTextBox.Location = new System.Drawing.Point(618, 139);
            this.ProductionDateTextBox.Name = "ProductionDateTextBox";
            this.ProductionDateTextBox.Size = new System.Drawing.Size(100, 23);
            this.ProductionDateTextBox.TabIndex = 12;
            this.ProductionDateTextBox.TextChanged += new System.EventHandler(this.ProductionDateTextBox_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(618, 122);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 15);
            this.label5.TabIndex = 13;
            this.label5.Text = "Date";
            // 
            // QuantityTextBox
            // 
            this.QuantityTextBox.Location = new System.Drawing.Point(376, 139);
            this.QuantityTextBox.Name = "QuantityTextBox";
            this.QuantityTextBox.Size = new System.Drawing.Size(183, 23);
            this.QuantityTextBox.TabIndex = 14;
            this.QuantityTextBox.TextChanged += new System.EventHandler(this.QuantityTextBox_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(376, 121);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 15);
            this.label6.TabIndex = 15;
            this.label6.Text = "Quantity";
            // 
            // FontButton
            // 
            this.FontButton.Location = new System.Drawing.Point(163, 10);
            this.FontButton.Name = "FontButton";
            this.FontButton.Size = new System.Drawing.Size(75, 23);
            this.FontButton.TabIndex = 17;
            this.FontButton.Text = "Font";
            this.FontButton.UseVisualStyleBackColor = true;
            this.FontButton.Click += new System.EventHandler(this.FontButton_Click);
            // 
            // Line1TextBox
            // 
            this.Line1TextBox.Location = new System.Drawing.Point(104, 40);
            this.Line1TextBox.Name = "Line1TextBox";
            this.Line1TextBox.Size = new System.Drawing.Size(134, 23);
            this.Line1TextBox.TabIndex = 18;
            this.Line1TextBox.TextChanged += new System.EventHandler(this.Line1TextBox_TextChanged);
            // 
            // Line2TextBox
            // 
            this.Line2TextBox.Location = new System.Drawing.Point(104, 79);
            this.Line2TextBox.Name = "Line2TextBox";
            this.Line2TextBox.Size = new System.Drawing.Size(134, 23);
            this.Line2TextBox.TabIndex = 19;
            this.Line2TextBox.TextChanged += new System.EventHandler(this.Line2TextBox_TextChanged);
            // 
            // Line3TextBox
            // 
            this.Line3TextBox.Location = new System.Drawing.Point(104, 115);
            this.Line3TextBox.Name = "Line3TextBox";
            this.Line3TextBox.Size = new System.Drawing.Size(134, 23);
            this.Line3TextBox.TabIndex = 20;
            this.Line3TextBox.TextChanged += new System.EventHandler(this.Line3TextBox_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(23, 39);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(38, 15);
            this.label7.TabIndex = 21;
            this.label7.Text = "Line 1";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(23, 78);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 15);
            this.label8.TabIndex = 22;
            this.label8.Text = "Line 2";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(23, 114);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(38, 15);
            this.label9.TabIndex = 23;
            this.label9.Text = "Line 3";
            // 
            // Line3Label
            // 
            this.Line3Label.AutoSize = true;
            this.Line3Label.Location = new System.Drawing.Point(10, 400);
            this.Line3Label.Name = "Line3Label";
            this.Line3Label.Size = new System.Drawing.Size(38, 15);
            this.Line3Label.TabIndex = 24;
            this.Line3Label.Text = "Line 3";
            this.Line3Label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Line3Label_MouseDown);
            this.Line3Label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Line3Label_MouseMove);
            // 
            // FormatComboBox
            // 
            this.FormatComboBox.FormattingEnabled = true;
            this.FormatComboBox.Items.AddRange(new object[] {
            "PNG",
            "JPG",
            "SVG"});
            this.FormatComboBox.Location = new System.Drawing.Point(298, 188);
            this.FormatComboBox.Name = "FormatComboBox";
            this.FormatComboBox.Size = new System.Drawing.Size(76, 23);
            this.FormatComboBox.TabIndex = 25;
            this.FormatComboBox.SelectedValueChanged += new System.EventHandler(this.FormatComboBox_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(298, 171);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 15);
            this.label1.TabIndex = 26;
            this.label1.Text = "Format";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(501, 171);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 15);
            this.label2.TabIndex = 27;
            this.label2.Text = "Export Folder";
            // 
            // ExportFolderTextBox
            // 
            this.ExportFolderTextBox.Location = new System.Drawing.Point(501, 189);
            this.ExportFolderTextBox.Name = "ExportFolderTextBox";
            this.ExportFolderTextBox.ReadOnly = true;
            this.ExportFolderTextBox.Size = new System.Drawing.Size(100, 23);
            this.ExportFolderTextBox.TabIndex = 28;
            this.ExportFolderTextBox.TabStop = false;
            // 
            // BrowseButton
            // 
            this.BrowseButton.Location = new System.Drawing.Point(445, 189);
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.Size = new System.Drawing.Size(55, 23);
            this.BrowseButton.TabIndex = 29;
            this.BrowseButton.Text = "Browse";
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // LicenseTextBox
            // 
            this.LicenseTextBox.Location = new System.Drawing.Point(464, 10);
            this.LicenseTextBox.Name = "LicenseTextBox";
            this.LicenseTextBox.ReadOnly = true;
            this.LicenseTextBox.Size = new System.Drawing.Size(254, 23);
            this.LicenseTextBox.TabIndex = 30;
            this.LicenseTextBox.TabStop = false;
            // 
            // LicenseButton
            // 
            this.LicenseButton.Location = new System.Drawing.Point(376, 10);
            this.LicenseButton.Name = "LicenseButton";
            this.LicenseButton.Size = new System.Drawing.Size(75, 23);
            this.LicenseButton.TabIndex = 31;
            this.LicenseButton.Text = "License";
            this.LicenseButton.UseVisualStyleBackColor = true;
            this.LicenseButton.Click += new System.EventHandler(this.LicenseButton_Click);
            // 
            // ResolutionComboBox
            // 
            this.ResolutionComboBox.FormattingEnabled = true;
            this.ResolutionComboBox.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "2400"});
            this.ResolutionComboBox.Location = new System.Drawing.Point(163, 186);
            this.ResolutionComboBox.Name = "ResolutionComboBox";
            this.ResolutionComboBox.Size = new System.Drawing.Size(75, 23);
            this.ResolutionComboBox.TabIndex = 32;
            this.ResolutionComboBox.SelectedValueChanged += new System.EventHandler(this.ResolutionComboBox_SelectedValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(163, 171);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(25, 15);
            this.label10.TabIndex = 33;
            this.label10.Text = "DPI";
            // 
            // SEMIG71Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(730, 497);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.ResolutionComboBox);
            this.Controls.Add(this.LicenseButton);
            this.Controls.Add(this.LicenseTextBox);
            this.Controls.Add(this.BrowseButton);
            this.Controls.Add(this.ExportFolderTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.FormatComboBox);
            this.Controls.Add(this.Line3Label);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.Line3TextBox);
            this.Controls.Add(this.Line2TextBox);
            this.Controls.Add(this.Line1TextBox);
            this.Controls.Add(this.FontButton);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.QuantityTextBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ProductionDateTextBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.LotNoTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.PartsNoTextBox);
            this.Controls.Add(this.LogTextBox);
            this.Controls.Add(this.SEMIG71PictureBox);
            this.Controls.Add(this.ExportButton);
            this.Controls.Add(this.RefreshButton);
            this.Controls.Add(this.Line2Label);
            this.Controls.Add(this.Line1Label);
            this.Controls.Add(this.LogoPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SEMIG71Form";
            this.Text = "SEMI G71 Label";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SEMIG71Form_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SEMIG71Form_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SEMIG71PictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private PictureBox LogoPictureBox;
        private Label Line1Label;
        private Label Line2Label;
        private Button RefreshButton;
        private Button ExportButton;
        private PictureBox SEMIG71PictureBox;
        private TextBox LogTextBox;
        private TextBox PartsNoTextBox;
        private Label label3;
        private TextBox LotNoTextBox;
        private Label label4;
        private TextBox ProductionDateTextBox;
        private Label label5;
        private TextBox QuantityTextBox;
        private Label label6;
        private Button FontButton;
        private TextBox Line1TextBox;
        private TextBox Line2TextBox;
        private TextBox Line3TextBox;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label Line3Label;
        private FontDialog fontDialog1;
        private ComboBox FormatComboBox;
        private Label label1;
        private Label label2;
        private TextBox ExportFolderTextBox;
        private Button BrowseButton;
        private TextBox LicenseTextBox;
        private Button LicenseButton;
        private ComboBox ResolutionComboBox;
        private Label label10;
    }
}
