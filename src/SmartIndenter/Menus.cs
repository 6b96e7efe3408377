/*
 * Routes menu and hotkey commands to the indenting routines and tears them down again. The
 * constructor hooks hotkeys on the editor window and creates the auto-indent helper and the
 * license object. The button's Parameter string picks the action in btnClick, while the two hotkey
 * handlers call IndenterControl directly. RemoveMenus deletes and releases the tracked controls;
 * when the host is closing it also drops the hook, the auto-indent helper and the options button.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SmartIndenter;

internal partial class Menus
{
  public static string psMENU_TAG = "INDENTNET";
  public static string msMENU_TEXT = "&Smart Indent";
  public static string msMENU_PROC = "Indent &Procedure";
  public static string msMENU_MOD = "Indent &Module";
  public static string msMENU_PROJ = "Indent Pro&ject";
  public static string msMENU_UNDO = "&Undo Indenting";
  public static string msMENU_FORM = "&Indenting Options";
  public static string msMENU_ABOUT = "&Smart Indenter for VBA Options";
  public static string msMENU_PROJ_WIN = "Indent";

  private Microsoft.Office.Core.CommandBarButton btnOptions;
  private OnKey onKey;
  private AutoIndent autoIndent;
  readonly FLicense mLicense;
  readonly Random mRnd = new();

  /// <summary>
  /// Only controls held in this list are deleted and released by RemoveMenus.
  /// </summary>
  readonly List<Microsoft.Office.Core.CommandBarControl> mControls = [];

  public Menus()
  {
    // Globals.vbeHWnd must already hold the editor window handle, because OnKey subclasses that
    // handle at once.
    onKey = new OnKey(Globals.vbeHWnd);
    autoIndent = new AutoIndent();
    mLicense = new FLicense("Smart Indenter for VBA", "{83637E06-3C40-465A-ADDA-5D1C633DEFFE}");
  }

  ~Menus()
  {
    // Passes closing=true, so controls are released but not deleted, and hotkeys are unhooked.
    RemoveMenus(true);
  }

  /// <summary> 
  /// Remove existing menus and optionally unhook from OnKey events
  /// </summary>
  /// <param name="closing"></param>
  public void RemoveMenus(bool closing = false) {
    // Hotkeys, auto-indent and the options button are released only on close; a plain rebuild
    // keeps them.
    if (closing) { // vba closing
      if (onKey != null) {
        onKey.UnHookAll();
        onKey = null;
      }
      if (autoIndent != null) {
        autoIndent.Enabled = false;
        autoIndent = null;
      }
      if (btnOptions != null) {
        Globals.ReleaseComObject(btnOptions);
        btnOptions = null;
      }
    }

    Microsoft.Office.Core.CommandBarControl control = null;
    try {
      for (int liCounter = 0; liCounter < mControls.Count; liCounter++) {
        control = mControls[liCounter];
        try {
          // On close, Delete is skipped and the control is only released. A failing Delete is
          // swallowed, so the loop still reaches every control.
          if (control != null && !closing) {
            control.Delete(Type.Missing);
          }
        }
        catch { }
        finally {
          if (control != null) {
            _ = Globals.ReleaseComObject(control);
          }

          control = null;
        }
      }
      mControls.Clear();
      // Undo controls are cleared together with mControls, so that list holds no released
      // controls.
      Globals.undoControls.Clear();
    }
    catch (Exception ex) {
      Globals.WriteLogEntry("Error " + ex.Message);
    }
    finally {
      if (control != null) { Globals.ReleaseComObject(control); }
      control = null;
    }
  }

  /// <summary> 
  /// Event triggered by 'alt+ctrl+p'
  /// </summary>
  /// <param name="keyInfo"></param>
  public void Indent2KProc(OnKey.KeyHookInfo keyInfo)
  {
    _ = IndenterControl.IndentProcedure(false, false);
  }

  /// <summary>
  /// Event triggered by 'alt+ctrl+m'
  /// </summary>
  /// <param name="keyInfo"></param>
  public void Indent2KMod(OnKey.KeyHookInfo keyInfo)
  {
    IndenterControl.IndentModule(false);
  }

  /// <summary>
  /// Handle custom menu clicks
  /// </summary>
  public void btnClick(Microsoft.Office.Core.CommandBarButton button, ref bool cancelDefault) {
    try {
      // Dispatch is by each button's Parameter string, not its caption; an unrecognised Parameter
      // does nothing.
      switch (button.Parameter) {
        case "IndentNetProc":
          _ = IndenterControl.IndentProcedure(false, false);
          break;

        case "IndentNetMod":
          IndenterControl.IndentModule(false);
          break;

        case "IndentNetProj":
          IndenterControl.IndentProject();
          break;

        case "IndentNetPrjWin":
          IndenterControl.IndentFromProjectWindow();
          break;

        case "IndentNetUndo":
          IndenterControl.UndoIndenting();
          for (int liCnt = 0; liCnt < Globals.undoControls.Count; liCnt++)
            Globals.undoControls[liCnt].Enabled = false;
          break;

        case "IndentNetForm":
          var form = new FOptions(mLicense);
          // The menus are rebuilt only when the options dialog returns OK.
          if (form.ShowDialog() == DialogResult.OK)
            SetUpMenus();
          break;
      }
    }
    catch (Exception ex) {
      // Errors are logged and shown to the user instead of propagating into the host's click
      // event.
      Globals.WriteLogEntry("Error " + ex.Message);
      MessageBox.Show(ex.Message, Globals.psAPP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
  }
}
