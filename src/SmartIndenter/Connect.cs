/*
 * Connects the add-in to the VBA editor. On connection it stores the editor object and its main
 * window handle in Globals, then builds the menus at once when loaded after the host has started,
 * or later from OnStartupComplete. On disconnection it removes the menus, clears the undo lists
 * and globals, and forces garbage collection. Exceptions in these callbacks are swallowed.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Extensibility;
using Microsoft.Vbe.Interop;

namespace SmartIndenter
{
    [Guid("08ADF4C8-E093-4D51-8312-AA8C9E0D6C73")]
    [ProgId("IndenterVBA.Connect")]
    [Description("Smart Indenter connector for the VBE")]
    [ComVisible(true)]
    public class Connect : IDTExtensibility2
    {
        public void OnConnection(object Application, ext_ConnectMode ConnectMode, object AddInInst, ref Array custom)
        {
            Window mw = null;

            try
            {
                Globals.WriteLogEntry("OnConnection start");
                Globals.vbe = (VBE)Application;
                mw = Globals.vbe.MainWindow;
                // Only the handle is kept, so the window object itself is released in the finally
                // block.
                Globals.vbeHWnd = (IntPtr)mw.HWnd;
                switch (ConnectMode)
                {
                    case ext_ConnectMode.ext_cm_AfterStartup:
                        InitializeAddIn();
                        break;
                    case ext_ConnectMode.ext_cm_Startup:
                        // nothing to do here; need to wait for the host app to finish loading
                        break;
                }
            }
            catch { }
            finally
            {
                Globals.WriteLogEntry("OnConnection end");
                if (mw != null)
                {
                    _ = Globals.ReleaseComObject(mw);
                }
                mw = null;
            }
        }

        public void OnDisconnection(ext_DisconnectMode RemoveMode, ref Array custom)
        {
            try
            {
                Globals.WriteLogEntry("OnDisconnection start");
                // delete all menu items
                if (Globals.menus != null)
                {
                    Globals.menus.RemoveMenus(true);
                }
                Globals.WriteLogEntry("OnDisconnection end");
            }
            catch { }
            // This cleanup sits outside the try block, so it runs even if removing the menus
            // threw.
            Globals.undoStack.Clear();
            Globals.undoControls.Clear();
            Globals.menus = null;
            Globals.vbe = null;
            // A second collect-and-finalize round reaches objects freed by the first round's
            // finalizers, such as COM references that AutoIndent's finalizer releases.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            GC.WaitForPendingFinalizers();

        }

        public void OnAddInsUpdate(ref Array custom)
        {
            // Not used.
        }

        public void OnStartupComplete(ref Array custom)
        {
            try
            {
                InitializeAddIn();
            }
            catch { }
        }

        public void OnBeginShutdown(ref Array custom)
        {
            // Not used.
        }

        private void InitializeAddIn()
        {
            Globals.WriteLogEntry("InitializeAddIn start");
            // Because of this check, a repeated call keeps the existing menus instead of building
            // a second set.
            if (Globals.menus == null)
            {
                Globals.menus = new Menus();
                Globals.menus.SetUpMenus();
            }
            Globals.WriteLogEntry("InitializeAddIn end");
        }
    }
}
