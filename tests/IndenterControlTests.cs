/*
 * Tests the indent and undo commands as a user reaches them, through captioned controls in the
 * host's command bars. Each test resets the stored settings, builds an AddInHost whose components
 * hold flattened code, clicks a control or calls IndenterControl directly, and compares each
 * component's text with the expected result. Flat gives the unindented form that the default
 * settings indent back into First and Second. This lets the same constants serve as both input and
 * expected output.
 */
using System.Linq;
using VbeStandIn;
using Xunit;

namespace SmartIndenter.Tests
{
    public class IndenterControlTests
    {
        /// <summary>
        /// First and Second are already in the default indented form. Second begins with a line
        /// break, so First + "\r\n" + Second leaves one blank line between the two procedures.
        /// </summary>
        private const string First = "Sub First()\r\n    If a = 1 Then\r\n        a = 2\r\n    End If\r\nEnd Sub";
        private const string Second = "\r\nFunction Second()\r\n    For i = 1 To 2\r\n        b = i\r\n    Next\r\nEnd Function";
        /// <summary>
        /// Odd has uneven leading spaces and a wide gap before its comment, so undo is checked
        /// against exact original text and not against some re-indented form.
        /// </summary>
        private const string Odd = "  Sub Odd()\r\n  For i = 1 To 2\r\n b = i   ' odd\r\n       Next\r\n End Sub";

        private static string Flat(string code) => AddInHost.Flat(code);

        [Fact]
        public void IndentProcedureIndentsTheProcedureAtTheCursorAndKeepsTheCursorOnItsCode()
        {
            // Stored options are reset first because the commands read them, and an earlier test
            // may have changed them.
            AddInHost.ResetSettings();
            using AddInHost host = new(Flat(First + "\r\n" + Second));
            StandInCodePane pane = host.Component(1).Pane;
            pane.SetSelection(3, 3, 3, 3);
            host.Click("Code Window", "Indent &Procedure");
            // Only the procedure under the cursor is indented; Second is left flat.
            Assert.Equal(First + "\r\n" + Flat(Second), host.Text(1));
            pane.GetSelection(out int line, out int column, out _, out _);
            // Indenting puts eight spaces before "a = 2", and the cursor moves with its code:
            // column 3 + 8 = 11.
            Assert.Equal((3, 11), (line, column));
        }

        [Fact]
        public void IndentProjectIndentsEveryModule()
        {
            AddInHost.ResetSettings();
            using AddInHost host = new(Flat(First), Flat(Second));
            host.Click("Menu Bar", "Indent Pro&ject");
            Assert.Equal(First, host.Text(1));
            Assert.Equal(Second, host.Text(2));
        }

        [Fact]
        public void ProjectWindowIndentsTheSelectedComponentOrElseTheProject()
        {
            AddInHost.ResetSettings();
            using AddInHost host = new(Flat(First), Flat(Second), Flat(First));
            // Selecting component 2 limits the Project Window button to that component.
            host.Vbe.Select(host.Component(2));
            host.Click("Project Window", "Indent");
            Assert.Equal([Flat(First), Second, Flat(First)], new[] { host.Text(1), host.Text(2), host.Text(3) });

            // With nothing selected, the same button indents every component in the project.
            host.Vbe.Select(null);
            host.Click("Project Window", "Indent");
            Assert.Equal([First, Second, First], new[] { host.Text(1), host.Text(2), host.Text(3) });
        }

        [Fact]
        public void UndoPutsBackTheExactOriginalCode()
        {
            AddInHost.ResetSettings();
            using AddInHost host = new(Odd + "\r\n" + Flat(First));
            // Undo is disabled until something has been indented.
            StandInControl undo = host.Controls("Code Window").Single(c => c.Caption == "&Undo Indenting");
            Assert.False(undo.Enabled);
            host.Click("Menu Bar", "Indent &Module");
            Assert.NotEqual(Odd + "\r\n" + Flat(First), host.Text(1));
            Assert.True(undo.Enabled);

            // Undo restores the text exactly, including Odd's spacing, and disables itself again.
            host.Click("Code Window", "&Undo Indenting");
            Assert.Equal(Odd + "\r\n" + Flat(First), host.Text(1));
            Assert.False(undo.Enabled);
        }

        [Fact]
        public void UndoLeavesCodeEditedSinceTheIndentAlone()
        {
            AddInHost.ResetSettings();
            using AddInHost host = new(Flat(First), Odd);
            host.Click("Menu Bar", "Indent Pro&ject");
            // Module 1 is edited after the indent, so undo keeps its indented, edited text, while
            // module 2 still goes back to Odd.
            host.Component(1).Module.ReplaceLine(3, "        a = 3");
            host.Click("Menu Bar", "&Undo Indenting");
            Assert.Equal(First.Replace("a = 2", "a = 3"), host.Text(1));
            Assert.Equal(Odd, host.Text(2));
        }

        [Fact]
        public void QuietIndentDoesNothingOutsideAProcedureOrInALockedProject()
        {
            const string code = "Option Explicit\r\nDim x As Long\r\nSub First()\r\na = 2\r\nEnd Sub";
            AddInHost.ResetSettings();
            using AddInHost host = new(code);
            host.Component(1).Pane.SetSelection(1, 1, 1, 1);
            // With the cursor in the declarations, the call returns false.
            Assert.False(IndenterControl.IndentProcedure(true, true));
            host.Component(1).Pane.SetSelection(4, 1, 4, 1);
            // Inside a procedure, a locked project still gives false, and the text stays
            // unchanged.
            host.Vbe.Project.Protection = Microsoft.Vbe.Interop.vbext_ProjectProtection.vbext_pp_locked;
            Assert.False(IndenterControl.IndentProcedure(true, true));
            Assert.Equal(code, host.Text(1));

            host.Vbe.Project.Protection = Microsoft.Vbe.Interop.vbext_ProjectProtection.vbext_pp_none;
            // Once the project is unlocked, the call succeeds, and only the body line of the
            // procedure under the cursor gains four spaces.
            Assert.True(IndenterControl.IndentProcedure(true, true));
            Assert.Equal(code.Replace("\r\na = 2", "\r\n    a = 2"), host.Text(1));
        }
    }
}
