/*
 * Modal dialog that lets the user test a service URL, pick a model and enter X and Y, then samples
 * one column and passes it on through DinoCallFinishedEvent. Test/Update calls listModels and
 * fills the model list in the same order as the models array, which Run later indexes by selected
 * position. Run stays disabled until a test finds models, and any change to the URL text disables
 * it again. The X and Y text handlers set error labels that correctParameters checks before Run
 * calls sampleColumn. Closing is cancelled and the form hidden, so the single instance is reused.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DINO_AddIn
{
  /// <summary>
  /// The handler receives only the event args, with no sender.
  /// </summary>
  public delegate void DinoCallFinishedEventHandler(DinoCallFinishedEventArgs dinoCallFinishedEventArgs);

  public class ServiceForm : Form
  {
    /// <summary>
    /// Null until the first successful listModels call; index i matches combo item i.
    /// </summary>
    private Geo3DModel[] models;
    private HelpForm myHelpForm;
    private System.Windows.Forms.Label urlLabel;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label urlErrorLabel;
    private System.Windows.Forms.Button testButton;
    private System.Windows.Forms.TextBox urlTextBox;
    private System.Windows.Forms.Label modelLabel;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.ComboBox modelComboBox;
    private System.Windows.Forms.Label xLabel;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Label xErrorLabel;
    private System.Windows.Forms.TextBox xTextBox;
    private System.Windows.Forms.Label yLabel;
    private System.Windows.Forms.TextBox yTextBox;
    private System.Windows.Forms.Button RunButton;
    private System.Windows.Forms.Label errorLabel;
    private System.Windows.Forms.Label yErrorLabel;
    private System.Windows.Forms.Button helpButton;
    private System.Windows.Forms.Label versionLabel;

    public event DinoCallFinishedEventHandler DinoCallFinishedEvent;
    /// <summary>
    /// A new proxy is created for every test and every run, using the URL text current at that
    /// moment.
    /// </summary>
    private Geo3DModelService DinoService = null;
    private System.ComponentModel.Container components = null;

    //This should be calles by the add-in process
    public ServiceForm(string url)
    {
      InitializeComponent();
      urlTextBox.Text = url;
      // Selects the placeholder item that stays until models are retrieved.
      modelComboBox.SelectedIndex = 0;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServiceForm));
      this.urlLabel = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.urlErrorLabel = new System.Windows.Forms.Label();
      this.testButton = new System.Windows.Forms.Button();
      this.urlTextBox = new System.Windows.Forms.TextBox();
      this.modelLabel = new System.Windows.Forms.Label();
      this.panel2 = new System.Windows.Forms.Panel();
      this.helpButton = new System.Windows.Forms.Button();
      this.modelComboBox = new System.Windows.Forms.ComboBox();
      this.xLabel = new System.Windows.Forms.Label();
      this.panel3 = new System.Windows.Forms.Panel();
      this.yErrorLabel = new System.Windows.Forms.Label();
      this.xTextBox = new System.Windows.Forms.TextBox();
      this.yLabel = new System.Windows.Forms.Label();
      this.yTextBox = new System.Windows.Forms.TextBox();
      this.xErrorLabel = new System.Windows.Forms.Label();
      this.RunButton = new System.Windows.Forms.Button();
      this.errorLabel = new System.Windows.Forms.Label();
      this.versionLabel = new System.Windows.Forms.Label();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panel3.SuspendLayout();
      this.SuspendLayout();
      // 
      // urlLabel
      // 
      this.urlLabel.AutoSize = true;
      this.urlLabel.Location = new System.Drawing.Point(13, 13);
      this.urlLabel.Name = "urlLabel";
      this.urlLabel.Size = new System.Drawing.Size(68, 13);
      this.urlLabel.TabIndex = 0;
      this.urlLabel.Text = "Service URL";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.urlErrorLabel);
      this.panel1.Controls.Add(this.testButton);
      this.panel1.Controls.Add(this.urlTextBox);
      this.panel1.Location = new System.Drawing.Point(5, 5);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(482, 81);
      this.panel1.TabIndex = 1;
      // 
      // urlErrorLabel
      // 
      this.urlErrorLabel.AutoSize = true;
      this.urlErrorLabel.ForeColor = System.Drawing.Color.Red;
      this.urlErrorLabel.Location = new System.Drawing.Point(23, 59);
      this.urlErrorLabel.Name = "urlErrorLabel";
      this.urlErrorLabel.Size = new System.Drawing.Size(0, 13);
      this.urlErrorLabel.TabIndex = 2;
      // 
      // testButton
      // 
      this.testButton.BackColor = System.Drawing.SystemColors.ControlLight;
      this.testButton.Location = new System.Drawing.Point(389, 27);
      this.testButton.Name = "testButton";
      this.testButton.Size = new System.Drawing.Size(90, 21);
      this.testButton.TabIndex = 1;
      this.testButton.Text = "Test/Update";
      this.testButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.testButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
      this.testButton.UseVisualStyleBackColor = false;
      this.testButton.Click += new System.EventHandler(this.testButton_Click);
      // 
      // urlTextBox
      // 
      this.urlTextBox.Location = new System.Drawing.Point(11, 28);
      this.urlTextBox.Name = "urlTextBox";
      this.urlTextBox.Size = new System.Drawing.Size(362, 20);
      this.urlTextBox.TabIndex = 0;
      this.urlTextBox.TextChanged += new System.EventHandler(this.urlTextBox_TextChanged);
      // 
      // modelLabel
      // 
      this.modelLabel.AutoSize = true;
      this.modelLabel.Location = new System.Drawing.Point(13, 101);
      this.modelLabel.Name = "modelLabel";
      this.modelLabel.Size = new System.Drawing.Size(36, 13);
      this.modelLabel.TabIndex = 2;
      this.modelLabel.Text = "Model";
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.helpButton);
      this.panel2.Controls.Add(this.modelComboBox);
      this.panel2.Location = new System.Drawing.Point(5, 92);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(482, 69);
      this.panel2.TabIndex = 3;
      // 
      // helpButton
      // 
      this.helpButton.BackColor = System.Drawing.SystemColors.ControlLight;
      this.helpButton.Location = new System.Drawing.Point(389, 27);
      this.helpButton.Name = "helpButton";
      this.helpButton.Size = new System.Drawing.Size(90, 21);
      this.helpButton.TabIndex = 3;
      this.helpButton.Text = "Help";
      this.helpButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.helpButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
      this.helpButton.UseVisualStyleBackColor = false;
      this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
      // 
      // modelComboBox
      // 
      this.modelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.modelComboBox.ForeColor = System.Drawing.Color.Gray;
      this.modelComboBox.Items.AddRange(new object[] {
            "(update to retrieve models)"});
      this.modelComboBox.Location = new System.Drawing.Point(11, 27);
      this.modelComboBox.Name = "modelComboBox";
      this.modelComboBox.Size = new System.Drawing.Size(181, 21);
      this.modelComboBox.TabIndex = 0;
      // 
      // xLabel
      // 
      this.xLabel.AutoSize = true;
      this.xLabel.Location = new System.Drawing.Point(9, 5);
      this.xLabel.Name = "xLabel";
      this.xLabel.Size = new System.Drawing.Size(14, 13);
      this.xLabel.TabIndex = 4;
      this.xLabel.Text = "X";
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.yErrorLabel);
      this.panel3.Controls.Add(this.xTextBox);
      this.panel3.Controls.Add(this.xLabel);
      this.panel3.Controls.Add(this.yLabel);
      this.panel3.Controls.Add(this.yTextBox);
      this.panel3.Controls.Add(this.xErrorLabel);
      this.panel3.Location = new System.Drawing.Point(5, 169);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(482, 103);
      this.panel3.TabIndex = 5;
      // 
      // yErrorLabel
      // 
      this.yErrorLabel.AutoSize = true;
      this.yErrorLabel.ForeColor = System.Drawing.Color.Red;
      this.yErrorLabel.Location = new System.Drawing.Point(90, 71);
      this.yErrorLabel.Name = "yErrorLabel";
      this.yErrorLabel.Size = new System.Drawing.Size(0, 13);
      this.yErrorLabel.TabIndex = 9;
      // 
      // xTextBox
      // 
      this.xTextBox.Location = new System.Drawing.Point(11, 23);
      this.xTextBox.Name = "xTextBox";
      this.xTextBox.Size = new System.Drawing.Size(63, 20);
      this.xTextBox.TabIndex = 0;
      this.xTextBox.TextChanged += new System.EventHandler(this.xTextBox_TextChanged);
      // 
      // yLabel
      // 
      this.yLabel.AutoSize = true;
      this.yLabel.Location = new System.Drawing.Point(9, 47);
      this.yLabel.Name = "yLabel";
      this.yLabel.Size = new System.Drawing.Size(14, 13);
      this.yLabel.TabIndex = 8;
      this.yLabel.Text = "Y";
      // 
      // yTextBox
      // 
      this.yTextBox.Location = new System.Drawing.Point(11, 64);
      this.yTextBox.Name = "yTextBox";
      this.yTextBox.Size = new System.Drawing.Size(63, 20);
      this.yTextBox.TabIndex = 6;
      this.yTextBox.TextChanged += new System.EventHandler(this.yTextBox_TextChanged);
      // 
      // xErrorLabel
      // 
      this.xErrorLabel.AutoSize = true;
      this.xErrorLabel.ForeColor = System.Drawing.Color.Red;
      this.xErrorLabel.Location = new System.Drawing.Point(90, 30);
      this.xErrorLabel.Name = "xErrorLabel";
      this.xErrorLabel.Size = new System.Drawing.Size(0, 13);
      this.xErrorLabel.TabIndex = 3;
      // 
      // RunButton
      // 
      this.RunButton.Enabled = false;
      this.RunButton.Location = new System.Drawing.Point(205, 278);
      this.RunButton.Name = "RunButton";
      this.RunButton.Size = new System.Drawing.Size(86, 22);
      this.RunButton.TabIndex = 3;
      this.RunButton.Text = "Haal Data Op";
      this.RunButton.UseVisualStyleBackColor = true;
      this.RunButton.Click += new System.EventHandler(this.RunButton_Click);
      // 
      // errorLabel
      // 
      this.errorLabel.AutoSize = true;
      this.errorLabel.Location = new System.Drawing.Point(12, 283);
      this.errorLabel.Name = "errorLabel";
      this.errorLabel.Size = new System.Drawing.Size(0, 13);
      this.errorLabel.TabIndex = 8;
      // 
      // versionLabel
      // 
      this.versionLabel.AutoSize = true;
      this.versionLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      this.versionLabel.Location = new System.Drawing.Point(415, 287);
      this.versionLabel.Name = "versionLabel";
      this.versionLabel.Size = new System.Drawing.Size(69, 13);
      this.versionLabel.TabIndex = 9;
      this.versionLabel.Text = "Version 1.1.2";
      // 
      // ServiceForm
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(489, 303);
      this.Controls.Add(this.versionLabel);
      this.Controls.Add(this.errorLabel);
      this.Controls.Add(this.RunButton);
      this.Controls.Add(this.panel3);
      this.Controls.Add(this.modelLabel);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.urlLabel);
      this.Controls.Add(this.panel1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximumSize = new System.Drawing.Size(505, 341);
      this.MinimumSize = new System.Drawing.Size(505, 341);
      this.Name = "ServiceForm";
      this.Text = "DINO WebService";
      this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.panel3.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    void Form1_Closing(object sender, CancelEventArgs e)
    {
      // Cancelling keeps the form and the values entered in it for the next ShowDialog; only the
      // URL error and status messages are cleared.
      e.Cancel = true;
      urlErrorLabel.Text = "";
      errorLabel.Text = "";
      this.Hide();
    }

    private void testButton_Click(object sender, EventArgs e)
    {
      urlErrorLabel.Text = "";
      errorLabel.Text = "";
      // Disabled during the synchronous call and re-enabled at the end on both success and
      // failure.
      testButton.Enabled = false;
      try
      {
        DinoService = new Geo3DModelService();
        DinoService.Url = urlTextBox.Text;

        // Coordinates act as a filter only when both boxes have text; unparsable text makes
        // double.Parse throw, which lands in the catch.
        if (xTextBox.Text != "" & yTextBox.Text != "")
        {
          models = DinoService.listModels(double.Parse(xTextBox.Text), true, double.Parse(yTextBox.Text), true);
        }
        else
        {
          models = DinoService.listModels(0.0, false, 0.0, false);
        }


        // Item text joins type and resolution; the item order follows models, so SelectedIndex
        // indexes that array directly.
        modelComboBox.Items.Clear();
        foreach (Geo3DModel m in models)
        {
          modelComboBox.Items.Add(m.type + " - " + m.resolution);
        }

        modelComboBox.Text = "";
        if (modelComboBox.Items.Count > 0)
        {
          modelComboBox.SelectedIndex = 0;
          modelComboBox.ForeColor = Color.Black;
          errorLabel.Text = "Service beschikbaar!";

          RunButton.Enabled = true;
        }
        else
        {
          errorLabel.Text = "Service beschikbaar, maar geen model gevonden!";
          RunButton.Enabled = false;
        }
      }
      catch (Exception ex)
      {
        // A service error starting with this text is treated as "service reachable, no model
        // here". The combo keeps the models from the previous successful test, and Run is enabled
        // only if that test found any.
        if (ex.Message.StartsWith("'Voor model '"))
        {
          modelComboBox.Text = "";
          if (modelComboBox.Items.Count > 0)
          {
            modelComboBox.SelectedIndex = 0;
            modelComboBox.ForeColor = Color.Black;
          }
          errorLabel.Text = "Service beschikbaar, maar geen model gevonden!";
          RunButton.Enabled = models != null && models.Length > 0;
        }
        else
          modelComboBox.ForeColor = Color.Gray;
        
        urlErrorLabel.Text = "error: " + ex.Message;
      }
      testButton.Enabled = true;
    }

    private void RunButton_Click(object sender, EventArgs e)
    {
      if (correctParameters())
      {
        RunButton.Enabled = false;
        DinoService = new Geo3DModelService();
        DinoService.Url = urlTextBox.Text;
        try
        {
          // The selected index picks both the model type and its resolution from models, so the
          // combo must have been filled from that same array.
          GeoColumn result = DinoService.sampleColumn(models[modelComboBox.SelectedIndex].type, double.Parse(xTextBox.Text), double.Parse(yTextBox.Text), models[modelComboBox.SelectedIndex].resolution);
          // Raised synchronously, so the subscriber's sheet writing finishes before Run is enabled
          // again.
          DispatchDinoCallFinishedEvent(result);
        }
        catch (Exception ex)
        {
          MessageBox.Show("Fout in de Web Service:\n" + ex.Message, "Foutmelding", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        RunButton.Enabled = true;
      }
    }

    /// <summary>
    /// Passes only when neither error label shows text and both boxes are filled; the empty case
    /// needs its own check because the text handlers leave the label blank for empty input.
    /// </summary>
    private bool correctParameters()
    {
      if (xErrorLabel.Text + yErrorLabel.Text != "" || xTextBox.Text == "" || yTextBox.Text == "")
      {
        MessageBox.Show("Parameters (bijvoorbeeld coordinaten)zijn niet aanwezig of foutief", "Foutmelding", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return false;
      }
      else
        return true;
    }
    private void DispatchDinoCallFinishedEvent(GeoColumn geoColumn)
    {
      if (DinoCallFinishedEvent != null)
      {
        DinoCallFinishedEvent(new DinoCallFinishedEventArgs(geoColumn));
      }
    }
    private void urlTextBox_TextChanged(object sender, EventArgs e)
    {
      // Any edit of the URL invalidates the tested model list until Test/Update runs again.
      RunButton.Enabled = false;
    }
    private void xTextBox_TextChanged(object sender, EventArgs e)
    {
      double x = 0.0;
      // TryParse fails on empty text, so the empty check comes second and shows no message;
      // parsing follows the current culture's decimal separator.
      if (double.TryParse(xTextBox.Text, out x))
        xErrorLabel.Text = "";
      else if (xTextBox.Text == "")
        xErrorLabel.Text = "";
      else
        xErrorLabel.Text = "X coordinaat moet een getal zijn";
    }
    private void yTextBox_TextChanged(object sender, EventArgs e)
    {
      double y = 0.0;
      if (double.TryParse(yTextBox.Text, out y))
        yErrorLabel.Text = "";
      else if (yTextBox.Text == "")
        yErrorLabel.Text = "";
      else
        yErrorLabel.Text = "Y coordinaat moet een getal zijn";
    }

    private void helpButton_Click(object sender, EventArgs e)
    {
      // Disposes any earlier help form before showing a new one modally, owned by this form.
      if (myHelpForm != null)
        myHelpForm.Dispose();
      myHelpForm = new HelpForm();
      myHelpForm.ShowDialog(this);
    }
  }
}
