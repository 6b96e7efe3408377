using System;
using System.Collections.Generic;

namespace SmartIndenter
{
    // the indenting engine, used by the options preview and the indenting commands
    internal static class IndenterRoutine
    {
        // one indent level: the VBE's default tab width
        private const int Tab = 4;

        private static readonly string[] Modifiers = { "PUBLIC", "PRIVATE", "FRIEND", "STATIC", "GLOBAL" };
        private static readonly string[] NotDeclarations = { "SUB", "FUNCTION", "PROPERTY", "DECLARE", "TYPE", "ENUM", "EVENT" };
        private static readonly string[] NotLabels = { "ELSE", "DO", "LOOP", "NEXT", "WEND", "STOP", "END", "RESUME", "RETURN", "BEEP" };
        private static readonly string[] WordOperators = { "AND", "OR", "XOR", "EQV", "IMP", "MOD", "LIKE" };

        /// <summary>
        /// Re-indents VBA code. The options are those of the same names in the options dialog;
        /// startLevel and inProcedure are the indent level and procedure state the lines start in.
        /// Only each line's leading white space, the gap before an end-of-line comment and, with
        /// alignDim, the gap before As change, and blank lines become empty, so indenting the result
        /// again gives the same lines.
        /// </summary>
        /// <returns>the indented lines, as many as were given</returns>
        public static string[] RebuildCodeArray(string[] codeLines, bool indentProc, bool indentFirst, bool indentDim, bool indentCmt, bool indentCase, bool alignCont, bool alignIgnoreOps, bool alignParam, bool firstParam, bool debugCol1, bool compilerCol1, bool indentCompiler, bool alignDim, int alignDimCol, string eolComments, int eolAlignCol, int startLevel, bool inProcedure)
        {
            Indenter indenter = new Indenter
            {
                IndentProc = indentProc, IndentFirst = indentFirst, IndentDim = indentDim, IndentCmt = indentCmt,
                IndentCase = indentCase, AlignCont = alignCont, AlignIgnoreOps = alignIgnoreOps, AlignParam = alignParam,
                FirstParam = firstParam, DebugCol1 = debugCol1, CompilerCol1 = compilerCol1, IndentCompiler = indentCompiler,
                AlignDim = alignDim, AlignDimCol = alignDimCol, EolComments = eolComments, EolAlignCol = eolAlignCol
            };
            return indenter.Rebuild(codeLines ?? new string[0], Math.Max(0, startLevel), inProcedure);
        }

        // a physical line, scanned: its text, and the text with the insides of strings and date
        // literals blanked out; the length of its leading space; the end of its code, before
        // trailing space, a comment or a continuation mark; the start of its comment, or -1; and
        // whether it goes on in the next line, and if so whether inside its comment
        private sealed class Line
        {
            public string Text, Masked;
            public int Lead, CodeEnd, Cmt = -1;
            public bool Cont, CmtCont;
            public bool Blank => Lead == Text.Length;
            public string Code => Masked.Substring(Lead, CodeEnd - Lead);
        }

        // where the indenting stands; copied at #If so that each #Else branch starts alike
        private sealed class State
        {
            public int Level;
            public bool InProc;
            // 1 in a procedure's first comment block, 2 in its first declarations, else 0
            public int Phase;
            // the open blocks, with the level of the line that opened each
            public List<(string Kind, int Level)> Blocks = new List<(string Kind, int Level)>();

            public State Copy()
            {
                State s = (State)MemberwiseClone();
                s.Blocks = new List<(string Kind, int Level)>(Blocks);
                return s;
            }
        }

        // an open #If: the state before it, the state at the end of its first branch, its indent
        private sealed class Branch
        {
            public State Before, First;
            public int Indent;
        }

        // one run of the indenter
        private sealed class Indenter
        {
            public bool IndentProc, IndentFirst, IndentDim, IndentCmt, IndentCase, AlignCont, AlignIgnoreOps,
                AlignParam, FirstParam, DebugCol1, CompilerCol1, IndentCompiler, AlignDim;
            public int AlignDimCol, EolAlignCol;
            public string EolComments;

            private Line[] lines;
            private string[] output;
            private State s = new State();
            private readonly List<Branch> branches = new List<Branch>();
            // the levels that the open #Ifs add to the lines inside them
            private int extra;
            private int moduleLevel;

            private int ProcIndent => IndentProc ? 1 : 0;

            /// <summary>
            /// Scans the lines, joins continued ones into groups, and lays out each group at its level
            /// </summary>
            public string[] Rebuild(string[] code, int startLevel, bool inProcedure)
            {
                int n = code.Length;
                lines = new Line[n];
                output = new string[n];
                for (int i = 0; i < n; i++)
                    lines[i] = Scan(code[i] ?? "", i > 0 && lines[i - 1].CmtCont);
                List<(int First, int Last, string Code)> groups = new List<(int, int, string)>();
                for (int i = 0; i < n; i++)
                {
                    int first = i;
                    string joined = lines[i].Code;
                    while (lines[i].Cont && i + 1 < n && !lines[i + 1].Blank)
                        joined += " " + lines[++i].Code;
                    groups.Add((first, i, joined.Trim()));
                }

                moduleLevel = inProcedure ? Math.Max(0, startLevel - ProcIndent) : startLevel;
                s.Level = startLevel;
                s.InProc = inProcedure;
                for (int g = 0; g < groups.Count; g++)
                {
                    (int first, int last, string text) = groups[g];
                    Line f = lines[first];
                    if (f.Blank)
                        output[first] = "";
                    else if (f.Cmt == f.Lead && !IndentCmt)
                    {
                        for (int k = first; k <= last; k++)
                            output[k] = lines[k].Blank ? "" : lines[k].Text;
                    }
                    else if (f.Cmt == f.Lead)
                    {
                        // the first comment block, and comments among the first declarations, may stay at the procedure's level
                        int level = s.Level;
                        if (s.InProc && (s.Phase == 1 && !IndentFirst || s.Phase == 2 && !IndentDim && IsLocalDeclaration(NextCode(groups, g))))
                            level -= ProcIndent;
                        Layout(first, last, Math.Max(0, level + extra) * Tab, false);
                    }
                    else if (text.StartsWith("#"))
                        Layout(first, last, Directive(text), false);
                    else
                        Layout(first, last, CodeLine(text), AlignDim && Array.IndexOf(new[] { "DIM", "STATIC", "CONST", "PRIVATE", "PUBLIC" }, DeclWord(text)) >= 0);
                }
                return output;
            }

            /// <summary>
            /// The code of the first group after group g that is neither comment nor directive, or ""
            /// </summary>
            private static string NextCode(List<(int First, int Last, string Code)> groups, int g)
            {
                int next = groups.FindIndex(g + 1, x => x.Code.Length > 0 && x.Code[0] != '#');
                return next < 0 ? "" : groups[next].Code;
            }

            /// <summary>
            /// Works out the column of a line of code and moves the state past its statements
            /// </summary>
            private int CodeLine(string code)
            {
                int d = 0;
                while (d < code.Length && char.IsDigit(code[d]))
                    d++;
                // line numbers and labels go in column 1
                bool col1 = d > 0 && (d == code.Length || char.IsWhiteSpace(code[d]) || code[d] == ':') || IsLabel(code);
                code = !col1 ? code : d > 0 ? code.Substring(d) : "";
                bool declaration = IsLocalDeclaration(code);
                if (s.InProc && s.Phase > 0)
                    s.Phase = declaration ? 2 : 0;

                // each statement counts; the line goes at the lowest level any of them asks for
                List<string> parts = new List<string>();
                for (int i = 0, from = 0; i <= code.Length; i++)
                {
                    if (i < code.Length && (code[i] != ':' || i + 1 < code.Length && code[i + 1] == '='))
                        continue;
                    if (code.Substring(from, i - from).Trim().Length > 0)
                        parts.Add(code.Substring(from, i - from).Trim());
                    from = i + 1;
                }
                int level = s.Level;
                for (int i = 0; i < parts.Count; i++)
                {
                    // a block's Else starts its line; a later one belongs to a one-line If
                    string part = i > 0 && Words(parts[i], 1)[0] == "ELSE" ? parts[i].Substring(4) : parts[i];
                    level = Math.Min(i == 0 ? int.MaxValue : level, Statement(part, i < parts.Count - 1));
                }
                if (declaration && s.Phase == 2 && !IndentDim)
                    level -= ProcIndent;
                if (col1 || DebugCol1 && Array.IndexOf(new[] { "STOP", "DEBUG.PRINT", "DEBUG.ASSERT" }, Words(code, 1)[0]) >= 0)
                    return 0;
                return Math.Max(0, level + extra) * Tab;
            }

            /// <summary>
            /// Applies one masked statement to the state; more tells whether others follow it on the
            /// line. Returns the level the statement is drawn at.
            /// </summary>
            private int Statement(string t, bool more)
            {
                string[] w = Words(t, 4);
                int m = CountModifiers(w);
                if (w[m] == "SUB" || w[m] == "FUNCTION" || w[m] == "PROPERTY" || w[0] == "END" && (w[1] == "SUB" || w[1] == "FUNCTION" || w[1] == "PROPERTY"))
                {
                    // procedures start and end at module level, whatever was left open
                    s.Blocks.Clear();
                    s.Level = moduleLevel;
                    s.InProc = w[0] != "END";
                    s.Phase = s.InProc ? 1 : 0;
                    return w[0] == "END" ? s.Level : Open("PROC", ProcIndent);
                }
                if (w[m] == "TYPE" || w[m] == "ENUM")
                    return Open(w[m], 1);
                switch (w[0])
                {
                    case "END":
                        return Array.IndexOf(new[] { "IF", "SELECT", "WITH", "TYPE", "ENUM" }, w[1]) >= 0 ? Close(w[1]) : s.Level;
                    case "IF":
                        // a block If has nothing after Then; in a one-line If each statement counts
                        int then = FindWord(t, "THEN", 0, t.Length);
                        string rest = then < 0 ? "" : t.Substring(then + 4).Trim();
                        if (rest.Length == 0)
                            return more ? s.Level : Open("IF", 1);
                        int level = s.Level;
                        for (int at; (at = FindWord(rest, "ELSE", 0, rest.Length)) >= 0; rest = rest.Substring(at + 4))
                            level = Math.Min(level, Statement(rest.Substring(0, at).Trim(), false));
                        return Math.Min(level, Statement(rest.Trim(), false));
                    case "ELSEIF":
                        return Middle("IF", 0);
                    case "ELSE":
                        int before = Middle("IF", 0);
                        return Math.Min(before, Statement(t.Substring(WordEnd(t, 0)).Trim(), more));
                    case "SELECT":
                        return Open("SELECT", IndentCase ? 2 : 1);
                    case "CASE":
                        return Middle("SELECT", IndentCase ? 1 : 0);
                    case "FOR":
                    case "DO":
                    case "WHILE":
                    case "WITH":
                        return Open(w[0], 1);
                    case "NEXT":
                        // Next i, j closes two loops
                        int closed = s.Level;
                        for (int loops = t.Split(',').Length; loops > 0; loops--)
                            closed = Close("FOR");
                        return closed;
                    case "LOOP":
                        return Close("DO");
                    case "WEND":
                        return Close("WHILE");
                }
                return s.Level;
            }

            /// <summary>
            /// Opens a block at the current level and moves the level in by step
            /// </summary>
            private int Open(string kind, int step)
            {
                s.Blocks.Add((kind, s.Level));
                return (s.Level += step) - step;
            }

            /// <summary>
            /// Closes the innermost open block of a kind, and any left open inside it; a stray
            /// closing line just goes one level out, but not out of its procedure's body
            /// </summary>
            private int Close(string kind)
            {
                int i = Find(kind);
                if (i >= 0)
                {
                    s.Level = s.Blocks[i].Level;
                    s.Blocks.RemoveRange(i, s.Blocks.Count - i);
                }
                else if (s.Level > Floor())
                    s.Level--;
                return s.Level;
            }

            /// <summary>
            /// Handles ElseIf, Else and Case: drawn at the block's level plus offset, the code after them one in
            /// </summary>
            private int Middle(string kind, int offset)
            {
                int i = Find(kind);
                if (i < 0)
                    return s.Level > Floor() ? s.Level - 1 : s.Level;
                s.Blocks.RemoveRange(i + 1, s.Blocks.Count - i - 1);
                s.Level = s.Blocks[i].Level + offset + 1;
                return s.Level - 1;
            }

            /// <summary>
            /// Finds the innermost open block of a kind within the current procedure, or -1
            /// </summary>
            private int Find(string kind)
            {
                for (int i = s.Blocks.Count - 1; i >= 0 && s.Blocks[i].Kind != "PROC"; i--)
                    if (s.Blocks[i].Kind == kind)
                        return i;
                return -1;
            }

            /// <summary>
            /// The body level of the procedure that the lines are in, or 0
            /// </summary>
            private int Floor()
            {
                return s.Blocks.Count > 0 && s.Blocks[0].Kind == "PROC" ? s.Blocks[0].Level + ProcIndent : 0;
            }

            /// <summary>
            /// Works out the column of a compiler directive. #Else and #End If line up with their #If;
            /// each #Else branch starts from the state before #If, and after #End If the code goes on
            /// from the end of the first branch, so alternative block openers count once
            /// </summary>
            private int Directive(string code)
            {
                string word = Words(code.Substring(1), 1)[0];
                int level = s.Level + extra;
                Branch b = branches.Count > 0 ? branches[branches.Count - 1] : null;
                if (word == "IF")
                {
                    branches.Add(new Branch { Before = s.Copy(), Indent = s.InProc && IndentCompiler ? 1 : 0 });
                    extra += branches[branches.Count - 1].Indent;
                }
                else if ((word == "ELSEIF" || word == "ELSE") && b != null)
                {
                    b.First = b.First ?? s;
                    s = b.Before.Copy();
                    level = s.Level + extra - b.Indent;
                }
                else if ((word == "END" || word == "ENDIF") && b != null)
                {
                    branches.Remove(b);
                    s = b.First ?? s;
                    extra -= b.Indent;
                    level = b.Before.Level + extra;
                }
                return CompilerCol1 ? 0 : Math.Max(0, level) * Tab;
            }

            /// <summary>
            /// Writes a group of lines, the first at column c0 and continued ones aligned, setting the
            /// gaps before end-of-line comments and, with alignDim, before As
            /// </summary>
            private void Layout(int first, int last, int c0, bool alignDim)
            {
                int expr = -1, cmtText = -1;
                bool open = false;
                // the columns that continued lines align to: each open bracket's first parameter,
                // and the value of a named parameter within it (Named)
                List<(int Col, bool Named)> brackets = new List<(int, bool)>();
                for (int k = first; k <= last; k++)
                {
                    Line p = lines[k];
                    bool inComment = k > first && lines[k - 1].CmtCont;
                    int indent = c0;
                    if (inComment)
                        indent = AlignCont && cmtText >= 0 ? cmtText : c0 + Tab;
                    else if (k > first && !AlignCont)
                        indent = c0 + Tab;
                    else if (k > first)
                    {
                        // under the parameters of an open bracket, or the start of the expression
                        int target = AlignParam && brackets.Count > 0 ? brackets[FirstParam ? 0 : brackets.Count - 1].Col : expr >= 0 ? expr : c0 + Tab;
                        indent = Math.Max(0, target - (AlignIgnoreOps ? Hang(p) : 0));
                    }
                    string code = p.Text.Substring(p.Lead, p.CodeEnd - p.Lead);
                    if (p.Blank || inComment || code.Length == 0 && p.Cmt >= 0)
                    {
                        // blank, or all comment
                        output[k] = p.Blank ? "" : Spaces(indent) + p.Text.Substring(p.Lead);
                        if (!inComment && p.Cmt >= 0)
                            cmtText = indent + CommentTextOffset(p.Text, p.Cmt);
                        continue;
                    }

                    // Align Dims: As starts in alignDimCol, or one space after a longer name
                    int shift = indent - p.Lead, asAt = -1, asShift = 0;
                    if (alignDim && k == first && (asAt = FindWord(p.Masked, "AS", p.Lead, p.CodeEnd)) > p.Lead)
                    {
                        int nameEnd = asAt;
                        while (char.IsWhiteSpace(p.Text[nameEnd - 1]))
                            nameEnd--;
                        int gap = Math.Max(1, AlignDimCol - 1 - (nameEnd + shift));
                        asShift = gap - (asAt - nameEnd);
                        code = p.Text.Substring(p.Lead, nameEnd - p.Lead) + Spaces(gap) + p.Text.Substring(asAt, p.CodeEnd - asAt);
                    }
                    int Col(int i) => i + shift + (asAt >= 0 && i >= asAt ? asShift : 0);

                    // note where the statement's expression and the open brackets' parameters start
                    string m = p.Masked;
                    for (int i = p.Lead; i < p.CodeEnd; i++)
                    {
                        if (char.IsWhiteSpace(m[i]))
                            continue;
                        if (!open)
                        {
                            open = true;
                            int e = ExpressionStart(m, i, p.CodeEnd);
                            expr = e < 0 ? -1 : Col(e);
                        }
                        if (m[i] == '(')
                        {
                            int j = SkipSpace(m, i + 1, p.CodeEnd);
                            brackets.Add((Col(j < p.CodeEnd ? j : i + 1), false));
                        }
                        else if ((m[i] == ')' || m[i] == ',') && brackets.Count > 0)
                        {
                            // a named parameter's value ends with its parameter; ) also closes the bracket
                            if (brackets[brackets.Count - 1].Named)
                                brackets.RemoveAt(brackets.Count - 1);
                            if (m[i] == ')' && brackets.Count > 0)
                                brackets.RemoveAt(brackets.Count - 1);
                        }
                        else if (m[i] == ':' && i + 1 < p.CodeEnd && m[i + 1] == '=' && brackets.Count > 0)
                        {
                            int j = SkipSpace(m, i + 2, p.CodeEnd);
                            brackets.Add((Col(j < p.CodeEnd ? j : i + 2), true));
                        }
                        else if (m[i] == ':' && (i + 1 == m.Length || m[i + 1] != '='))
                        {
                            open = false;
                            expr = -1;
                            brackets.Clear();
                        }
                    }

                    string line = Spaces(indent) + code;
                    if (p.Cmt < 0)
                        line += p.Text.Substring(p.CodeEnd);
                    else
                    {
                        int end = indent + code.Length;
                        string gap = p.Text.Substring(p.CodeEnd, p.Cmt - p.CodeEnd);
                        switch (EolComments)
                        {
                            case "Absolute": gap = Spaces(Math.Max(1, p.Cmt - end)); break;
                            case "StandardGap": gap = Spaces(Tab); break;
                            case "AlignInCol": gap = Spaces(Math.Max(1, EolAlignCol - 1 - end)); break;
                        }
                        line += gap + p.Text.Substring(p.Cmt);
                        cmtText = end + gap.Length + CommentTextOffset(p.Text, p.Cmt);
                    }
                    output[k] = line;
                }
            }
        }

        /// <summary>
        /// Scans a line for its leading space, code, comment and continuation; inComment tells
        /// whether it continues a comment
        /// </summary>
        private static Line Scan(string text, bool inComment)
        {
            Line p = new Line { Text = text, Masked = text };
            int n = text.Length, lead = SkipSpace(text, 0, n), i = lead;
            p.Lead = p.CodeEnd = lead;
            if (lead == n)
                return p;
            char[] m = text.ToCharArray();
            bool inString = false, start = true;
            for (; i < n && !inComment; i++)
            {
                char c = text[i];
                if (inString)
                {
                    // "" inside a string closes and reopens it, so needs no case of its own
                    inString = c != '"';
                    if (inString)
                        m[i] = 'x';
                }
                else if (c == '\'' || start && string.Compare(text, i, "Rem", 0, 3, StringComparison.OrdinalIgnoreCase) == 0 && (i + 3 == n || !IsIdent(text[i + 3])))
                    break;
                else if (c == ':')
                    start = i + 1 == n || text[i + 1] != '=';
                else if (!char.IsWhiteSpace(c))
                {
                    start = false;
                    inString = c == '"';
                    // a date literal such as #1/2/2000 10:30:00 AM#
                    int j = c == '#' && i > lead && !IsIdent(text[i - 1]) ? text.IndexOf('#', i + 1) : -1;
                    if (j > i + 1 && IsDate(text, i + 1, j))
                    {
                        for (int k = i + 1; k < j; k++)
                            m[k] = 'x';
                        i = j;
                    }
                }
            }
            p.Masked = new string(m);
            int end = i;
            if (i < n)
            {
                // a comment ending in " _" goes on in the next line
                p.Cmt = i;
                int e = n;
                while (char.IsWhiteSpace(text[e - 1]))
                    e--;
                p.Cont = p.CmtCont = text[e - 1] == '_' && (e - 1 == lead && inComment || e - 1 > i && char.IsWhiteSpace(text[e - 2]));
            }
            while (end > lead && char.IsWhiteSpace(text[end - 1]))
                end--;
            if (p.Cmt < 0 && m[end - 1] == '_' && (end - 1 == lead || char.IsWhiteSpace(m[end - 2])))
            {
                p.Cont = true;
                for (end--; end > lead && char.IsWhiteSpace(text[end - 1]); end--) { }
            }
            p.CodeEnd = end;
            return p;
        }

        /// <summary>
        /// Whether the text between two #s is a date or time literal
        /// </summary>
        private static bool IsDate(string t, int from, int to)
        {
            for (int i = from; i < to; i++)
                if ("0123456789/:-. APMapm".IndexOf(t[i]) < 0)
                    return false;
            return char.IsDigit(t[from]);
        }

        /// <summary>
        /// Whether the code is a label alone on its line
        /// </summary>
        private static bool IsLabel(string code)
        {
            int e = WordEnd(code, 0);
            return e > 0 && e == code.Length - 1 && code[e] == ':' && char.IsLetter(code[0]) && code.IndexOf('.') < 0
                && Array.IndexOf(NotLabels, code.Substring(0, e).ToUpperInvariant()) < 0;
        }

        /// <summary>
        /// How many of the first three words are modifiers (Public, Private, Friend, Static, Global)
        /// </summary>
        private static int CountModifiers(string[] w)
        {
            int m = 0;
            while (m < 3 && Array.IndexOf(Modifiers, w[m]) >= 0)
                m++;
            return m;
        }

        /// <summary>
        /// The first word of a declaration (Dim, Const or a modifier), or null if the code is none
        /// </summary>
        private static string DeclWord(string code)
        {
            string[] w = Words(code, 4);
            int m = CountModifiers(w);
            return m == 0 && w[0] != "DIM" && w[0] != "CONST" || Array.IndexOf(NotDeclarations, w[m]) >= 0 ? null : w[0];
        }

        /// <summary>
        /// Whether the code is a Dim, Static or Const line, as in a procedure's first declarations
        /// </summary>
        private static bool IsLocalDeclaration(string code)
        {
            return Array.IndexOf(new[] { "DIM", "STATIC", "CONST" }, DeclWord(code)) >= 0;
        }

        /// <summary>
        /// Where a continued statement's expression starts: after its keyword, or after the = of an assignment
        /// </summary>
        /// <returns>the index, or -1 if nothing follows on the line</returns>
        private static int ExpressionStart(string m, int i, int end)
        {
            int e = WordEnd(m, i);
            string w = m.Substring(i, e - i).ToUpperInvariant();
            if (w == "SELECT" || w == "DO" || w == "LOOP")
                e = WordEnd(m, SkipSpace(m, e, end));
            else if (w != "IF" && w != "ELSEIF" && w != "CASE" && w != "WHILE")
            {
                // the first = outside brackets that is not part of <=, >=, <> or :=
                int depth = 0;
                for (int j = e; j < end && (m[j] != ':' || j + 1 < end && m[j + 1] == '='); j++)
                {
                    depth += m[j] == '(' ? 1 : m[j] == ')' ? -1 : 0;
                    if (m[j] == '=' && depth == 0 && (j == 0 || "<>:".IndexOf(m[j - 1]) < 0) && (j + 1 == end || "<>".IndexOf(m[j + 1]) < 0))
                    {
                        e = j + 1;
                        break;
                    }
                }
            }
            e = SkipSpace(m, Math.Min(e, end), end);
            return e < end && m[e] != ':' ? e : -1;
        }

        /// <summary>
        /// How far a continued line's leading operator, and the space after it, hang left of its operand
        /// </summary>
        private static int Hang(Line p)
        {
            string t = p.Text;
            int i = p.Lead;
            while (i < p.CodeEnd && "&+-*/\\^=<>,;".IndexOf(t[i]) >= 0)
                i++;
            // &H10 and &O17 are numbers
            if (i == p.Lead + 1 && t[p.Lead] == '&' && i < t.Length && char.IsLetterOrDigit(t[i]))
                return 0;
            if (i == p.Lead)
            {
                i = WordEnd(t, i);
                if (i >= p.CodeEnd || Array.IndexOf(WordOperators, t.Substring(p.Lead, i - p.Lead).ToUpperInvariant()) < 0)
                    return 0;
            }
            return SkipSpace(t, i, p.CodeEnd) - p.Lead;
        }

        /// <summary>
        /// Finds a keyword outside brackets and before any statement separator
        /// </summary>
        /// <returns>its index, or -1</returns>
        private static int FindWord(string t, string word, int from, int to)
        {
            int depth = 0;
            for (int i = from; i < to; i++)
            {
                char c = t[i];
                if (c == '(' || c == ')')
                    depth += c == '(' ? 1 : -1;
                else if (c == ':' && depth <= 0 && (i + 1 == t.Length || t[i + 1] != '='))
                    return -1;
                else if (depth == 0 && i + word.Length <= to && string.Compare(t, i, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) == 0
                    && (i == 0 || !IsIdent(t[i - 1]) && t[i - 1] != '.') && (i + word.Length == t.Length || !IsIdent(t[i + word.Length])))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// The first n words of a statement in upper case, "" where there are fewer
        /// </summary>
        private static string[] Words(string t, int n)
        {
            string[] w = new string[n];
            for (int k = 0, i = 0, e; k < n; k++, i = e)
            {
                i = SkipSpace(t, i, t.Length);
                e = WordEnd(t, i);
                w[k] = t.Substring(i, e - i).ToUpperInvariant();
            }
            return w;
        }

        /// <summary>
        /// The end of the word (letters, digits, _ and .) that starts at i
        /// </summary>
        private static int WordEnd(string t, int i)
        {
            while (i < t.Length && (IsIdent(t[i]) || t[i] == '.'))
                i++;
            return i;
        }

        /// <summary>
        /// The first index from i, before end, that is not white space
        /// </summary>
        private static int SkipSpace(string t, int i, int end)
        {
            while (i < end && char.IsWhiteSpace(t[i]))
                i++;
            return i;
        }

        /// <summary>
        /// How far a comment's text starts after its ' or Rem
        /// </summary>
        private static int CommentTextOffset(string t, int at)
        {
            return SkipSpace(t, Math.Min(t.Length, at + (t[at] == '\'' ? 1 : 3)), t.Length) - at;
        }

        private static bool IsIdent(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }

        private static string Spaces(int n)
        {
            return new string(' ', Math.Max(0, n));
        }
    }
}
