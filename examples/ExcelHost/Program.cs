// Host example: plays Excel's part for the DINO add-in, as Excel and the add-in framework do. It
// creates the Excel stand-in's workbook, registers and loads the add-in's modules, and then either
// shows their buttons in a window, or calls their public methods as a macro or a formula does.
// Usage: ExcelHost [cell] [method value ... method value ...]
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AddinExpress.MSO;
using DINO_AddIn;

namespace ExcelHost
{
  public static class Program
  {
    [STAThread]
    public static int Main(string[] args)
    {
      Excel.Application excel = new Excel.Application();
      int next = 0;
      Match cell = Regex.Match(args.Length > 0 ? args[0] : "", "^([A-Za-z]+)([0-9]+)$");
      if (cell.Success)
      {
        excel.ActiveColumn = cell.Groups[1].Value.ToUpperInvariant().Aggregate(0, (n, c) => n * 26 + c - 'A' + 1);
        excel.ActiveRow = int.Parse(cell.Groups[2].Value);
        next = 1;
      }

      // As the installer does; then Excel loads every registered add-in.
      AddinModule.AddinRegister(typeof(AddinModule));
      DinoFunctionsModule.AddinRegister(typeof(DinoFunctionsModule));
      List<object> addins = new List<object>();
      foreach (Type type in ADXRegistry.Addins)
      {
        object addin = Activator.CreateInstance(type);
        if (addin is ADXAddinModule)
          ((ADXAddinModule)addin).HostApplication = excel;
        addins.Add(addin);
      }

      if (next == args.Length)
      {
        showWindow(addins, excel.Sheet);
        return 0;
      }
      return callMethods(addins, args, next, excel.Sheet);
    }

    /// <summary>
    /// Calls each named method with as many of the following values as it takes, and prints what
    /// it returns, then the sheet.
    /// </summary>
    private static int callMethods(List<object> addins, string[] args, int next, Excel.Worksheet sheet)
    {
      int result = 0;
      while (next < args.Length && result == 0)
      {
        string name = args[next++];
        object addin = addins.FirstOrDefault(a => a.GetType().GetMethod(name) != null);
        if (addin == null)
        {
          Console.Error.WriteLine("No add-in has a method " + name);
          return 1;
        }
        MethodInfo method = addin.GetType().GetMethod(name);
        object[] values = method.GetParameters()
          .Select(p => Convert.ChangeType(args[next++], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        try
        {
          object value = method.Invoke(addin, values);
          if (method.ReturnType != typeof(void))
            Console.WriteLine(Convert.ToString(value, CultureInfo.InvariantCulture));
        }
        catch (TargetInvocationException ex)
        {
          Console.Error.WriteLine(name + ": " + ex.InnerException.Message);
          result = 1;
        }
      }
      Console.Write(sheetText(sheet));
      return result;
    }

    /// <summary>
    /// A window with a button for each add-in button, and the filled cells of the sheet below.
    /// </summary>
    private static void showWindow(List<object> addins, Excel.Worksheet sheet)
    {
      Form window = new Form();
      window.Text = "Excel (host example)";
      window.ClientSize = new Size(640, 400);
      TextBox sheetBox = new TextBox();
      sheetBox.Multiline = true;
      sheetBox.ReadOnly = true;
      sheetBox.ScrollBars = ScrollBars.Both;
      sheetBox.WordWrap = false;
      sheetBox.Dock = DockStyle.Fill;
      FlowLayoutPanel buttons = new FlowLayoutPanel();
      buttons.Dock = DockStyle.Top;
      buttons.AutoSize = true;
      foreach (ADXAddinModule module in addins.OfType<ADXAddinModule>())
      {
        foreach (Component control in module.GetContainer().Components)
        {
          ADXCommandBarButton commandBarButton = control as ADXCommandBarButton;
          ADXRibbonButton ribbonButton = control as ADXRibbonButton;
          if (commandBarButton == null && ribbonButton == null)
            continue;
          Button button = new Button();
          button.Text = ((ADXControl)control).Caption;
          button.AutoSize = true;
          button.Click += delegate
          {
            if (ribbonButton != null)
              ribbonButton.PerformClick();
            else
              commandBarButton.PerformClick();
            // Mono leaves the window disabled when a dialog ends by hiding, as the add-in's does.
            window.Enabled = true;
            sheetBox.Text = sheetText(sheet);
          };
          buttons.Controls.Add(button);
        }
      }
      window.Controls.Add(sheetBox);
      window.Controls.Add(buttons);
      System.Windows.Forms.Application.Run(window);
    }

    private static string sheetText(Excel.Worksheet sheet)
    {
      StringBuilder text = new StringBuilder();
      foreach (Excel.Range cell in sheet.FilledCells)
      {
        string column = "";
        for (int n = cell.Column; n > 0; n = (n - 1) / 26)
          column = (char)('A' + (n - 1) % 26) + column;
        text.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0}{1}\t{2}\t{3}{4}", column, cell.Row, cell.Value2, cell.Name,
          sheet.IsBold(cell.Row) ? "\tbold" : ""));
      }
      return text.ToString();
    }
  }
}
