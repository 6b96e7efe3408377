// A stand-in for the VBE (the host), written for running and testing the add-in without Office.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VbeStandIn;

/// <summary>
/// The main window: the "Menu Bar", the Project Explorer and the code pane.
/// </summary>
public class MainForm : Form
{
  private readonly StandInVbe vbe;
  private readonly MenuStrip menu = new();
  private readonly ListBox explorer = new() { Dock = DockStyle.Left, Width = 160, IntegralHeight = false };
  private StandInCodePane shown;
  // updating: the form is changing the text box or the module; pending: the module changed and
  // the text box will show it again
  private bool updating, pending;

  /// <summary>The code pane's text box.</summary>
  public TextBox CodeBox { get; } = new()
  {
    Dock = DockStyle.Fill, Multiline = true, WordWrap = false, AcceptsTab = true, AcceptsReturn = true,
    ScrollBars = ScrollBars.Both, Font = new Font(FontFamily.GenericMonospace, 10), ReadOnly = true
  };

  internal MainForm(StandInVbe vbe)
  {
    this.vbe = vbe;
    Text = "VBE stand-in";
    Size = new Size(900, 600);
    Controls.Add(CodeBox);
    Controls.Add(explorer);
    Controls.Add(menu);
    MainMenuStrip = menu;
    vbe.Bars.Bar("Menu Bar").Controls.Changed += (s, e) => ShowMenuBar();
    ShowMenuBar();
    CodeBox.ContextMenuStrip = ShortcutMenu("Code Window");
    // Mono's text box has a built-in menu that would come before the strip
    CodeBox.ContextMenu = null;
    explorer.ContextMenuStrip = ShortcutMenu("Project Window");
    CodeBox.TextChanged += (s, e) => TypedText();
    explorer.SelectedIndexChanged += (s, e) => Explore();
    explorer.MouseDown += (s, e) =>
    {
      if (e.Button == MouseButtons.Right && explorer.IndexFromPoint(e.Location) >= 0)
        explorer.SelectedIndex = explorer.IndexFromPoint(e.Location);
    };
  }

  /// <summary>Lists the project's components again.</summary>
  internal void ShowComponents()
  {
    explorer.Items.Clear();
    explorer.Items.AddRange(vbe.Project.Components.Items.ToArray());
    ShowSelected((StandInComponent)vbe.SelectedVBComponent);
  }

  internal void ShowSelected(StandInComponent c)
  {
    if (explorer.SelectedItem != c)
      explorer.SelectedItem = c;
  }

  /// <summary>Shows the pane's module in the text box, or nothing.</summary>
  internal void ShowPane(StandInCodePane pane)
  {
    if (pane == shown)
      return;
    ReadCaret(shown);
    if (shown != null)
      shown.Component.Module.Changed -= ModuleChanged;
    shown = pane;
    if (pane != null)
      pane.Component.Module.Changed += ModuleChanged;
    Reload();
  }

  /// <summary>Puts the caret of the text box into the pane's selection if it is shown.</summary>
  internal void ReadCaret(StandInCodePane pane)
  {
    if (pane != shown || pane == null || pending)
      return;
    string t = CodeBox.Text;
    (int l1, int c1) = ToPosition(t, CodeBox.SelectionStart);
    (int l2, int c2) = ToPosition(t, CodeBox.SelectionStart + CodeBox.SelectionLength);
    pane.Selection = [l1, c1, l2, c2];
  }

  /// <summary>Puts the pane's selection into the text box if the pane is shown.</summary>
  internal void ShowCaret(StandInCodePane pane)
  {
    if (pane != shown || pane == null || pending)
      return;
    int[] s = pane.Selection;
    int a = ToIndex(CodeBox.Text, s[0], s[1]), b = ToIndex(CodeBox.Text, s[2], s[3]);
    CodeBox.Select(Math.Min(a, b), Math.Abs(b - a));
  }

  private void Reload()
  {
    pending = false;
    updating = true;
    CodeBox.Text = shown?.Component.Module.Text ?? "";
    CodeBox.ReadOnly = shown == null;
    updating = false;
    ShowCaret(shown);
  }

  /// <summary>The add-in changed the shown module: show it again once the changes are done.</summary>
  private void ModuleChanged(object sender, EventArgs e)
  {
    if (updating || pending || !IsHandleCreated)
      return;
    ReadCaret(shown);
    pending = true;
    BeginInvoke(new Action(() => { if (pending) Reload(); }));
  }

  /// <summary>The user typed: the module takes the text box's lines.</summary>
  private void TypedText()
  {
    if (updating || shown == null)
      return;
    updating = true;
    shown.Component.Module.Text = CodeBox.Text;
    updating = false;
  }

  private void Explore()
  {
    StandInComponent c = (StandInComponent)explorer.SelectedItem;
    vbe.Select(c);
    if (c != null)
      vbe.Activate(c);
  }

  private void ShowMenuBar()
  {
    menu.Items.Clear();
    foreach (StandInControl c in vbe.Bars.Bar("Menu Bar").Controls.Items)
    {
      ToolStripMenuItem item = NewItem(c, false);
      if (c is StandInPopup p)
      {
        item.DropDownItems.Add("(empty)").Enabled = false;
        item.DropDownOpening += (s, e) => Fill(item.DropDownItems, p.Controls, true);
      }
      menu.Items.Add(item);
    }
  }

  /// <summary>A menu built from the bar each time it opens.</summary>
  private ContextMenuStrip ShortcutMenu(string bar)
  {
    ContextMenuStrip m = new();
    m.Items.Add("(empty)").Enabled = false;
    m.Opening += (s, e) => Fill(m.Items, vbe.Bars.Bar(bar).Controls, true);
    return m;
  }

  /// <summary>Fills the items from the controls, popups as sub-menus.</summary>
  private static void Fill(ToolStripItemCollection items, StandInControls controls, bool keepOne)
  {
    items.Clear();
    foreach (StandInControl c in controls.Items)
      items.Add(NewItem(c, true));
    if (keepOne && items.Count == 0)
      items.Add("(empty)").Enabled = false;
  }

  private static ToolStripMenuItem NewItem(StandInControl c, bool deep)
  {
    ToolStripMenuItem item = new(c.Caption) { Enabled = c.Enabled };
    if (c is StandInButton b)
      item.Click += (s, e) => b.Execute();
    else if (deep)
      Fill(item.DropDownItems, ((StandInPopup)c).Controls, false);
    return item;
  }

  private static bool IsBreak(string t, int i) => t[i] == '\n' || t[i] == '\r' && (i + 1 == t.Length || t[i + 1] != '\n');

  /// <summary>The 1-based line and column of a character index.</summary>
  private static (int, int) ToPosition(string t, int index)
  {
    int line = 1, start = 0;
    for (int i = 0; i < Math.Min(index, t.Length); i++)
    {
      if (IsBreak(t, i))
        (line, start) = (line + 1, i + 1);
    }
    return (line, index - start + 1);
  }

  /// <summary>The character index of a 1-based line and column, kept within the line.</summary>
  private static int ToIndex(string t, int line, int column)
  {
    int i = 0;
    for (int l = 1; l < line && i < t.Length; i++)
    {
      if (IsBreak(t, i))
        l++;
    }
    int end = i;
    while (end < t.Length && t[end] != '\r' && t[end] != '\n')
      end++;
    return Math.Min(i + Math.Max(column, 1) - 1, end);
  }
}
