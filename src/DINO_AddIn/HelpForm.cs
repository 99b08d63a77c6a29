/*
 * Shows a four-page help wizard in one fixed-size window: four panels of about the same size are
 * stacked at the window's origin, and only the introduction panel starts visible. Each >> and <<
 * button, and each blue link label on the introduction page, calls one of four handlers that shows
 * exactly one panel and hides the other three. The pages run introduction, connection test,
 * fetching data, then Excel output.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DINO_AddIn
{
	public class HelpForm : Form
	{
		private Panel iniHelpPanel;
		private Label iniLabel1;
		private Label iniTitleLabel;
		private RichTextBox iniTextBox1;
		private Button iniFwdButton;
		private Label iniLabel2;
		private Panel TestPanel;
		private Button TestFwrButton;
		private RichTextBox TestTextBox1;
		private Label TestTitleLabel;
		private Button TestbackButton;
		private Panel HaalPanel;
		private Button HaalFwdButton;
		private RichTextBox HaalTextBox1;
		private Label HaalTitle;
		private Button HaalBackButton;
		private Label iniLabel3;
		/// <summary>
		/// These six column labels start hidden; the output panel's picture box covers the same
		/// strip, from y=96 to 127, instead.
		/// </summary>
		private Label Col6Label;
		private Label Col5Label;
		private Label Col4Label;
		private Label Col3Label;
		private Label Col2Label;
		private Label Col1Label;
		private Panel UitvoerPanel;
		private Button UitVoerBackButton;
		private RichTextBox UitvoerTextBox1;
		private Label UitvoerTitleLabel;
		private PictureBox UitvoerPictureBox;

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		private System.ComponentModel.IContainer components = null;

		public HelpForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpForm));
            this.iniHelpPanel = new System.Windows.Forms.Panel();
            this.iniLabel1 = new System.Windows.Forms.Label();
            this.iniLabel3 = new System.Windows.Forms.Label();
            this.iniFwdButton = new System.Windows.Forms.Button();
            this.iniLabel2 = new System.Windows.Forms.Label();
            this.iniTextBox1 = new System.Windows.Forms.RichTextBox();
            this.iniTitleLabel = new System.Windows.Forms.Label();
            this.UitvoerPanel = new System.Windows.Forms.Panel();
            this.UitVoerBackButton = new System.Windows.Forms.Button();
            this.Col6Label = new System.Windows.Forms.Label();
            this.Col5Label = new System.Windows.Forms.Label();
            this.Col4Label = new System.Windows.Forms.Label();
            this.Col3Label = new System.Windows.Forms.Label();
            this.Col2Label = new System.Windows.Forms.Label();
            this.Col1Label = new System.Windows.Forms.Label();
            this.UitvoerTextBox1 = new System.Windows.Forms.RichTextBox();
            this.UitvoerTitleLabel = new System.Windows.Forms.Label();
            this.TestPanel = new System.Windows.Forms.Panel();
            this.TestbackButton = new System.Windows.Forms.Button();
            this.TestFwrButton = new System.Windows.Forms.Button();
            this.TestTextBox1 = new System.Windows.Forms.RichTextBox();
            this.TestTitleLabel = new System.Windows.Forms.Label();
            this.HaalPanel = new System.Windows.Forms.Panel();
            this.HaalFwdButton = new System.Windows.Forms.Button();
            this.HaalBackButton = new System.Windows.Forms.Button();
            this.HaalTextBox1 = new System.Windows.Forms.RichTextBox();
            this.HaalTitle = new System.Windows.Forms.Label();
            this.UitvoerPictureBox = new System.Windows.Forms.PictureBox();
            this.iniHelpPanel.SuspendLayout();
            this.UitvoerPanel.SuspendLayout();
            this.TestPanel.SuspendLayout();
            this.HaalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UitvoerPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // iniHelpPanel
            // 
            this.iniHelpPanel.Controls.Add(this.iniLabel1);
            this.iniHelpPanel.Controls.Add(this.iniLabel3);
            this.iniHelpPanel.Controls.Add(this.iniFwdButton);
            this.iniHelpPanel.Controls.Add(this.iniLabel2);
            this.iniHelpPanel.Controls.Add(this.iniTextBox1);
            this.iniHelpPanel.Controls.Add(this.iniTitleLabel);
            this.iniHelpPanel.Location = new System.Drawing.Point(1, 1);
            this.iniHelpPanel.Name = "iniHelpPanel";
            this.iniHelpPanel.Size = new System.Drawing.Size(446, 409);
            this.iniHelpPanel.TabIndex = 0;
            // 
            // iniLabel1
            // 
            this.iniLabel1.AutoSize = true;
            this.iniLabel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iniLabel1.ForeColor = System.Drawing.Color.Blue;
            this.iniLabel1.Location = new System.Drawing.Point(34, 141);
            this.iniLabel1.Name = "iniLabel1";
            this.iniLabel1.Size = new System.Drawing.Size(197, 14);
            this.iniLabel1.TabIndex = 3;
            this.iniLabel1.Text = "- Test de verbinding met DINO ";
            this.iniLabel1.Click += new System.EventHandler(this.goToTestPanel);
            // 
            // iniLabel3
            // 
            this.iniLabel3.AutoSize = true;
            this.iniLabel3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iniLabel3.ForeColor = System.Drawing.Color.Blue;
            this.iniLabel3.Location = new System.Drawing.Point(34, 203);
            this.iniLabel3.Name = "iniLabel3";
            this.iniLabel3.Size = new System.Drawing.Size(214, 14);
            this.iniLabel3.TabIndex = 5;
            this.iniLabel3.Text = "- Uitvoer in een Excel spreadsheet";
            this.iniLabel3.Click += new System.EventHandler(this.goToUitvoerPanel);
            // 
            // iniFwdButton
            // 
            this.iniFwdButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iniFwdButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.iniFwdButton.Location = new System.Drawing.Point(403, 377);
            this.iniFwdButton.Name = "iniFwdButton";
            this.iniFwdButton.Size = new System.Drawing.Size(33, 22);
            this.iniFwdButton.TabIndex = 4;
            this.iniFwdButton.Text = ">>";
            this.iniFwdButton.UseVisualStyleBackColor = true;
            this.iniFwdButton.Click += new System.EventHandler(this.goToTestPanel);
            // 
            // iniLabel2
            // 
            this.iniLabel2.AutoSize = true;
            this.iniLabel2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iniLabel2.ForeColor = System.Drawing.Color.Blue;
            this.iniLabel2.Location = new System.Drawing.Point(34, 172);
            this.iniLabel2.Name = "iniLabel2";
            this.iniLabel2.Size = new System.Drawing.Size(117, 14);
            this.iniLabel2.TabIndex = 3;
            this.iniLabel2.Text = "- Haal de data op ";
            this.iniLabel2.Click += new System.EventHandler(this.goToHaalPanel);
            // 
            // iniTextBox1
            // 
            this.iniTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.iniTextBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iniTextBox1.Location = new System.Drawing.Point(17, 40);
            this.iniTextBox1.Name = "iniTextBox1";
            this.iniTextBox1.Size = new System.Drawing.Size(418, 329);
            this.iniTextBox1.TabIndex = 2;
            this.iniTextBox1.Text = resources.GetString("iniTextBox1.Text");
            // 
            // iniTitleLabel
            // 
            this.iniTitleLabel.AutoSize = true;
            this.iniTitleLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iniTitleLabel.Location = new System.Drawing.Point(14, 11);
            this.iniTitleLabel.Name = "iniTitleLabel";
            this.iniTitleLabel.Size = new System.Drawing.Size(197, 16);
            this.iniTitleLabel.TabIndex = 0;
            this.iniTitleLabel.Text = "DINO WebService Introductie";
            // 
            // UitvoerPanel
            // 
            this.UitvoerPanel.Controls.Add(this.UitvoerPictureBox);
            this.UitvoerPanel.Controls.Add(this.UitVoerBackButton);
            this.UitvoerPanel.Controls.Add(this.Col6Label);
            this.UitvoerPanel.Controls.Add(this.Col5Label);
            this.UitvoerPanel.Controls.Add(this.Col4Label);
            this.UitvoerPanel.Controls.Add(this.Col3Label);
            this.UitvoerPanel.Controls.Add(this.Col2Label);
            this.UitvoerPanel.Controls.Add(this.Col1Label);
            this.UitvoerPanel.Controls.Add(this.UitvoerTextBox1);
            this.UitvoerPanel.Controls.Add(this.UitvoerTitleLabel);
            this.UitvoerPanel.Location = new System.Drawing.Point(0, 0);
            this.UitvoerPanel.Name = "UitvoerPanel";
            this.UitvoerPanel.Size = new System.Drawing.Size(446, 409);
            this.UitvoerPanel.TabIndex = 12;
            this.UitvoerPanel.Visible = false;
            // 
            // UitVoerBackButton
            // 
            this.UitVoerBackButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UitVoerBackButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.UitVoerBackButton.Location = new System.Drawing.Point(11, 376);
            this.UitVoerBackButton.Name = "UitVoerBackButton";
            this.UitVoerBackButton.Size = new System.Drawing.Size(33, 22);
            this.UitVoerBackButton.TabIndex = 4;
            this.UitVoerBackButton.Text = "<<";
            this.UitVoerBackButton.UseVisualStyleBackColor = true;
            this.UitVoerBackButton.Click += new System.EventHandler(this.goToHaalPanel);
            // 
            // Col6Label
            // 
            this.Col6Label.AutoSize = true;
            this.Col6Label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Col6Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Col6Label.Location = new System.Drawing.Point(291, 104);
            this.Col6Label.Name = "Col6Label";
            this.Col6Label.Size = new System.Drawing.Size(134, 15);
            this.Col6Label.TabIndex = 11;
            this.Col6Label.Text = "Weerstand (c-waarde)";
            this.Col6Label.Visible = false;
            // 
            // Col5Label
            // 
            this.Col5Label.AutoSize = true;
            this.Col5Label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Col5Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Col5Label.Location = new System.Drawing.Point(172, 104);
            this.Col5Label.Name = "Col5Label";
            this.Col5Label.Size = new System.Drawing.Size(120, 15);
            this.Col5Label.TabIndex = 10;
            this.Col5Label.Text = "Transmissiviteit(kD)";
            this.Col5Label.Visible = false;
            // 
            // Col4Label
            // 
            this.Col4Label.AutoSize = true;
            this.Col4Label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Col4Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Col4Label.Location = new System.Drawing.Point(125, 104);
            this.Col4Label.Name = "Col4Label";
            this.Col4Label.Size = new System.Drawing.Size(48, 15);
            this.Col4Label.TabIndex = 9;
            this.Col4Label.Text = "Bottom";
            this.Col4Label.Visible = false;
            // 
            // Col3Label
            // 
            this.Col3Label.AutoSize = true;
            this.Col3Label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Col3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Col3Label.Location = new System.Drawing.Point(95, 104);
            this.Col3Label.Name = "Col3Label";
            this.Col3Label.Size = new System.Drawing.Size(31, 15);
            this.Col3Label.TabIndex = 8;
            this.Col3Label.Text = "Top";
            this.Col3Label.Visible = false;
            // 
            // Col2Label
            // 
            this.Col2Label.AutoSize = true;
            this.Col2Label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Col2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Col2Label.Location = new System.Drawing.Point(58, 104);
            this.Col2Label.Name = "Col2Label";
            this.Col2Label.Size = new System.Drawing.Size(38, 15);
            this.Col2Label.TabIndex = 7;
            this.Col2Label.Text = "Code";
            this.Col2Label.Visible = false;
            // 
            // Col1Label
            // 
            this.Col1Label.AutoSize = true;
            this.Col1Label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Col1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Col1Label.Location = new System.Drawing.Point(18, 104);
            this.Col1Label.Name = "Col1Label";
            this.Col1Label.Size = new System.Drawing.Size(41, 15);
            this.Col1Label.TabIndex = 6;
            this.Col1Label.Text = "Name";
            this.Col1Label.Visible = false;
            // 
            // UitvoerTextBox1
            // 
            this.UitvoerTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.UitvoerTextBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UitvoerTextBox1.Location = new System.Drawing.Point(17, 40);
            this.UitvoerTextBox1.Name = "UitvoerTextBox1";
            this.UitvoerTextBox1.Size = new System.Drawing.Size(418, 329);
            this.UitvoerTextBox1.TabIndex = 2;
            this.UitvoerTextBox1.Text = resources.GetString("UitvoerTextBox1.Text");
            // 
            // UitvoerTitleLabel
            // 
            this.UitvoerTitleLabel.AutoSize = true;
            this.UitvoerTitleLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UitvoerTitleLabel.Location = new System.Drawing.Point(14, 11);
            this.UitvoerTitleLabel.Name = "UitvoerTitleLabel";
            this.UitvoerTitleLabel.Size = new System.Drawing.Size(220, 16);
            this.UitvoerTitleLabel.TabIndex = 0;
            this.UitvoerTitleLabel.Text = "Uitvoer in een Excel spreadsheet";
            // 
            // TestPanel
            // 
            this.TestPanel.Controls.Add(this.TestbackButton);
            this.TestPanel.Controls.Add(this.TestFwrButton);
            this.TestPanel.Controls.Add(this.TestTextBox1);
            this.TestPanel.Controls.Add(this.TestTitleLabel);
            this.TestPanel.Location = new System.Drawing.Point(0, 0);
            this.TestPanel.Name = "TestPanel";
            this.TestPanel.Size = new System.Drawing.Size(446, 409);
            this.TestPanel.TabIndex = 5;
            this.TestPanel.Visible = false;
            // 
            // TestbackButton
            // 
            this.TestbackButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TestbackButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TestbackButton.Location = new System.Drawing.Point(17, 377);
            this.TestbackButton.Name = "TestbackButton";
            this.TestbackButton.Size = new System.Drawing.Size(33, 22);
            this.TestbackButton.TabIndex = 5;
            this.TestbackButton.Text = "<<";
            this.TestbackButton.UseVisualStyleBackColor = true;
            this.TestbackButton.Click += new System.EventHandler(this.goToIniPanel);
            // 
            // TestFwrButton
            // 
            this.TestFwrButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TestFwrButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TestFwrButton.Location = new System.Drawing.Point(403, 377);
            this.TestFwrButton.Name = "TestFwrButton";
            this.TestFwrButton.Size = new System.Drawing.Size(33, 22);
            this.TestFwrButton.TabIndex = 4;
            this.TestFwrButton.Text = ">>";
            this.TestFwrButton.UseVisualStyleBackColor = true;
            this.TestFwrButton.Click += new System.EventHandler(this.goToHaalPanel);
            // 
            // TestTextBox1
            // 
            this.TestTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TestTextBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TestTextBox1.Location = new System.Drawing.Point(17, 40);
            this.TestTextBox1.Name = "TestTextBox1";
            this.TestTextBox1.Size = new System.Drawing.Size(418, 329);
            this.TestTextBox1.TabIndex = 2;
            this.TestTextBox1.Text = resources.GetString("TestTextBox1.Text");
            // 
            // TestTitleLabel
            // 
            this.TestTitleLabel.AutoSize = true;
            this.TestTitleLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TestTitleLabel.Location = new System.Drawing.Point(14, 11);
            this.TestTitleLabel.Name = "TestTitleLabel";
            this.TestTitleLabel.Size = new System.Drawing.Size(129, 16);
            this.TestTitleLabel.TabIndex = 0;
            this.TestTitleLabel.Text = "Test de Verbinding";
            // 
            // HaalPanel
            // 
            this.HaalPanel.Controls.Add(this.HaalFwdButton);
            this.HaalPanel.Controls.Add(this.HaalBackButton);
            this.HaalPanel.Controls.Add(this.HaalTextBox1);
            this.HaalPanel.Controls.Add(this.HaalTitle);
            this.HaalPanel.Location = new System.Drawing.Point(-1, 0);
            this.HaalPanel.Name = "HaalPanel";
            this.HaalPanel.Size = new System.Drawing.Size(448, 410);
            this.HaalPanel.TabIndex = 5;
            this.HaalPanel.Visible = false;
            // 
            // HaalFwdButton
            // 
            this.HaalFwdButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HaalFwdButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.HaalFwdButton.Location = new System.Drawing.Point(403, 377);
            this.HaalFwdButton.Name = "HaalFwdButton";
            this.HaalFwdButton.Size = new System.Drawing.Size(33, 22);
            this.HaalFwdButton.TabIndex = 4;
            this.HaalFwdButton.Text = ">>";
            this.HaalFwdButton.UseVisualStyleBackColor = true;
            this.HaalFwdButton.Click += new System.EventHandler(this.goToUitvoerPanel);
            // 
            // HaalBackButton
            // 
            this.HaalBackButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HaalBackButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.HaalBackButton.Location = new System.Drawing.Point(11, 376);
            this.HaalBackButton.Name = "HaalBackButton";
            this.HaalBackButton.Size = new System.Drawing.Size(33, 22);
            this.HaalBackButton.TabIndex = 6;
            this.HaalBackButton.Text = "<<";
            this.HaalBackButton.UseVisualStyleBackColor = true;
            this.HaalBackButton.Click += new System.EventHandler(this.goToTestPanel);
            // 
            // HaalTextBox1
            // 
            this.HaalTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.HaalTextBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HaalTextBox1.Location = new System.Drawing.Point(17, 40);
            this.HaalTextBox1.Name = "HaalTextBox1";
            this.HaalTextBox1.Size = new System.Drawing.Size(418, 329);
            this.HaalTextBox1.TabIndex = 2;
            this.HaalTextBox1.Text = resources.GetString("HaalTextBox1.Text");
            // 
            // HaalTitle
            // 
            this.HaalTitle.AutoSize = true;
            this.HaalTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HaalTitle.Location = new System.Drawing.Point(14, 11);
            this.HaalTitle.Name = "HaalTitle";
            this.HaalTitle.Size = new System.Drawing.Size(110, 16);
            this.HaalTitle.TabIndex = 0;
            this.HaalTitle.Text = "Haal de data op";
            // 
            // UitvoerPictureBox
            // 
            this.UitvoerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("UitvoerPictureBox.Image")));
            this.UitvoerPictureBox.InitialImage = ((System.Drawing.Image)(resources.GetObject("UitvoerPictureBox.InitialImage")));
            this.UitvoerPictureBox.Location = new System.Drawing.Point(18, 96);
            this.UitvoerPictureBox.Name = "UitvoerPictureBox";
            this.UitvoerPictureBox.Size = new System.Drawing.Size(407, 31);
            this.UitvoerPictureBox.TabIndex = 12;
            this.UitvoerPictureBox.TabStop = false;
            // 
            // HelpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(448, 412);
            this.Controls.Add(this.UitvoerPanel);
            this.Controls.Add(this.iniHelpPanel);
            this.Controls.Add(this.TestPanel);
            this.Controls.Add(this.HaalPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "HelpForm";
            this.Text = "DINO WebService Help";
            this.iniHelpPanel.ResumeLayout(false);
            this.iniHelpPanel.PerformLayout();
            this.UitvoerPanel.ResumeLayout(false);
            this.UitvoerPanel.PerformLayout();
            this.TestPanel.ResumeLayout(false);
            this.TestPanel.PerformLayout();
            this.HaalPanel.ResumeLayout(false);
            this.HaalPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UitvoerPictureBox)).EndInit();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Each handler sets all four Visible flags, so a new panel must be added to every handler
		/// or it may stay visible under another page.
		/// </summary>
		private void goToIniPanel(Object sender, EventArgs e)
		{
			this.iniHelpPanel.Visible = true;
			this.TestPanel.Visible=false;
			this.HaalPanel.Visible=false;
			this.UitvoerPanel.Visible =false;
		}
		private void goToTestPanel(Object sender, EventArgs e)
		{
			this.iniHelpPanel.Visible = false;
			this.TestPanel.Visible=true;
			this.HaalPanel.Visible=false;
			this.UitvoerPanel.Visible =false;
		}
		private void goToHaalPanel(Object sender, EventArgs e)
		{
			this.iniHelpPanel.Visible = false;
			this.TestPanel.Visible=false;
			this.HaalPanel.Visible=true;
			this.UitvoerPanel.Visible =false;
		}
		private void goToUitvoerPanel(Object sender, EventArgs e)
		{
			this.iniHelpPanel.Visible = false;
			this.TestPanel.Visible=false;
			this.HaalPanel.Visible=false;
			this.UitvoerPanel.Visible =true;
		}
	}
}
