// A stand-in for the VBE (the host), written for running and testing the add-in without Office.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Office.Core;

namespace VbeStandIn;

/// <summary>
/// The command bars: menus and shortcut menus.
/// </summary>
public class StandInCommandBars : CommandBars
{
  /// <summary>The bars, in order.</summary>
  public readonly List<StandInCommandBar> Items = [];

  public int Count => Items.Count;

  /// <summary>A bar by 1-based position or by name.</summary>
  public CommandBar this[object Index] => Index is string name ? Bar(name) : Items[Convert.ToInt32(Index) - 1];

  public IEnumerator GetEnumerator() => Items.GetEnumerator();

  /// <summary>The bar of that name; throws if there is none.</summary>
  public StandInCommandBar Bar(string name) =>
    Items.FirstOrDefault(b => b.Name == name) ?? throw new ArgumentException("No command bar " + name);

  /// <summary>Adds an empty bar.</summary>
  public StandInCommandBar Add(string name)
  {
    StandInCommandBar bar = new(this) { Name = name };
    Items.Add(bar);
    return bar;
  }

  /// <summary>Every control of every bar, popups' controls included.</summary>
  public IEnumerable<StandInControl> AllControls() => Items.SelectMany(b => b.Controls.All());

  /// <summary>True unless the optional argument is null or Missing.</summary>
  internal static bool Given(object o) => o != null && o is not Missing;
}

/// <summary>
/// A command bar.
/// </summary>
public class StandInCommandBar(StandInCommandBars bars) : CommandBar
{
  public string Name { get; set; } = "";

  /// <summary>The controls of the bar.</summary>
  public StandInControls Controls { get; } = new(bars);

  CommandBarControls CommandBar.Controls => Controls;

  /// <summary>The first control that meets every criterion given; into popups if Recursive.</summary>
  public CommandBarControl FindControl(object Type, object Id, object Tag, object Visible, object Recursive)
  {
    bool deep = StandInCommandBars.Given(Recursive) && Convert.ToBoolean(Recursive);
    return (deep ? Controls.All() : Controls.Items).FirstOrDefault(c =>
      (!StandInCommandBars.Given(Type) || c.Type == Convert.ToInt32(Type)) &&
      (!StandInCommandBars.Given(Id) || c.Id == Convert.ToInt32(Id)) &&
      (!StandInCommandBars.Given(Tag) || c.Tag == (string)Tag) &&
      (!StandInCommandBars.Given(Visible) || Convert.ToBoolean(Visible)));
  }
}

/// <summary>
/// The controls of a bar or a popup.
/// </summary>
public class StandInControls(StandInCommandBars bars) : CommandBarControls
{
  internal readonly StandInCommandBars Bars = bars;

  /// <summary>The controls, in order.</summary>
  public readonly List<StandInControl> Items = [];

  /// <summary>Raised when a control is added or deleted.</summary>
  public event EventHandler Changed;

  /// <summary>
  /// Adds a popup (Type 10) or a button (any other Type) at the 1-based position Before, or at the
  /// end. Id defaults to 1, as for custom controls. Temporary is ignored: nothing is saved.
  /// </summary>
  public CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary)
  {
    int type = StandInCommandBars.Given(Type) ? Convert.ToInt32(Type) : 1;
    int id = StandInCommandBars.Given(Id) ? Convert.ToInt32(Id) : 1;
    StandInControl c = type == 10 ? new StandInPopup(Bars, id) : new StandInButton(type, id);
    c.Parent = this;
    if (StandInCommandBars.Given(Parameter))
      c.Parameter = (string)Parameter;
    Items.Insert(StandInCommandBars.Given(Before) ? Convert.ToInt32(Before) - 1 : Items.Count, c);
    Changed?.Invoke(this, EventArgs.Empty);
    return c;
  }

  /// <summary>Adds a built-in control with its Id and caption.</summary>
  internal StandInControl AddBuiltIn(int type, int id, string caption)
  {
    StandInControl c = (StandInControl)Add(type, id, null, null, null);
    c.Caption = caption;
    return c;
  }

  internal void Remove(StandInControl c)
  {
    Items.Remove(c);
    Changed?.Invoke(this, EventArgs.Empty);
  }

  public IEnumerator GetEnumerator() => Items.GetEnumerator();

  /// <summary>These controls and, after each popup, its controls.</summary>
  internal IEnumerable<StandInControl> All() =>
    Items.SelectMany(c => c is StandInPopup p ? p.Controls.All().Prepend(c) : [c]);
}

/// <summary>
/// A control: what buttons and popups share.
/// </summary>
public abstract class StandInControl(int type, int id) : CommandBarControl
{
  internal StandInControls Parent;

  /// <summary>1 for a button, 10 for a popup.</summary>
  public int Type => type;

  public int Id => id;
  public string Caption { get; set; } = "";
  public bool Enabled { get; set; } = true;
  public string Parameter { get; set; } = "";
  public string Tag { get; set; } = "";

  /// <summary>The 1-based position in its parent.</summary>
  public int Index => Parent == null ? throw new InvalidOperationException("The control was deleted.") : Parent.Items.IndexOf(this) + 1;

  /// <summary>Removes the control from its parent.</summary>
  public void Delete(object Temporary)
  {
    Parent?.Remove(this);
    Parent = null;
  }
}

/// <summary>
/// A button.
/// </summary>
public class StandInButton(int type, int id) : StandInControl(type, id), CommandBarButton
{
  public event _CommandBarButtonEvents_ClickEventHandler Click;

  /// <summary>
  /// What a user's click does: unless disabled, raises Click with this button on it and on every
  /// other button of any bar that has the same non-empty Tag.
  /// </summary>
  public void Execute()
  {
    if (!Enabled || Parent == null)
      return;
    List<StandInButton> targets = [this];
    if (Tag != "")
      targets.AddRange(Parent.Bars.AllControls().OfType<StandInButton>().Where(b => b != this && b.Tag == Tag));
    bool cancel = false;
    foreach (StandInButton b in targets)
    {
      if (b == this || b.Parent != null)
        b.Click?.Invoke(this, ref cancel);
    }
  }
}

/// <summary>
/// A popup: a menu holding controls.
/// </summary>
public class StandInPopup(StandInCommandBars bars, int id) : StandInControl(10, id), CommandBarPopup
{
  /// <summary>The controls of the popup.</summary>
  public StandInControls Controls { get; } = new(bars);

  CommandBarControls CommandBarPopup.Controls => Controls;
}
