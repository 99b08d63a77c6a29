// Plain stand-in for Office's interop types (namespace Office), not the real library: only the
// language setting that the add-in reads.
using System.Globalization;

namespace Office
{
  public enum MsoAppLanguageID { msoLanguageIDUI = 2 }

  /// <summary>
  /// The host's language settings; every language is the current UI culture.
  /// </summary>
  public class LanguageSettings
  {
    public int get_LanguageID(MsoAppLanguageID id)
    {
      return CultureInfo.CurrentUICulture.LCID;
    }
  }
}
