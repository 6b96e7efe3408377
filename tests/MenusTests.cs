/*
 * Tests the controls the add-in puts into the host's command bars, and the commands behind them.
 * This covers placement and rebuild, the undo option, indenting from the menu bar, automatic
 * re-indenting after a line is added, the trimmed menus after the trial, and the options dialog's
 * preview and OK button. Captions keeps only controls whose Tag starts with Menus.psMENU_TAG, so
 * built-in controls never count. Tests that depend on automatic indenting run the host's message
 * loop with AddInHost.PumpUntil.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VbeStandIn;
using Xunit;

namespace SmartIndenter.Tests
{
    public class MenusTests
    {
        private const string Indented = "Sub First()\r\n    If a = 1 Then\r\n        a = 2\r\n    End If\r\nEnd Sub";

        // the captions of the add-in's controls in a bar
        private static string[] Captions(AddInHost host, string bar) =>
            host.Controls(bar).Where(c => c.Tag.StartsWith(Menus.psMENU_TAG)).Select(c => c.Caption).ToArray();

        /// <summary>
        /// Finds the one built-in Menu Bar control with this Id; the cast throws if it is not a
        /// popup.
        /// </summary>
        private static StandInPopup BuiltIn(AddInHost host, int id) =>
            (StandInPopup)host.Controls("Menu Bar").Single(c => c.Id == id);

        // adds an unindented line inside the If block, with the cursor on it, once automatic
        // indenting has seen the code pane
        private static void AddLine(AddInHost host)
        {
            // The condition never holds, so this waits the whole span, giving automatic indenting
            // time to see the pane before the text changes.
            AddInHost.PumpUntil(() => false, 300);
            host.Component(1).Module.Text = Indented.Replace("        a = 2", "a = 2\r\nb = 3");
            host.Component(1).Pane.SetSelection(4, 6, 4, 6);
        }

        [Fact]
        public void MenusArePlacedOnceAndARebuildReplacesThem()
        {
            AddInHost.ResetSettings();
            using AddInHost host = new(AddInHost.Flat(Indented));
            // The second pass checks the menus after SetUpMenus has rebuilt them, so a rebuild
            // that added controls twice would fail.
            for (int build = 0; build < 2; build++)
            {
                StandInPopup smartIndent = (StandInPopup)BuiltIn(host, 30003).Controls.Items.Single(c => c.Caption == "&Smart Indent");
                Assert.Equal(["Indent &Procedure", "Indent &Module", "Indent Pro&ject", "&Undo Indenting", "&Indenting Options"],
                    smartIndent.Controls.Items.Select(c => c.Caption));
                Assert.Single(BuiltIn(host, 30007).Controls.Items, c => c.Caption == "&Smart Indenter for VBA Options");
                Assert.Equal(["Indent &Procedure", "Indent &Module", "&Undo Indenting"], Captions(host, "Code Window"));
                Assert.Equal(["Indent"], Captions(host, "Project Window"));
                // the VBE raises Click on every button that shares a Tag
                string[] tags = host.Vbe.Bars.AllControls().Where(c => c.Tag.StartsWith(Menus.psMENU_TAG)).Select(c => c.Tag).ToArray();
                // If tags were shared, one click would run several commands.
                Assert.Equal(tags.Length, tags.Distinct().Count());
                // The rebuild happens at the end of the first pass, so the second pass sees its
                // result.
                Globals.menus.SetUpMenus();
            }
        }

        [Fact]
        public void WithUndoOffThereIsNoUndoButton()
        {
            AddInHost.ResetSettings();
            // The setting must be written before the host is built, because the menus are placed
            // when it loads.
            AddInHost.SetSetting("EnableUndo", "N");
            using AddInHost host = new(AddInHost.Flat(Indented));
            Assert.DoesNotContain("&Undo Indenting", Captions(host, "Menu Bar"));
            Assert.DoesNotContain("&Undo Indenting", Captions(host, "Code Window"));
        }

        [Fact]
        public void IndentModuleFromTheEditMenuIndentsTheActiveModule()
        {
            AddInHost.ResetSettings();
            using AddInHost host = new(AddInHost.Flat(Indented));
            host.Click("Menu Bar", "Indent &Module");
            Assert.Equal(Indented, host.Text(1));
        }

        [Fact]
        public void AddingALineReindentsTheProcedureAutomatically()
        {
            AddInHost.ResetSettings();
            // the second time after the add-in was unloaded and loaded again, and the first load's
            // objects were collected
            for (int load = 0; load < 2; load++)
            {
                using AddInHost host = new(Indented);
                // Collecting and finalizing here checks that automatic indenting still fires once
                // the previous load's objects are gone.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                AddLine(host);
                // The added line takes the If body's eight spaces.
                Assert.True(AddInHost.PumpUntil(() => host.Text(1) == Indented.Replace("a = 2", "a = 2\r\n        b = 3")));
            }
        }

        [Fact]
        public void AfterTheTrialOnlyTheEditAndProjectMenusRemainAndNothingIsIndentedAutomatically()
        {
            // Forty days since first use is past the thirty-day trial, so only the Menu Bar and
            // Project Window controls remain.
            AddInHost.ResetSettings(firstUseDaysAgo: 40);
            using AddInHost host = new(Indented);
            Assert.Empty(Captions(host, "Code Window"));
            Assert.Contains("Indent &Module", Captions(host, "Menu Bar"));
            Assert.Equal(["Indent"], Captions(host, "Project Window"));

            AddLine(host);
            // Waiting 500 gives automatic indenting time to act; the lines must still be
            // unindented afterwards.
            AddInHost.PumpUntil(() => false, 500);
            Assert.Contains("\r\na = 2\r\nb = 3\r\n", host.Text(1));
        }

        [Fact]
        public void OptionsDialogPreviewsTheOptionsAndItsOkSavesThemAndRebuildsTheMenus()
        {
            AddInHost.ResetSettings();
            using AddInHost host = new(Indented);
            string[] before = null, after = null;
            // The form is driven from a timer because the asserts after Click rely on OK having
            // been pressed by the time Click returns.
            Timer timer = new() { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (Application.OpenForms.OfType<FOptions>().FirstOrDefault() is not FOptions form)
                    return;
                // Stopping first keeps a later tick from running the handler again.
                timer.Stop();
                TextBox preview = (TextBox)form.Controls.Find("tbCodeSample", true)[0];
                before = preview.Lines;
                ((CheckBox)form.Controls.Find("cbIndentProc", true)[0]).Checked = false;
                // The preview is read right after unchecking, so it must update at once; its Dim
                // line loses its four spaces.
                after = preview.Lines;
                ((CheckBox)form.Controls.Find("cbEnableUndo", true)[0]).Checked = false;
                ((Button)form.Controls.Find("btnOK", true)[0]).PerformClick();
            };
            timer.Start();
            host.Click("Menu Bar", "&Smart Indenter for VBA Options");
            timer.Dispose();

            Assert.Contains("    Dim iCount As Integer", before);
            Assert.Contains("Dim iCount As Integer", after);
            // OK stores the unchecked IndentProc as "N" and rebuilds the menus without undo.
            Assert.Equal("N", Globals.GetRegistryValue("IndentProc", ""));
            Assert.DoesNotContain("&Undo Indenting", Captions(host, "Menu Bar"));
            Assert.DoesNotContain("&Undo Indenting", Captions(host, "Code Window"));
        }
    }
}
