using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Extensibility;
using Microsoft.Win32;
using VbeStandIn;
using Xunit;

// The add-in keeps its state in statics (Globals), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmartIndenter.Tests
{
    /// <summary>
    /// The stand-in VBE with modules Module1, Module2, ... and the add-in loaded into it after
    /// startup, as the host loads it; Dispose unloads it.
    /// </summary>
    internal sealed class AddInHost : IDisposable
    {
        private const string LicenseGuid = "{83637E06-3C40-465A-ADDA-5D1C633DEFFE}";
        private readonly Connect connect = new();
        private Array custom = new object[0];

        public StandInVbe Vbe { get; } = new();

        public AddInHost(params string[] modules)
        {
            for (int i = 0; i < modules.Length; i++)
                Vbe.AddComponent("Module" + (i + 1), modules[i]);
            Vbe.Activate(Vbe.Project.Components.Items[0]);
            connect.OnConnection(Vbe, ext_ConnectMode.ext_cm_AfterStartup, null, ref custom);
        }

        public StandInComponent Component(int number) => Vbe.Project.Components.Items[number - 1];

        public string Text(int number) => Component(number).Module.Text;

        /// <summary>The controls of a command bar, with those of its popups.</summary>
        public List<StandInControl> Controls(string bar) => All(Vbe.Bars.Bar(bar).Controls.Items).ToList();

        private static IEnumerable<StandInControl> All(IEnumerable<StandInControl> items) =>
            items.SelectMany(c => c is StandInPopup p ? All(p.Controls.Items).Prepend(c) : [c]);

        /// <summary>Clicks the one control of the bar with that caption.</summary>
        public void Click(string bar, string caption) =>
            ((StandInButton)Controls(bar).Single(c => c.Caption == caption)).Execute();

        /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
        public static bool PumpUntil(Func<bool> condition, int milliseconds = 3000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return condition();
        }

        public void Dispose()
        {
            connect.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
            Vbe.Form.Dispose();
        }

        /// <summary>
        /// Clears the add-in's settings and the trial's stored first-use date, or stores one that
        /// many days back.
        /// </summary>
        public static void ResetSettings(int? firstUseDaysAgo = null)
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Office Addins\Smart Indenter", false);
            Registry.CurrentUser.DeleteSubKeyTree(@"CLSID\" + LicenseGuid, false);
            if (firstUseDaysAgo != null)
                Registry.SetValue(@"HKEY_CURRENT_USER\CLSID\" + LicenseGuid, "",
                    Convert.ToBase64String(Encoding.UTF8.GetBytes(DateTime.Today.AddDays(-firstUseDaysAgo.Value).ToString("yyyy-MM-dd"))));
        }

        public static void SetSetting(string name, string value) => Registry.SetValue(Globals.psREG_KEY, name, value);

        /// <summary>The licence dialog, made as Menus makes it.</summary>
        public static FLicense NewLicense() => new("Smart Indenter for VBA", LicenseGuid);

        /// <summary>The code with the leading white space of every line taken away.</summary>
        public static string Flat(string code) => Regex.Replace(code, @"(?m)^[ \t]+", "");
    }
}
