// A stand-in for the VBE (the host), written for running and testing the add-in without Office.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Office.Core;
using Microsoft.Vbe.Interop;

namespace VbeStandIn;

/// <summary>
/// The VBE: one project, the command bars and the main window. Needs an X display.
/// </summary>
public class StandInVbe : VBE
{
  private readonly StandInWindow mainWindow;
  private StandInComponent selected;
  private StandInCodePane active;

  /// <summary>Makes the project, the bars and the main window, with its handle.</summary>
  public StandInVbe()
  {
    StandInControls menuBar = Bars.Add("Menu Bar").Controls, codeBar = Bars.Add("Code Window").Controls;
    ((StandInPopup)menuBar.AddBuiltIn(10, 30003, "&Edit")).Controls.AddBuiltIn(1, 128, "&Undo");
    ((StandInPopup)menuBar.AddBuiltIn(10, 30007, "&Tools")).Controls.AddBuiltIn(1, 522, "&Options...");
    codeBar.AddBuiltIn(1, 21, "Cu&t");
    codeBar.AddBuiltIn(1, 19, "&Copy");
    Bars.Add("Project Window").Controls.AddBuiltIn(1, 4, "&Print...");
    Form = new MainForm(this);
    _ = Form.Handle;
    mainWindow = new StandInWindow(Form);
  }

  /// <summary>The main window.</summary>
  public MainForm Form { get; }

  /// <summary>The project.</summary>
  public StandInProject Project { get; } = new();

  /// <summary>The command bars.</summary>
  public StandInCommandBars Bars { get; } = new();

  /// <summary>Adds a module; a final line break ends its last line.</summary>
  public StandInComponent AddComponent(string name, string code)
  {
    StandInComponent c = new(this, name);
    c.Module.Text = Regex.Replace(code, @"\r?\n\z", "");
    Project.Components.Items.Add(c);
    Form.ShowComponents();
    return c;
  }

  /// <summary>Opens the component's code pane and makes it the active one; null closes it.</summary>
  public void Activate(StandInComponent component)
  {
    active = component?.Pane;
    Form.ShowPane(active);
  }

  /// <summary>Selects the component in the Project Explorer, or nothing.</summary>
  public void Select(StandInComponent component)
  {
    selected = component;
    Form.ShowSelected(component);
  }

  public string Version => "7.01";

  public CommandBars CommandBars => Bars;

  /// <summary>The one project; it can't be set to another.</summary>
  public VBProject ActiveVBProject
  {
    get => Project;
    set
    {
      if (value != Project)
        throw new ArgumentException("The stand-in has one project.");
    }
  }

  public VBComponent SelectedVBComponent => selected;

  public Window MainWindow => mainWindow;

  public Window ActiveWindow => mainWindow;

  public CodePane ActiveCodePane
  {
    get => active;
    set => Activate(((StandInCodePane)value)?.Component);
  }
}

/// <summary>
/// A window: here only the main one.
/// </summary>
public class StandInWindow(MainForm form) : Window
{
  public vbext_WindowType Type => vbext_WindowType.vbext_wt_MainWindow;

  public int HWnd => form.Handle.ToInt32();
}

/// <summary>
/// The project: its components and its protection.
/// </summary>
public class StandInProject : VBProject
{
  public vbext_ProjectProtection Protection { get; set; }

  /// <summary>The components.</summary>
  public StandInComponents Components { get; } = new();

  VBComponents VBProject.VBComponents => Components;
}

/// <summary>
/// The components of the project.
/// </summary>
public class StandInComponents : VBComponents
{
  /// <summary>The components, in order.</summary>
  public readonly List<StandInComponent> Items = [];

  public int Count => Items.Count;

  /// <summary>A component by 1-based position or by name.</summary>
  public VBComponent Item(object index) => index is string name
    ? Items.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)) ?? throw new ArgumentException("No component " + name)
    : Items[Convert.ToInt32(index) - 1];
}

/// <summary>
/// A component: a module, and its code pane for the life of the component.
/// </summary>
public class StandInComponent : VBComponent
{
  internal StandInComponent(StandInVbe vbe, string name)
  {
    Module = new StandInModule(name);
    Pane = new StandInCodePane(vbe, this);
  }

  public string Name => Module.Name;

  /// <summary>The code module.</summary>
  public StandInModule Module { get; }

  /// <summary>The code pane.</summary>
  public StandInCodePane Pane { get; }

  public CodeModule CodeModule => Module;

  public override string ToString() => Name;
}

/// <summary>
/// A code pane: its component's module and a selection, the live caret while the pane is shown.
/// </summary>
public class StandInCodePane(StandInVbe vbe, StandInComponent component) : CodePane
{
  /// <summary>Start line, start column, end line, end column, all 1-based.</summary>
  internal int[] Selection = [1, 1, 1, 1];

  /// <summary>The component.</summary>
  public StandInComponent Component => component;

  public CodeModule CodeModule => component.Module;

  public void GetSelection(out int StartLine, out int StartColumn, out int EndLine, out int EndColumn)
  {
    vbe.Form.ReadCaret(this);
    (StartLine, StartColumn, EndLine, EndColumn) = (Selection[0], Selection[1], Selection[2], Selection[3]);
  }

  public void SetSelection(int StartLine, int StartColumn, int EndLine, int EndColumn)
  {
    Selection = [StartLine, StartColumn, EndLine, EndColumn];
    vbe.Form.ShowCaret(this);
  }
}
