/*
 * Drives each job of the add-in end to end against the stub service: the ribbon button, the
 * dialog's service test, fetching a column into the sheet, the help pages, the macro and the
 * worksheet functions. Where a click opens a dialog, the test acts on it from the form's Shown
 * event or from Application.Idle and closes it there, then checks the results after the click
 * returns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;
using Xunit;

namespace DINO_AddIn.Tests
{
  /// <summary>
  /// One test for each job.
  /// </summary>
  public class JobTests : AddinTests
  {
    public JobTests(ServiceFixture service) : base(service)
    {
    }

    [Fact]
    public void RibbonButtonOpensTheDialogAndClosingHidesIt()
    {
      bool shown = false;
      // The handler records Visible while the dialog is on screen and then closes it, so the
      // assertions after the click see both states.
      addin.myForm.Shown += delegate
      {
        shown = addin.myForm.Visible;
        addin.myForm.Close();
      };
      button<ADXRibbonButton>().PerformClick();
      Assert.True(shown);
      Assert.False(addin.myForm.Visible);
    }

    [Fact]
    public void TestUpdateListsTheModelsAtThePoint()
    {
      // With no coordinates every model and resolution is listed as "type - resolution" and Run is
      // enabled; at 120000, 410000 only DIEP remains, and at 0, 0 the list is empty and Run is
      // disabled.
      testService(service.Url, "", "");
      Assert.Equal(new[] { "HYDRO - 100", "HYDRO - 250", "DIEP - 500" }, find<ComboBox>("modelComboBox").Items.Cast<string>());
      Assert.True(find<Button>("RunButton").Enabled);
      Assert.Equal("Service beschikbaar!", find<Label>("errorLabel").Text);

      testService(service.Url, "120000", "410000");
      Assert.Equal(new[] { "DIEP - 500" }, find<ComboBox>("modelComboBox").Items.Cast<string>());

      testService(service.Url, "0", "0");
      Assert.Empty(find<ComboBox>("modelComboBox").Items);
      Assert.Equal("Service beschikbaar, maar geen model gevonden!", find<Label>("errorLabel").Text);
      Assert.False(find<Button>("RunButton").Enabled);
    }

    [Fact]
    public void HaalDataOpWritesTheColumnFromTheActiveCellAndHidesTheDialog()
    {
      // The active cell C5 anchors the block: the header row puts name to kD in columns 3 to 8 of
      // row 5, and layer i goes in row 6 + i.
      excel.ActiveRow = 5;
      excel.ActiveColumn = 3;
      bool visibleAfter = true;
      addin.myForm.Shown += delegate
      {
        testService(service.Url, "155000", "463000");
        // Index 1 selects the model whose rows are compared below with HYDRO at resolution 250.
        find<ComboBox>("modelComboBox").SelectedIndex = 1;
        click(find<Button>("RunButton"));
        visibleAfter = addin.myForm.Visible;
        if (visibleAfter)
          addin.myForm.Close();
      };
      // The Shown handler does the whole job, and visibleAfter stays false only if Run hid the
      // dialog.
      button<ADXCommandBarButton>().PerformClick();

      Assert.False(visibleAfter);
      Assert.Equal(new object[] { "name", "code", "top", "bottom", "c", "kD" }, Enumerable.Range(3, 6).Select(c => cell(5, c)));
      Assert.True(excel.Sheet.IsBold(5));
      Assert.False(excel.Sheet.IsBold(6));
      GeoLayer[] layers = sample("HYDRO", 250).geoLayers;
      for (int i = 0; i < layers.Length; i++)
      {
        Assert.Equal(new object[] { layers[i].name, layers[i].code, layers[i].top, layers[i].bottom }, Enumerable.Range(3, 4).Select(c => cell(6 + i, c)));
      }
      Assert.Equal(layers[0].parameters[0].value, cell(6, 7));
      Assert.Equal("Top_Header", excel.Sheet.Get(5, 5).Name);
      Assert.Equal("WVP1_BOTTOM", excel.Sheet.Get(7, 6).Name);
    }

    [Fact]
    public void HelpShowsOnePageAtATimeThroughItsLinksAndButtons()
    {
      string[] pages = null;
      EventHandler idle = null;
      idle = delegate
      {
        HelpForm help = Application.OpenForms.OfType<HelpForm>().FirstOrDefault();
        if (help == null || !help.Visible)
          return;
        Application.Idle -= idle;
        // A page is the visible panels joined by "+"; a panel whose text box holds 100 characters
        // or fewer gets " without text", so the expected names also prove each page has its text.
        Func<string> page = () => string.Join("+", help.Controls.OfType<Panel>().Where(p => p.Visible)
          .Select(p => p.Name + (p.Controls.OfType<RichTextBox>().Single().Text.Length > 100 ? "" : " without text")));
        // The opening page comes first and then one page per click, giving eleven entries to
        // compare.
        pages = new[] { page() }.Concat(new[] { "iniFwdButton", "TestFwrButton", "HaalFwdButton", "UitVoerBackButton",
          "HaalBackButton", "TestbackButton", "iniLabel2", "HaalBackButton", "TestbackButton", "iniLabel3" }
          .Select(name => { click(help.Controls.Find(name, true).Single()); return page(); })).ToArray();
        help.Close();
      };
      Application.Idle += idle;
      click(find<Button>("helpButton"));

      Assert.Equal(new[] { "iniHelpPanel", "TestPanel", "HaalPanel", "UitvoerPanel", "HaalPanel", "TestPanel", "iniHelpPanel",
        "HaalPanel", "TestPanel", "iniHelpPanel", "UitvoerPanel" }, pages);
    }

    [Fact]
    public void MacroWritesTheBlockAtTheOffsetsAndClearsItsInputs()
    {
      // With column 1 and row 2 the block starts at row 3, column 2, and HYDRO 100's five layers
      // fill rows 4 to 8, so layer 4's top is at row 8, column 4, and row 9 stays empty.
      addin.popUrl(service.Url);
      addin.popModel("HYDRO");
      addin.popResolution(100);
      addin.popX(155000);
      addin.popY(463000);
      addin.popCol(1);
      addin.popRow(2);
      addin.DINOatVBA();

      GeoLayer[] layers = sample("HYDRO", 100).geoLayers;
      Assert.Equal("name", cell(3, 2));
      Assert.Equal(layers[4].top, cell(8, 4));
      Assert.Null(cell(9, 2));
      // After a successful run every macro input is back to empty or zero.
      Assert.Equal(new object[] { "", "", 0, 0.0, 0.0, 0, 0 }, new object[] { addin.urlVBA, addin.modelVBA, addin.resolutionVBA,
        addin.xVBA, addin.yVBA, addin.colVBA, addin.rowVBA });
    }

    [Fact]
    public void WorksheetFunctionsGiveOneValueOfOneLayer()
    {
      DinoFunctionsModule functions = new DinoFunctionsModule();
      GeoLayer layer = sample("HYDRO", 100).geoLayers[1];
      Assert.Equal(new object[] { layer.name, layer.code, layer.top, layer.bottom, layer.parameters[0].value }, new[] {
        functions.DINO_Layer_Name2(service.Url, "HYDRO", 100, 155000, 463000, 1),
        functions.DINO_Layer_Code2(service.Url, "HYDRO", 100, 155000, 463000, 1),
        functions.DINO_Layer_Top2(service.Url, "HYDRO", 100, 155000, 463000, 1),
        functions.DINO_Layer_Bottom2(service.Url, "HYDRO", 100, 155000, 463000, 1),
        functions.DINO_Layer_Parameter2(service.Url, "HYDRO", 100, 155000, 463000, 1, "kD") });
      // The built-in URL, through the proxy setting that points at the local service.
      Assert.Equal(layer.top, functions.DINO_Layer_Top("HYDRO", 100, 155000, 463000, 1));
    }
  }
}
