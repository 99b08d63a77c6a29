/*
 * Writes a sampled geological column into the active Excel worksheet, started either from a ribbon
 * or command bar button that opens ServiceForm, or from VBA callers. In the button path,
 * ServiceForm raises DinoCallFinishedEvent and Dino_CallFinished anchors the output at the active
 * cell. In the VBA path, the pop methods first stage model, coordinates, resolution, URL and
 * position in public fields; DINOatVBA then calls the service itself and clears them. Both paths
 * set colOffset and rowOffset before calling setHeader and fillSheet. Those two methods write a
 * header row, one row per layer, and one extra column for each distinct parameter name.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using AddinExpress.MSO;
using System.Globalization;
using System.Threading;
using System.Drawing;

namespace DINO_AddIn
{
  /// <summary>
  /// Add-in Express module that hosts the add-in in Excel; its one instance owns the single
  /// ServiceForm and the offsets shared by the sheet-writing methods.
  /// </summary>
  [ProgId("DINO_AddIn.AddinModule")]
  [Guid("EE3AE0AC-9644-4BFC-8EF0-3948BBA934B4")]
  public class AddinModule : ADXAddinModule
  {
    /// <summary>
    /// Only used as the starting text of the form's URL box; DINOatVBA falls back to the proxy's
    /// own default Url when no URL was staged.
    /// </summary>
    private const string baseURL = "http://www.dinoservices.nl/geo3dmodelwebservices-1/Geo3DModelService?wsdl";
    /// <summary>
    /// Highest parameter column index handed out in the current fillSheet call, which equals the
    /// number of distinct parameter names seen so far; reset to 0 at the start of each call.
    /// </summary>
    private int maxParamIndex = 0;
    /// <summary>
    /// Zero-based shift of the output block away from A1; both setHeader and fillSheet read these,
    /// so they must be set before either runs.
    /// </summary>
    private int colOffset = 0;
    private int rowOffset = 0;
    private CultureInfo oldCulture, newCulture;
    private AddinExpress.MSO.ADXCommandBar adxCommandBar1;
    private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton1;
    private ImageList imageList1;
    private AddinExpress.MSO.ADXRibbonTab adxRibbonTab1;
    private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup1;
    private AddinExpress.MSO.ADXRibbonButton adxRibbonButton1;
    /// <summary>
    /// When false, fillSheet writes only the four layer columns and skips all parameters.
    /// </summary>
    private bool activateParams = true;
    private IContainer components;

    public ServiceForm myForm = null;
    /// <summary>
    /// Maps a parameter name to its 1-based parameter column index, valid within one fillSheet call
    /// only.
    /// </summary>
    private Hashtable paramTable = new Hashtable();
    private Object m_objOpt = System.Reflection.Missing.Value;

    /// <summary>
    /// Values staged by the pop methods for DINOatVBA; clearVBAData resets them after a successful
    /// run.
    /// </summary>
    public double xVBA = 0.0;
    public double yVBA = 0.0;
    public string modelVBA = "";
    public int resolutionVBA = 0;
    public string urlVBA = "";
    public int colVBA = 0;
    public int rowVBA = 0;

    public AddinModule()
    {
      InitializeComponent();//necessary for add-in-express
      // One form instance for the module's lifetime; its Closing handler hides it instead of
      // closing it, so openServiceForm can show it again.
      myForm = new ServiceForm(baseURL);
      myForm.DinoCallFinishedEvent += new DinoCallFinishedEventHandler(Dino_CallFinished);
    }


    #region Add-in Express automatic code
    // Required by Add-in Express - do not modify
    // the methods within this region
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddinModule));
      this.adxCommandBar1 = new AddinExpress.MSO.ADXCommandBar(this.components);
      this.adxCommandBarButton1 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.adxRibbonTab1 = new AddinExpress.MSO.ADXRibbonTab(this.components);
      this.adxRibbonGroup1 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
      this.adxRibbonButton1 = new AddinExpress.MSO.ADXRibbonButton(this.components);

      this.adxCommandBar1.CommandBarName = "DINO Web Service";
      this.adxCommandBar1.CommandBarTag = "38e5d44f-7469-45c7-b7f5-e34415a78197";
      this.adxCommandBar1.Controls.Add(this.adxCommandBarButton1);
      this.adxCommandBar1.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaExcel;
      this.adxCommandBar1.UpdateCounter = 6;

      this.adxCommandBarButton1.Caption = "DINO";
      this.adxCommandBarButton1.ControlTag = "c8c82d09-f3e5-4199-bf58-7a6ef3438882";
      this.adxCommandBarButton1.Image = 0;
      this.adxCommandBarButton1.ImageList = this.imageList1;
      this.adxCommandBarButton1.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxCommandBarButton1.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
      this.adxCommandBarButton1.UpdateCounter = 6;
      this.adxCommandBarButton1.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton1_Click);

      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList1.Images.SetKeyName(0, "Open3dDataConverter16.ico");

      this.adxRibbonTab1.Caption = "DINO Web Service";
      this.adxRibbonTab1.Controls.Add(this.adxRibbonGroup1);
      this.adxRibbonTab1.Id = "adxRibbonTab_5b769a2f9cb64670a9c9d1ac41b44059";
      this.adxRibbonTab1.Ribbons = AddinExpress.MSO.ADXRibbons.msrExcelWorkbook;

      this.adxRibbonGroup1.Caption = "DINO Web Service";
      this.adxRibbonGroup1.Controls.Add(this.adxRibbonButton1);
      this.adxRibbonGroup1.Id = "adxRibbonGroup_39c074912da346df9f9afe19deff166c";
      this.adxRibbonGroup1.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRibbonGroup1.Ribbons = AddinExpress.MSO.ADXRibbons.msrExcelWorkbook;

      this.adxRibbonButton1.Caption = "DINO Web Service";
      this.adxRibbonButton1.Id = "adxRibbonButton_924acfb8e9924e009b4891e5ef8ef37b";
      this.adxRibbonButton1.Image = 0;
      this.adxRibbonButton1.ImageList = this.imageList1;
      this.adxRibbonButton1.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRibbonButton1.Ribbons = AddinExpress.MSO.ADXRibbons.msrExcelWorkbook;
      this.adxRibbonButton1.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton1_OnClick);

      this.AddinName = "DINO_AddIn";
      this.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaExcel;
    }

    // Core Add-in module
    public override IContainer GetContainer()
    {
      // Created lazily when no container exists yet.
      if (components == null)
        components = new Container();
      return components;
    }

    [ComRegisterFunctionAttribute]
    public static void AddinRegister(Type t)
    {
      ADXAddinModule.ADXRegister(t);
    }

    [ComUnregisterFunctionAttribute]
    public static void AddinUnregister(Type t)
    {
      ADXAddinModule.ADXUnregister(t);
    }

    public override void UninstallControls()
    {
      base.UninstallControls();
    }
    #endregion
    public Excel._Application ExcelApp
    {
      get
      {
        // Null when the host is not Excel, since the cast uses as.
        return (this.HostApplication as Excel._Application);
      }
    }

    public void setNewCulture()
    {
      oldCulture = Thread.CurrentThread.CurrentCulture;

      // Builds a culture from Excel's UI language ID and makes it the thread culture; oldCulture
      // keeps the previous one for setOldCulture, so the two calls must be paired.
      newCulture = new CultureInfo(ExcelApp.LanguageSettings.get_LanguageID(Office.MsoAppLanguageID.msoLanguageIDUI));
      Thread.CurrentThread.CurrentCulture = newCulture;
    }
    public void setOldCulture()
    {
      Thread.CurrentThread.CurrentCulture = oldCulture;
    }
    private void adxRibbonButton1_OnClick(object sender, IRibbonControl control, bool pressed)
    {
      openServiceForm();
    }
    private void adxCommandBarButton1_Click(object sender)
    {
      openServiceForm();
    }

    private void openServiceForm()
    {
      if (ExcelApp.ActiveSheet != null)
      {
        myForm.ShowDialog();
        myForm.BringToFront();
      }
      else
      {
        MessageBox.Show("No active worksheet");
      }
    }
    /// <summary>
    /// Runs synchronously from inside ServiceForm's Run click. Output is anchored at the active
    /// cell: active cell C5 gives colOffset 2 and rowOffset 4, so headers go to row 5, columns C to
    /// F, and layers start at row 6.
    /// </summary>
    private void Dino_CallFinished(DinoCallFinishedEventArgs responseArgs)
    {
      try
      {
        setNewCulture();
        colOffset = ExcelApp.ActiveCell.Column - 1;
        rowOffset = ExcelApp.ActiveCell.Row - 1;
        setHeader();
        fillSheet(responseArgs.geoColumn);
      }
      catch (Exception ex)
      {
        MessageBox.Show("Error in the Excel info feeding:\n" + ex.Message);
      }

      // Sits outside the try, so the thread culture is restored and the form hidden whether or not
      // writing failed.
      setOldCulture();
      myForm.Hide();
    }
    /// <summary>
    /// Layer i goes to row i + 2 + rowOffset, with name, code, top and bottom in columns 1 to 4
    /// after colOffset; each cell is named from the layer code plus a suffix. Parameter columns
    /// start at 5 + colOffset and are numbered by first appearance across layers. For example, if
    /// layer 0 has k and p and layer 1 has p and q, then k takes column 5, p column 6 and q column
    /// 7, and layer 1 leaves column 5 empty.
    /// </summary>
    public void fillSheet(GeoColumn data)
    {
      GeoParameter[] param = null;
      int k = 0;
      Excel.Range tempRange = null;
      paramTable.Clear();
      maxParamIndex = 0;

      for (int i = 0; i < data.geoLayers.Length; i++)
      {
        k = 1 + colOffset;
        tempRange = (Excel.Range)ExcelApp.Cells[i + 2 + rowOffset, k++];
        tempRange.Value2 = data.geoLayers[i].name;
        tempRange.Name = formatCellName(data.geoLayers[i].code + "_NAME");

        tempRange = (Excel.Range)ExcelApp.Cells[i + 2 + rowOffset, k++];
        tempRange.Value2 = data.geoLayers[i].code;
        tempRange.Name = formatCellName(data.geoLayers[i].code + "_CODE");

        tempRange = (Excel.Range)ExcelApp.Cells[i + 2 + rowOffset, k++];
        tempRange.Value2 = data.geoLayers[i].top;
        tempRange.Name = formatCellName(data.geoLayers[i].code + "_TOP");

        tempRange = (Excel.Range)ExcelApp.Cells[i + 2 + rowOffset, k++];
        tempRange.Value2 = data.geoLayers[i].bottom;
        tempRange.Name = formatCellName(data.geoLayers[i].code + "_BOTTOM");

        if (data.geoLayers[i].parameters != null && activateParams)
        {
          param = data.geoLayers[i].parameters;
          for (int j = 0; j < param.Length; j++)
          {
            // Null entries in the parameter array are skipped.
            if (param[j] != null)
            {
              int h = 0;
              // A name already seen on an earlier layer reuses its column; a new name gets the
              // next index and writes its header cell into the header row.
              if (paramTable.ContainsKey(param[j].name))
              {
                h = (int)(paramTable[param[j].name]);
              }
              else
              {
                maxParamIndex += 1;
                paramTable.Add(param[j].name, maxParamIndex);

                tempRange = (Excel.Range)ExcelApp.Cells[1 + rowOffset, 4 + maxParamIndex + colOffset];
                tempRange.Value2 = param[j].name;
                tempRange.Name = formatCellName("Param" + maxParamIndex + "_Header");
                h = maxParamIndex;
              }

              tempRange = (Excel.Range)ExcelApp.Cells[i + 2 + rowOffset, 4 + h + colOffset];
              tempRange.Value2 = param[j].value;
              tempRange.Name = formatCellName(data.geoLayers[i].code + "_Param" + h);
            }
          }
        }
      }
    }
    public void setHeader()
    {
      Excel.Range headerRange = (Excel.Range)ExcelApp.Cells[1 + rowOffset, 1 + colOffset];
      headerRange.Value2 = "name";
      headerRange.Name = "Name_Header";

      headerRange = (Excel.Range)ExcelApp.Cells[1 + rowOffset, 2 + colOffset];
      headerRange.Value2 = "code";
      headerRange.Name = "Code_Header";

      headerRange = (Excel.Range)ExcelApp.Cells[1 + rowOffset, 3 + colOffset];
      headerRange.Value2 = "top";
      headerRange.Name = "Top_Header";

      headerRange = (Excel.Range)ExcelApp.Cells[1 + rowOffset, 4 + colOffset];
      headerRange.Value2 = "bottom";
      headerRange.Name = "Bottom_Header";

      // Column 1 is enough here, because EntireRow bolds the whole header row whatever colOffset
      // is.
      headerRange = (Excel.Range)ExcelApp.Cells[1 + rowOffset, 1];
      headerRange = headerRange.EntireRow;
      headerRange.Font.Bold = true;
    }
    /// <summary>
    /// Adds a leading underscore when the name starts with an underscore or with a letter A to F in
    /// either case, so "B1_TOP" becomes "_B1_TOP". It then cuts the name to 250 characters and
    /// removes spaces, hyphens, ?, *, slashes and square brackets. Because removal runs after the
    /// cut, the result can end up shorter than 250.
    /// </summary>
    private string formatCellName(string cellName)
    {
      string result;

      if (Regex.IsMatch(cellName, "^[_a-fA-F]"))
        result = "_" + cellName;
      else
        result = cellName;

      if (result.Length > 250)
      {
        result = result.Substring(0, 250);
      }

      result = result.Replace(" ", "");
      result = result.Replace("-", "");
      result = result.Replace("?", "");
      result = result.Replace("*", "");
      result = result.Replace("\\", "");
      result = result.Replace("/", "");
      result = result.Replace("[", "");
      result = result.Replace("]", "");

      return result;
    }
    /// <summary>
    /// Expects model, x, y and resolution (and optionally URL, column and row) to be staged first.
    /// colVBA and rowVBA are used directly as zero-based offsets, so 0 and 0 put the header at A1.
    /// Unlike Dino_CallFinished, it neither switches culture nor catches exceptions, so they reach
    /// the caller; in that case clearVBAData is skipped and the staged values stay set.
    /// </summary>
    public void DINOatVBA()
    {
      Geo3DModelService DinoService = new Geo3DModelService();
      // An empty URL keeps the proxy's default Url.
      if (urlVBA != "")
      {
        DinoService.Url = urlVBA;
      }
      GeoColumn data = DinoService.sampleColumn(modelVBA, xVBA, yVBA, resolutionVBA);
      colOffset = colVBA;
      rowOffset = rowVBA;
      setHeader();
      fillSheet(data);
      clearVBAData();
    }
    public void popModel(string model)
    {
      modelVBA = model;
    }
    public void popUrl(string url)
    {
      urlVBA = url;
    }
    public void popResolution(int resolution)
    {
      resolutionVBA = resolution;
    }
    public void popX(double x)
    {
      xVBA = x;
    }
    public void popY(double y)
    {
      yVBA = y;
    }
    public void popCol(int col)
    {
      colVBA = col;
    }
    public void popRow(int row)
    {
      rowVBA = row;
    }
    public void clearVBAData()
    {
      xVBA = 0.0;
      yVBA = 0.0;
      modelVBA = "";
      resolutionVBA = 0;
      urlVBA = "";
      colVBA = 0;
      rowVBA = 0;
    }
  }

  /// <summary>
  /// Carries the GeoColumn returned by sampleColumn from ServiceForm to Dino_CallFinished.
  /// </summary>
  public class DinoCallFinishedEventArgs : EventArgs
  {
    private GeoColumn GC;
    public GeoColumn geoColumn
    {
      get { return GC; }
    }

    public DinoCallFinishedEventArgs(GeoColumn gc)
    {
      GC = gc;
    }
  }
}
