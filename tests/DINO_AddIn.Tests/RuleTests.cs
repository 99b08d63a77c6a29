/*
 * Checks the rules that the jobs rest on: the short texts the worksheet functions give for faults
 * and missing data, fillSheet's shared parameter columns and cell names, the dialog's input
 * checks, and a failing macro that throws but keeps its inputs.
 */
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Xunit;

namespace DINO_AddIn.Tests
{
  /// <summary>
  /// The rules, branches and error paths that the jobs rest on.
  /// </summary>
  [Collection("Service")]
  public class RuleTests : AddinTests
  {
    public RuleTests(ServiceFixture service) : base(service)
    {
    }

    /// <summary>
    /// Fixes y at 463000, so each case varies only the model, resolution, x or layer index.
    /// </summary>
    private object top(string url, string model, int resolution, double x, int layerIndex)
    {
      return new DinoFunctionsModule().DINO_Layer_Top2(url, model, resolution, x, 463000, layerIndex);
    }

    [Fact]
    public void FunctionsMapServiceErrorsToShortTexts()
    {
      // Each fault from the stub maps to its own text: an unknown model, a resolution HYDRO lacks,
      // a point outside the area, a malformed URL; index -1 gives "unknown error".
      Assert.Equal("Wrong model name", top(service.Url, "NOPE", 100, 155000, 0));
      Assert.Equal("Invalid resolution value", top(service.Url, "HYDRO", 50, 155000, 0));
      Assert.Equal("Invalid coordinates for this model-resolution pair", top(service.Url, "HYDRO", 100, 1000, 0));
      Assert.Equal("Invalid URL", top("http//:no url", "HYDRO", 100, 155000, 0));
      Assert.Equal("unknown error", top(service.Url, "HYDRO", 100, 155000, -1));
    }

    [Fact]
    public void FunctionsAnswerNoDataPastTheLastLayerAndEmptyForAMissingParameter()
    {
      DinoFunctionsModule functions = new DinoFunctionsModule();
      // HYDRO at 100 has layers 0 to 4, so index 5 gives NO DATA, and layers 0 and 4 have no kD.
      Assert.Equal("NO DATA", functions.DINO_Layer_Name2(service.Url, "HYDRO", 100, 155000, 463000, 5));
      Assert.Equal("", functions.DINO_Layer_Parameter2(service.Url, "HYDRO", 100, 155000, 463000, 0, "kD"));
      Assert.Equal("", functions.DINO_Layer_Parameter2(service.Url, "HYDRO", 100, 155000, 463000, 4, "kD"));
    }

    [Fact]
    public void FillSheetSharesParameterColumnsAndFormatsTheNames()
    {
      // Header row 1 gives c column 5 and kD column 6 for all layers: rows 2 and 4 fill column 5,
      // row 3 fills column 6, and the base in row 6 has neither.
      addin.fillSheet(sample("HYDRO", 100));

      Assert.Equal(new object[] { "c", "kD", null }, new[] { cell(1, 5), cell(1, 6), cell(1, 7) });
      Assert.NotNull(cell(2, 5));
      Assert.NotNull(cell(3, 6));
      Assert.NotNull(cell(4, 5));
      Assert.Null(cell(4, 6));
      Assert.Equal(new object[] { "Geohydrologische basis", null, null }, new[] { cell(6, 1), cell(6, 5), cell(6, 6) });
      Assert.Equal(new object[] { "_DEK_NAME", "SDL1_CODE", "_BASIS_TOP", "WVP1_Param2", "Param1_Header" }, new[] {
        excel.Sheet.Get(2, 1).Name, excel.Sheet.Get(4, 2).Name, excel.Sheet.Get(6, 3).Name, excel.Sheet.Get(3, 6).Name, excel.Sheet.Get(1, 5).Name });
    }

    [Fact]
    public void DialogChecksItsInputs()
    {
      TextBox x = find<TextBox>("xTextBox");
      TextBox y = find<TextBox>("yTextBox");
      x.Text = "abc";
      y.Text = "1,2,x";
      Assert.Equal("X coordinaat moet een getal zijn", find<Label>("xErrorLabel").Text);
      Assert.Equal("Y coordinaat moet een getal zijn", find<Label>("yErrorLabel").Text);
      x.Text = "";
      y.Text = "";
      Assert.Equal("", find<Label>("xErrorLabel").Text + find<Label>("yErrorLabel").Text);

      testService(service.Url, "", "");
      // Changing the URL after a successful test disables Run.
      find<TextBox>("urlTextBox").Text += " ";
      Assert.False(find<Button>("RunButton").Enabled);

      // The stub answers 404 for any path but the endpoint, which shows as an HTTP status error.
      testService(service.Url.Replace("Geo3DModelService", "Other"), "", "");
      Assert.StartsWith("error: The request failed with HTTP status", find<Label>("urlErrorLabel").Text);
      Assert.False(find<Button>("RunButton").Enabled);
    }

    [Fact]
    public void MacroWithAnUnknownModelThrowsAndKeepsItsInputs()
    {
      addin.popUrl(service.Url);
      addin.popModel("NOPE");
      // The stub's fault reaches the caller as a SoapException, and the inputs stay set.
      SoapException error = Assert.ThrowsAny<SoapException>(() => addin.DINOatVBA());
      Assert.StartsWith("Er is geen model gevonden met code 'NOPE'", error.Message);
      Assert.Equal("NOPE", addin.modelVBA);
      Assert.Equal(service.Url, addin.urlVBA);
    }
  }
}
