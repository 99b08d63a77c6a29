// Plain stand-in for the add-in framework (namespace AddinExpress.MSO) that loads the add-in into
// Excel. It is not the real library: it holds only the members that the add-in, the host example
// and the tests call, keeps the registered add-ins in memory, and lets the host press the buttons.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AddinExpress.MSO
{
  public enum ADXOfficeHostApp { ohaExcel }

  public enum ADXMsoButtonStyle { adxMsoButtonIconAndCaption }

  public enum ADXRibbons { msrExcelWorkbook }

  public delegate void ADXClick_EventHandler(object sender);

  public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);

  /// <summary>
  /// The ribbon control that a ribbon event reports.
  /// </summary>
  public interface IRibbonControl
  {
  }

  /// <summary>
  /// The add-ins registered with the host, in the order they were registered.
  /// </summary>
  public static class ADXRegistry
  {
    public static readonly List<Type> Addins = new List<Type>();

    public static void Register(Type t)
    {
      if (!Addins.Contains(t))
        Addins.Add(t);
    }
  }

  /// <summary>
  /// A COM add-in module: the host sets HostApplication after creating it.
  /// </summary>
  public class ADXAddinModule : Component
  {
    public object HostApplication;
    public string AddinName;
    public ADXOfficeHostApp SupportedApps;

    public virtual IContainer GetContainer()
    {
      return null;
    }

    public virtual void UninstallControls()
    {
    }

    public static void ADXRegister(Type t)
    {
      ADXRegistry.Register(t);
    }

    public static void ADXUnregister(Type t)
    {
      ADXRegistry.Addins.Remove(t);
    }
  }

  /// <summary>
  /// An Excel add-in module whose public methods the host calls as worksheet functions.
  /// </summary>
  public class ADXExcelAddinModule : Component
  {
    public static void ADXExcelAddinRegister(Type t)
    {
      ADXRegistry.Register(t);
    }

    public static void ADXExcelAddinUnregister(Type t)
    {
      ADXRegistry.Addins.Remove(t);
    }
  }

  /// <summary>
  /// A command bar or ribbon control; it adds itself to the module's container.
  /// </summary>
  public class ADXControl : Component
  {
    public string Caption;
    public List<ADXControl> Controls = new List<ADXControl>();

    public ADXControl(IContainer container)
    {
      container.Add(this);
    }
  }

  public class ADXCommandBar : ADXControl
  {
    public string CommandBarName;
    public string CommandBarTag;
    public ADXOfficeHostApp SupportedApps;
    public int UpdateCounter;

    public ADXCommandBar(IContainer container) : base(container)
    {
    }
  }

  public class ADXCommandBarButton : ADXControl
  {
    public string ControlTag;
    public int Image;
    public ImageList ImageList;
    public Color ImageTransparentColor;
    public ADXMsoButtonStyle Style;
    public int UpdateCounter;

    public event ADXClick_EventHandler Click;

    public ADXCommandBarButton(IContainer container) : base(container)
    {
    }

    /// <summary>
    /// Raises Click, as the host does when the user clicks the button.
    /// </summary>
    public void PerformClick()
    {
      if (Click != null)
        Click(this);
    }
  }

  /// <summary>
  /// A control of the ribbon: a tab, a group or a button.
  /// </summary>
  public class ADXRibbonControl : ADXControl
  {
    public string Id;
    public ADXRibbons Ribbons;
    public Color ImageTransparentColor;

    public ADXRibbonControl(IContainer container) : base(container)
    {
    }
  }

  public class ADXRibbonTab : ADXRibbonControl
  {
    public ADXRibbonTab(IContainer container) : base(container)
    {
    }
  }

  public class ADXRibbonGroup : ADXRibbonControl
  {
    public ADXRibbonGroup(IContainer container) : base(container)
    {
    }
  }

  public class ADXRibbonButton : ADXRibbonControl, IRibbonControl
  {
    public int Image;
    public ImageList ImageList;

    public event ADXRibbonOnAction_EventHandler OnClick;

    public ADXRibbonButton(IContainer container) : base(container)
    {
    }

    /// <summary>
    /// Raises OnClick, as the host does when the user clicks the button.
    /// </summary>
    public void PerformClick()
    {
      if (OnClick != null)
        OnClick(this, this, false);
    }
  }
}
