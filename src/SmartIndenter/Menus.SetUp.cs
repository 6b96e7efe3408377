using System;
using Microsoft.Office.Core;

namespace SmartIndenter;

internal partial class Menus
{
  /// <summary>
  /// Control types for CommandBarControls.Add.
  /// </summary>
  private const int msoControlButton = 1;
  private const int msoControlPopup = 10;

  /// <summary>
  /// Built-in Ids of the VBE's Edit and Tools menus.
  /// </summary>
  private const int miEDIT_MENU_ID = 30003;
  private const int miTOOLS_MENU_ID = 30007;

  /// <summary>
  /// Builds the add-in's menus, hooks its hot-keys and turns automatic indenting on or off, from
  /// the saved settings and the licence state. Called again after the options dialog returns OK.
  /// </summary>
  public void SetUpMenus()
  {
    RemoveMenus();

    bool lbUndo = Globals.GetRegistryValue("EnableUndo", "Y").Equals("Y");
    // After the trial, only the Edit menu and the Project Explorer items remain.
    bool lbAllowed = mLicense.State == LicenseState.Licensed || mLicense.State == LicenseState.InTrial;

    CommandBar menuBar = null, codeBar = null, projectBar = null;
    CommandBarControl editMenu = null, toolsMenu = null;
    try {
      // Edit > Smart Indent
      menuBar = Globals.GetCommandBar("Menu Bar");
      editMenu = menuBar.FindControl(Type.Missing, miEDIT_MENU_ID, Type.Missing, Type.Missing, Type.Missing);
      CommandBarPopup popup = (CommandBarPopup)AddControl(((CommandBarPopup)editMenu).Controls, msoControlPopup, msMENU_TEXT, null);
      AddControl(popup.Controls, msoControlButton, msMENU_PROC, "IndentNetProc");
      AddControl(popup.Controls, msoControlButton, msMENU_MOD, "IndentNetMod");
      AddControl(popup.Controls, msoControlButton, msMENU_PROJ, "IndentNetProj");
      if (lbUndo)
        AddUndoButton(popup.Controls);
      AddControl(popup.Controls, msoControlButton, msMENU_FORM, "IndentNetForm");

      // code pane right-click menu
      if (lbAllowed) {
        codeBar = Globals.GetCommandBar("Code Window");
        AddControl(codeBar.Controls, msoControlButton, msMENU_PROC, "IndentNetProc");
        AddControl(codeBar.Controls, msoControlButton, msMENU_MOD, "IndentNetMod");
        if (lbUndo)
          AddUndoButton(codeBar.Controls);
      }

      // Project Explorer right-click menu
      projectBar = Globals.GetCommandBar("Project Window");
      AddControl(projectBar.Controls, msoControlButton, msMENU_PROJ_WIN, "IndentNetPrjWin");

      // Tools menu: made once and kept across rebuilds, so it is not in mControls
      if (btnOptions == null) {
        toolsMenu = menuBar.FindControl(Type.Missing, miTOOLS_MENU_ID, Type.Missing, Type.Missing, Type.Missing);
        btnOptions = NewControl(((CommandBarPopup)toolsMenu).Controls, msoControlButton, msMENU_ABOUT, "IndentNetForm") as CommandBarButton;
      }
    }
    finally {
      foreach (object o in new object[] { menuBar, codeBar, projectBar, editMenu, toolsMenu }) {
        if (o != null) { _ = Globals.ReleaseComObject(o); }
      }
    }

    // hot-keys, only while licensed or in trial; Windows API calls fail where there is none
    try {
      onKey.UnHookAll();
      if (lbAllowed && Globals.GetRegistryValue("EnableProcHotKey", "Y").Equals("Y"))
        onKey.RegisterOnKey(Globals.GetRegistryValue("ProcHotKeyCode", "+^P"), Indent2KProc);
      if (lbAllowed && Globals.GetRegistryValue("EnableModHotKey", "Y").Equals("Y"))
        onKey.RegisterOnKey(Globals.GetRegistryValue("ModHotKeyCode", "+^M"), Indent2KMod);
    }
    catch (Exception ex) {
      Globals.WriteLogEntry("Error " + ex.Message);
    }

    autoIndent.Enabled = lbAllowed && Globals.GetRegistryValue("AutoIndent", "Y").Equals("Y");
  }

  /// <summary>
  /// Adds an undo button, enabled only while there is something to undo.
  /// </summary>
  private void AddUndoButton(CommandBarControls controls)
  {
    CommandBarControl button = AddControl(controls, msoControlButton, msMENU_UNDO, "IndentNetUndo");
    button.Enabled = Globals.undoStack.Count > 0;
    Globals.undoControls.Add(button);
  }

  /// <summary>
  /// Adds a control with NewControl and keeps it in mControls, so RemoveMenus deletes it.
  /// </summary>
  private CommandBarControl AddControl(CommandBarControls controls, int type, string caption, string command)
  {
    CommandBarControl control = NewControl(controls, type, caption, command);
    mControls.Add(control);
    return control;
  }

  /// <summary>
  /// Adds a temporary control; a button runs its command through btnClick.
  /// </summary>
  private CommandBarControl NewControl(CommandBarControls controls, int type, string caption, string command)
  {
    CommandBarControl control = controls.Add(type, Type.Missing, Type.Missing, Type.Missing, true);
    control.Caption = caption;
    // The VBE raises Click on every button that shares a Tag, so each gets its own.
    control.Tag = psMENU_TAG + mRnd.Next();
    if (control is CommandBarButton button) {
      button.Parameter = command;
      button.Click += btnClick;
    }
    return control;
  }
}
