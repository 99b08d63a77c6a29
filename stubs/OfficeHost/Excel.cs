// Plain stand-in for Excel's interop types (namespace Excel), not Excel itself: an in-memory
// workbook with one active worksheet, holding only the members that the add-in, the host example
// and the tests use. The host and the tests read back the values, names and bold rows written.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Excel
{
  public interface _Application
  {
    object ActiveSheet { get; }
    Range ActiveCell { get; }
    Range Cells { get; }
    Office.LanguageSettings LanguageSettings { get; }
  }

  /// <summary>
  /// The application that the host creates: one worksheet, and the cell that the host made active.
  /// </summary>
  public class Application : _Application
  {
    public Worksheet Sheet = new Worksheet();
    public int ActiveRow = 1;
    public int ActiveColumn = 1;
    private Office.LanguageSettings languageSettings = new Office.LanguageSettings();

    public object ActiveSheet { get { return Sheet; } }
    public Range ActiveCell { get { return Sheet.Get(ActiveRow, ActiveColumn); } }
    public Range Cells { get { return Sheet.Get(1, 1); } }
    public Office.LanguageSettings LanguageSettings { get { return languageSettings; } }
  }

  public class Worksheet
  {
    private Dictionary<Tuple<int, int>, Range> ranges = new Dictionary<Tuple<int, int>, Range>();

    /// <summary>
    /// The range of one cell (1-based), or of a whole row where column is 0; the same object for
    /// the same place.
    /// </summary>
    public Range Get(int row, int column)
    {
      Range range;
      Tuple<int, int> key = Tuple.Create(row, column);
      if (!ranges.TryGetValue(key, out range))
      {
        range = new Range(this, row, column);
        ranges[key] = range;
      }
      return range;
    }

    /// <summary>
    /// The cells that hold a value or a name, by row, then column.
    /// </summary>
    public IEnumerable<Range> FilledCells
    {
      get
      {
        return ranges.Values.Where(r => r.Column > 0 && (r.Value2 != null || r.Name != null))
          .OrderBy(r => r.Row).ThenBy(r => r.Column).ToList();
      }
    }

    public bool IsBold(int row)
    {
      return Equals(Get(row, 0).Font.Bold, true);
    }
  }

  public class Range
  {
    private Worksheet sheet;
    public readonly int Row;
    public readonly int Column;
    public object Value2;
    public object Name;
    public readonly Font Font = new Font();

    public Range(Worksheet sheet, int row, int column)
    {
      this.sheet = sheet;
      Row = row;
      Column = column;
    }

    /// <summary>
    /// The cell at a 1-based offset from this range's first cell.
    /// </summary>
    public Range this[object row, object column]
    {
      get { return sheet.Get(Row + Convert.ToInt32(row) - 1, Column + Convert.ToInt32(column) - 1); }
    }

    public Range EntireRow
    {
      get { return sheet.Get(Row, 0); }
    }
  }

  public class Font
  {
    public object Bold;
  }
}
