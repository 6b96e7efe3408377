/*
 * Tests IndenterRoutine.RebuildCodeArray directly on arrays of lines, one option at a time, each
 * with worked column positions. The Indent helper passes the options dialog's defaults unless a
 * test names one, and it runs the result through a second time. Because of that second run, every
 * expected string is also a fixed point of the indenter. Theories pair an option's on and off
 * values with the exact text each gives. The last tests call RebuildCodeArray without the helper,
 * to cover empty input and a non-zero starting level.
 */
using Xunit;

namespace SmartIndenter.Tests
{
    public class IndenterRoutineTests
    {
        /// <summary>
        /// Indents code given as lines joined by \n, with the options dialog's defaults unless named,
        /// checks that indenting the result again changes nothing, and returns it joined the same way
        /// </summary>
        private static string Indent(string code, bool indentProc = true, bool indentFirst = false, bool indentDim = true,
            bool indentCmt = true, bool indentCase = false, bool alignCont = true, bool alignIgnoreOps = true,
            bool alignParam = true, bool firstParam = false, bool debugCol1 = false, bool compilerCol1 = false,
            bool indentCompiler = true, bool alignDim = false, int alignDimCol = 20, string eolComments = "SameGap", int eolAlignCol = 55)
        {
            // The last two arguments are fixed at 0 and false here, so every run starts at level
            // zero outside a procedure; StartLevelAndProcedureState passes other values.
            string[] Run(string[] lines) => IndenterRoutine.RebuildCodeArray(lines, indentProc, indentFirst, indentDim, indentCmt,
                indentCase, alignCont, alignIgnoreOps, alignParam, firstParam, debugCol1, compilerCol1, indentCompiler,
                alignDim, alignDimCol, eolComments, eolAlignCol, 0, false);
            string[] once = Run(code.Split('\n'));
            // A second pass must change nothing, so a setting that moved lines on every run would
            // fail here.
            Assert.Equal(once, Run(once));
            return string.Join("\n", once);
        }

        [Fact]
        public void BlocksIndentTheirBodies()
        {
            // Type and Enum bodies indent even at module level, and the stray spaces before
            // "Public Type" are removed. The one-line "If .Ok Then Exit Function" opens no block.
            // With the default indentCase off, Case stays level with Select Case.
            Assert.Equal(
                "Private Declare PtrSafe Function Tick Lib \"kernel32\" () As Long\nPublic Const APP = 1\n" +
                "Public Type TPoint\n    X As Long\nEnd Type\nPrivate Enum EColor\n    Red\nEnd Enum\n" +
                "Private Function F(v) As Long\n    If v Then\n        F = 1\n    ElseIf v > 1 Then\n" +
                "        Select Case v\n        Case 1\n            F = 2\n        End Select\n    Else\n" +
                "        For Each c In v\n            Do Until c\n                While c\n                    With c\n" +
                "                        If .Ok Then Exit Function\n                    End With\n                Wend\n" +
                "            Loop\n        Next\n    End If\nEnd Function\nFriend Property Get P() As Long\nEnd Property",
                Indent("Private Declare PtrSafe Function Tick Lib \"kernel32\" () As Long\nPublic Const APP = 1\n" +
                "  Public Type TPoint\nX As Long\nEnd Type\nPrivate Enum EColor\nRed\nEnd Enum\n" +
                "Private Function F(v) As Long\nIf v Then\nF = 1\nElseIf v > 1 Then\nSelect Case v\nCase 1\nF = 2\n" +
                "End Select\nElse\nFor Each c In v\nDo Until c\nWhile c\nWith c\nIf .Ok Then Exit Function\nEnd With\n" +
                "Wend\nLoop\nNext\nEnd If\nEnd Function\nFriend Property Get P() As Long\nEnd Property"));
        }

        [Fact]
        public void StringsCommentsAndColonsAreRead()
        {
            // keywords in strings and comments don't count; each statement joined by : does, but not :=
            Assert.Equal(
                "Sub S()\n    s = \"If x Then\" ' For i = 1 _\n                      Do\n    Rem While x\n" +
                "    t = \"it's \"\"Next\"\"\": If t Then\n        If t Then: u = 1\n        If t Then u = 1 Else u = 2\n" +
                "        If t Then u = 1: Else: u = 2\n    End If\n    Do: For i = 1 To 2\n            Call x(Named:=1, Other:=#1:00:00 PM#)\n    Next: Loop\nEnd Sub",
                Indent("Sub S()\ns = \"If x Then\" ' For i = 1 _\n Do\nRem While x\nt = \"it's \"\"Next\"\"\": If t Then\n" +
                "If t Then: u = 1\nIf t Then u = 1 Else u = 2\nIf t Then u = 1: Else: u = 2\nEnd If\nDo: For i = 1 To 2\n" +
                "Call x(Named:=1, Other:=#1:00:00 PM#)\nNext: Loop\nEnd Sub"));
        }

        [Theory]
        [InlineData(true, "Sub S()\n    If a Then\n        b\n    End If\nEnd Sub")]
        [InlineData(false, "Sub S()\nIf a Then\n    b\nEnd If\nEnd Sub")]
        public void IndentProc(bool on, string expected)
        {
            // With indentProc off, the body starts at column 0, but nested blocks still step in by
            // four.
            Assert.Equal(expected, Indent("Sub S()\n  If a Then\nb\nEnd If\nEnd Sub", indentProc: on));
        }

        [Theory]
        [InlineData(true, false, "Sub S()\n    ' about S\n\nDim a\n' counter\nConst B = 2\n\n    ' work\n    a = B\nEnd Sub")]
        [InlineData(false, true, "Sub S()\n' about S\n\n    Dim a\n    ' counter\n    Const B = 2\n\n    ' work\n    a = B\nEnd Sub")]
        public void IndentFirstCommentsAndDeclarations(bool first, bool dim, string expected)
        {
            Assert.Equal(expected, Indent("Sub S()\n' about S\n\nDim a\n' counter\nConst B = 2\n\n' work\na = B\nEnd Sub",
                indentFirst: first, indentDim: dim));
        }

        [Theory]
        [InlineData(true, "Sub S()\n    x = 1\n    ' one _\n      more\n    If x Then\n        Rem two\n    End If\nEnd Sub")]
        [InlineData(false, "Sub S()\n    x = 1\n  ' one _\n more\n    If x Then\nRem two\n    End If\nEnd Sub")]
        public void IndentComments(bool on, string expected)
        {
            // With indentCmt off, whole-line comments and their continuations keep the columns
            // they had ("  ' one _" stays at 2, "Rem two" at 0), while the code around them is
            // indented.
            Assert.Equal(expected, Indent("Sub S()\nx = 1\n  ' one _\n more\nIf x Then\nRem two\nEnd If\nEnd Sub", indentCmt: on));
        }

        [Theory]
        [InlineData(true, "    Select Case a\n        Case 1: b\n        Case Else\n            c\n    End Select")]
        [InlineData(false, "    Select Case a\n    Case 1: b\n    Case Else\n        c\n    End Select")]
        public void IndentCase(bool on, string expected)
        {
            Assert.Equal("Sub S()\n" + expected + "\nEnd Sub",
                Indent("Sub S()\nSelect Case a\nCase 1: b\nCase Else\nc\nEnd Select\nEnd Sub", indentCase: on));
        }

        /// <summary>
        /// The value starts at column 14, after "    Message = ". With alignIgnoreOps, "&amp;"
        /// hangs at 12 so its string also starts at 14; without it, "&amp;" itself is at 14. With
        /// alignCont off, every continuation is at the body level plus four, which is 8.
        /// </summary>
        [Theory]
        [InlineData(false, true, true, false, 8, 8, 8)]
        [InlineData(true, true, true, false, 12, 24, 31)]
        [InlineData(true, false, true, false, 14, 24, 31)]
        [InlineData(true, true, false, false, 12, 13, 13)]
        [InlineData(true, true, true, true, 12, 17, 17)]
        public void AlignContinuedLines(bool cont, bool ignoreOps, bool param, bool firstParam, int opCol, int paramCol, int valueCol)
        {
            Assert.Equal("Sub S()\n    Message = \"one\" _\n" + new string(' ', opCol) + "& \"two\"\n" +
                "    Result = Foo(a, Bar(b, _\n" + new string(' ', paramCol) + "c), d:=e + _\n" + new string(' ', valueCol) + "f)\nEnd Sub",
                Indent("Sub S()\nMessage = \"one\" _\n& \"two\"\nResult = Foo(a, Bar(b, _\nc), d:=e + _\nf)\nEnd Sub",
                    alignCont: cont, alignIgnoreOps: ignoreOps, alignParam: param, firstParam: firstParam));
        }

        [Theory]
        [InlineData(true, "Stop\nDebug.Print a\nDebug.Assert a")]
        [InlineData(false, "        Stop\n        Debug.Print a\n        Debug.Assert a")]
        public void DebugInColumn1(bool on, string expected)
        {
            // With debugCol1, Stop, Debug.Print and Debug.Assert go to column 0 at any depth;
            // otherwise they indent like other statements.
            Assert.Equal("Sub S()\n    If a Then\n" + expected + "\n    End If\nEnd Sub",
                Indent("Sub S()\nIf a Then\nStop\nDebug.Print a\nDebug.Assert a\nEnd If\nEnd Sub", debugCol1: on));
        }

        [Theory]
        [InlineData(false, true, "#If DEV Then\nConst M = 1\n#End If\nSub S()\n    #Const X = 1\n    #If DEV Then\n        If a Then\n" +
            "    #Else\n        If b Then\n    #End If\n        c\n    End If\nEnd Sub")]
        [InlineData(true, false, "#If DEV Then\nConst M = 1\n#End If\nSub S()\n#Const X = 1\n#If DEV Then\n    If a Then\n" +
            "#Else\n    If b Then\n#End If\n        c\n    End If\nEnd Sub")]
        public void CompilerDirectives(bool col1, bool indent, string expected)
        {
            // outside procedures directives never indent; each #Else branch starts alike, so If a and If b count once
            Assert.Equal(expected, Indent("#If DEV Then\nConst M = 1\n#End If\nSub S()\n#Const X = 1\n#If DEV Then\n" +
                "If a Then\n#Else\nIf b Then\n#End If\nc\nEnd If\nEnd Sub", compilerCol1: col1, indentCompiler: indent));
        }

        [Theory]
        [InlineData(true, "Private mName   As String\nPublic Const Long_Name_Here As Long = 1\nSub S(a As Long)\n    Dim i       As Long, j As Long\nEnd Sub")]
        [InlineData(false, "Private mName As String\nPublic Const Long_Name_Here    As Long = 1\nSub S(a As Long)\n    Dim i  As Long, j As Long\nEnd Sub")]
        public void AlignDims(bool on, string expected)
        {
            Assert.Equal(expected, Indent("Private mName As String\nPublic Const Long_Name_Here    As Long = 1\nSub S(a As Long)\n" +
                "Dim i  As Long, j As Long\nEnd Sub", alignDim: on, alignDimCol: 17));
        }

        [Theory]
        [InlineData("Absolute", "    x = 1  ' a\n    Loop_Until_Done ' b")]
        [InlineData("SameGap", "    x = 1      ' a\n    Loop_Until_Done   ' b")]
        [InlineData("StandardGap", "    x = 1    ' a\n    Loop_Until_Done    ' b")]
        [InlineData("AlignInCol", "    x = 1          ' a\n    Loop_Until_Done ' b")]
        public void EndOfLineComments(string mode, string expected)
        {
            Assert.Equal("Sub S()\n" + expected + "\nEnd Sub",
                Indent("Sub S()\nx = 1      ' a\nLoop_Until_Done   ' b\nEnd Sub", eolComments: mode, eolAlignCol: 20));
        }

        [Fact]
        public void LabelsLineNumbersAndBlankLines()
        {
            // The line number goes to column 0 and its statement to the body level at 4. The label
            // "Fail:" goes to column 0 and keeps its comment, "Lbl: x = 2" is indented as a
            // statement, and a line of only spaces and tabs becomes empty.
            Assert.Equal("Sub S()\n    On Error GoTo Fail\n10  x = 1\n\nFail: ' here\n    Lbl: x = 2\nEnd Sub",
                Indent("Sub S()\nOn Error GoTo Fail\n  10  x = 1\n   \t \n    Fail: ' here\nLbl: x = 2\nEnd Sub"));
        }

        [Fact]
        public void OddInputNeitherThrowsNorChangesCode()
        {
            // An empty array gives an empty array and does not throw.
            Assert.Empty(IndenterRoutine.RebuildCodeArray(new string[0], true, false, true, true, false, true, true, true, false,
                false, false, true, false, 20, "SameGap", 55, 0, false));
            // Unmatched End If, Next and Loop stay at column 0 instead of going negative. An
            // underscore inside an unclosed string does not continue the line, and an apostrophe
            // inside a string starts no comment.
            Assert.Equal("End If\n_\n    x = \"open _\nNext\nLoop\nIf a Then\n    s = \"'\" _\n      & \"\"",
                Indent("End If\n_\nx = \"open _\nNext\n Loop\n If a Then\n s = \"'\" _\n & \"\""));
        }

        [Fact]
        public void StartLevelAndProcedureState()
        {
            // lines that start inside a procedure body, one level in
            Assert.Equal(new[] { "    If a Then", "        b", "    End If", "End Sub", "c" },
                IndenterRoutine.RebuildCodeArray(new[] { "If a Then", "b", "End If", "End Sub", "c" }, true, false, true, true,
                    false, true, true, true, false, false, false, true, false, 20, "SameGap", 55, 1, true));
        }

        [Fact]
        public void OptionsPreviewWithDefaults()
        {
            // Every default is combined here. "'SMART INDENTER" stays at 0 because indentFirst is
            // off. The continued Case strings align their quotes at 13, after "Case " at 8.
            // "namedParams" aligns at 22 under "parameters", and "align" aligns at 35, after
            // "namedParams:=". The end-of-line comments keep their gaps.
            Assert.Equal(new[]
            {
                "' Example Procedure", "Sub ExampleProc()", "", "'SMART INDENTER", "'© Tooling Works", "",
                "    Dim iCount As Integer", "    Static sName As String", "",
                "    If YouWantMoreExamplesAndTools Then", "        ' Visit https://www.vbatools.example", "",
                "        Select Case X", "        Case \"A\"",
                "            ' If you have any comments or suggestions, _",
                "              or find valid VBA code that isn't indented correctly,", "",
                "            #If VBA6 Then", "                MsgBox \"Contact support@vbatools.example\"", "            #End If", "",
                "        Case \"Continued strings and parameters can be\" _",
                "           & \"lined up for easier reading, optionally ignoring\" _",
                "           , \"any operators (&+, etc) at the start of the line\" & _",
                "             \"or the end of the line\"", "",
                "        Case function(parameters, and, _", "                      namedParams:=nicely & _",
                "                                   align)", "",
                "            Debug.Print \"X<>1\"", "        End Select           'Case X", "    End If               'More Tools?",
                "", "End Sub"
            }, Indent(string.Join("\n", "' Example Procedure", "Sub ExampleProc()", "", "'SMART INDENTER", "'© Tooling Works", "",
                "Dim iCount As Integer", "Static sName As String", "", "If YouWantMoreExamplesAndTools Then",
                "' Visit https://www.vbatools.example", "", "Select Case X", "Case \"A\"",
                "' If you have any comments or suggestions, _", " or find valid VBA code that isn't indented correctly,", "",
                "#If VBA6 Then", "MsgBox \"Contact support@vbatools.example\"", "#End If", "",
                "Case \"Continued strings and parameters can be\" _", "& \"lined up for easier reading, optionally ignoring\" _",
                ", \"any operators (&+, etc) at the start of the line\" & _", "\"or the end of the line\"", "",
                "Case function(parameters, and, _", "namedParams:=nicely & _", "align)", "", "Debug.Print \"X<>1\"",
                "End Select           'Case X", "End If               'More Tools?", "", "End Sub")).Split('\n'));
        }
    }
}
