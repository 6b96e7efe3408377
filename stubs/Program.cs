// A stand-in for the VBE (the host), written for running and testing the add-in without Office.
using System;
using System.IO;
using System.Windows.Forms;
using Extensibility;

namespace VbeStandIn;

/// <summary>
/// Starts the stand-in VBE with the add-in, as the VBE does at start-up.
/// </summary>
public static class Program
{
  /// <summary>
  /// Makes one component per .bas file named on the command line, opens the first, loads the
  /// add-in, runs the main window and unloads the add-in when the window closes.
  /// </summary>
  [STAThread]
  public static void Main(string[] args)
  {
    StandInVbe vbe = new();
    foreach (string path in args)
      vbe.AddComponent(Path.GetFileNameWithoutExtension(path), File.ReadAllText(path));
    if (vbe.Project.Components.Items.Count > 0)
    {
      vbe.Select(vbe.Project.Components.Items[0]);
      vbe.Activate(vbe.Project.Components.Items[0]);
    }
    SmartIndenter.Connect connect = new();
    Array custom = new object[0];
    connect.OnConnection(vbe, ext_ConnectMode.ext_cm_Startup, null, ref custom);
    connect.OnStartupComplete(ref custom);
    Application.Run(vbe.Form);
    connect.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
  }
}
