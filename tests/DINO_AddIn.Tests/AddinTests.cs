using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DINO_AddIn.Tests
{
  /// <summary>
  /// A real AddinModule with the Excel stand-in as its host, as the host example joins them, and
  /// the replacement web service.
  /// </summary>
  [Collection("Service")]
  public abstract class AddinTests
  {
    protected readonly ServiceFixture service;
    protected readonly Excel.Application excel = new Excel.Application();
    protected readonly AddinModule addin;

    protected AddinTests(ServiceFixture service)
    {
      this.service = service;
      addin = new AddinModule();
      addin.HostApplication = excel;
    }

    protected T find<T>(string name) where T : Control
    {
      return (T)addin.myForm.Controls.Find(name, true).Single();
    }

    /// <summary>
    /// Clicks a control as the user does; PerformClick needs a shown form.
    /// </summary>
    protected static void click(Control control)
    {
      typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
    }

    protected void testService(string url, string x, string y)
    {
      find<TextBox>("urlTextBox").Text = url;
      find<TextBox>("xTextBox").Text = x;
      find<TextBox>("yTextBox").Text = y;
      click(find<Button>("testButton"));
    }

    protected GeoColumn sample(string model, int resolution)
    {
      Geo3DModelService dino = new Geo3DModelService();
      dino.Url = service.Url;
      return dino.sampleColumn(model, 155000, 463000, resolution);
    }

    protected object cell(int row, int column)
    {
      return excel.Sheet.Get(row, column).Value2;
    }

    protected T button<T>() where T : Component
    {
      return addin.GetContainer().Components.OfType<T>().Single();
    }
  }
}
