using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Vbe.Interop;

namespace SmartIndenter
{
    // indents the code of the VBE's modules with the saved options, and undoes the last indent
    internal static class IndenterControl
    {
        /// <summary>
        /// Indents the procedure that holds the cursor of the active code pane
        /// </summary>
        /// <param name="quiet">true for automatic indenting: no message boxes</param>
        /// <param name="keepUndo">true to leave the undo record as it is</param>
        /// <returns>true if the procedure was indented</returns>
        public static bool IndentProcedure(bool quiet, bool keepUndo)
        {
            CodePane pane = GetCodePane(quiet);
            if (pane == null)
                return false;
            try
            {
                CodeModule module = pane.CodeModule;
                pane.GetSelection(out int line, out _, out _, out _);
                string name = module.get_ProcOfLine(line, out vbext_ProcKind kind);
                if (name.Equals(""))
                {
                    ShowMessage(quiet, "Please place the cursor within a procedure.");
                    return false;
                }
                // ProcStartLine includes the comments above the procedure, so the lines start
                // outside any procedure, as RebuildCodeArray expects.
                int start = module.get_ProcStartLine(name, kind);
                IndentParts([NewPart(module, name, start, start + module.get_ProcCountLines(name, kind) - 1)], keepUndo);
                return true;
            }
            finally
            {
                _ = Globals.ReleaseComObject(pane);
            }
        }

        /// <summary>
        /// Indents the whole module of the active code pane
        /// </summary>
        /// <param name="quiet">true for automatic indenting: no message boxes, undo record kept</param>
        public static void IndentModule(bool quiet)
        {
            CodePane pane = GetCodePane(quiet);
            if (pane == null)
                return;
            CodeModule module = pane.CodeModule;
            _ = Globals.ReleaseComObject(pane);
            IndentParts([NewPart(module)], quiet);
        }

        /// <summary>
        /// Indents every module of the active project
        /// </summary>
        public static void IndentProject()
        {
            if (IsLocked())
                return;
            VBProject project = Globals.vbe.ActiveVBProject;
            VBComponents components = project.VBComponents;
            List<UndoData> parts = [];
            for (int i = 1; i <= components.Count; i++)
            {
                VBComponent component = components.Item(i);
                parts.Add(NewPart(component.CodeModule));
                _ = Globals.ReleaseComObject(component);
            }
            _ = Globals.ReleaseComObject(components);
            _ = Globals.ReleaseComObject(project);
            IndentParts(parts, false);
        }

        /// <summary>
        /// Indents the component selected in the Project Explorer, or the whole project when none
        /// is selected
        /// </summary>
        public static void IndentFromProjectWindow()
        {
            VBComponent component = Globals.vbe.SelectedVBComponent;
            if (component == null)
            {
                IndentProject();
            }
            else
            {
                if (!IsLocked())
                    IndentParts([NewPart(component.CodeModule)], false);
                _ = Globals.ReleaseComObject(component);
            }
        }

        /// <summary>
        /// Puts back the code of the last indent, newest part first, where the module still holds
        /// the indented code, then empties the undo record
        /// </summary>
        public static void UndoIndenting()
        {
            for (int i = Globals.undoStack.Count - 1; i >= 0; i--)
            {
                UndoData part = Globals.undoStack[i];
                // code edited since the indent is left alone
                if (part.EndLine <= part.Module.CountOfLines &&
                    part.Module.get_Lines(part.StartLine, part.IndentedCode.Length).Equals(string.Join("\r\n", part.IndentedCode)))
                    ReplaceChangedLines(part, part.IndentedCode, part.OriginalCode);
            }
            Globals.undoStack.Clear();
        }

        /// <summary>
        /// Returns the active code pane, or null (after telling the user unless quiet) when there
        /// is none or the project is locked
        /// </summary>
        private static CodePane GetCodePane(bool quiet)
        {
            CodePane pane = Globals.vbe.ActiveCodePane;
            if (pane == null)
            {
                ShowMessage(quiet, "Please open a code pane first.");
            }
            else if (IsLocked(quiet))
            {
                _ = Globals.ReleaseComObject(pane);
                pane = null;
            }
            return pane;
        }

        /// <summary>
        /// Returns true, after telling the user unless quiet, when the active project is locked
        /// </summary>
        private static bool IsLocked(bool quiet = false)
        {
            VBProject project = Globals.vbe.ActiveVBProject;
            bool locked = project != null && project.Protection == vbext_ProjectProtection.vbext_pp_locked;
            if (project != null)
                _ = Globals.ReleaseComObject(project);
            if (locked)
                ShowMessage(quiet, "The project is locked, so its code can't be indented.");
            return locked;
        }

        private static void ShowMessage(bool quiet, string text)
        {
            if (!quiet)
                MessageBox.Show(text, Globals.psAPP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // a part to indent: lines start to end of the module, or the whole module
        private static UndoData NewPart(CodeModule module, string name = null, int start = 1, int end = -1)
        {
            return new UndoData
            {
                Module = module,
                Name = name ?? module.Name,
                StartLine = start,
                EndLine = end < 0 ? module.CountOfLines : end
            };
        }

        /// <summary>
        /// Indents each part, writing back only the lines that change, keeps the cursor of the
        /// active code pane on the same code, and, unless keepUndo, makes the parts that changed
        /// the new undo record when undo is enabled
        /// </summary>
        private static void IndentParts(List<UndoData> parts, bool keepUndo)
        {
            List<UndoData> changed = [];
            Func<string[], string[]> rebuildCode = ReadOptions();
            foreach (UndoData part in parts.Where(p => p.EndLine >= p.StartLine))
            {
                part.OriginalCode = part.Module.get_Lines(part.StartLine, part.EndLine - part.StartLine + 1).Split(new[] { "\r\n" }, StringSplitOptions.None);
                part.IndentedCode = rebuildCode(part.OriginalCode);
                if (ReplaceChangedLines(part, part.OriginalCode, part.IndentedCode))
                    changed.Add(part);
            }

            CodePane pane = Globals.vbe.ActiveCodePane;
            if (pane != null && changed.Count > 0)
            {
                CodeModule module = pane.CodeModule;
                pane.GetSelection(out int startLine, out int startColumn, out int endLine, out int endColumn);
                pane.SetSelection(startLine, MovedColumn(changed, module, startLine, startColumn),
                    endLine, MovedColumn(changed, module, endLine, endColumn));
            }
            if (pane != null)
                _ = Globals.ReleaseComObject(pane);

            if (!keepUndo && IsSet("EnableUndo", "Y"))
            {
                Globals.undoStack.Clear();
                Globals.undoStack.AddRange(changed);
                foreach (CommandBarControl control in Globals.undoControls)
                    control.Enabled = Globals.undoStack.Count > 0;
            }
        }

        // writes the lines of newLines that differ from oldLines into the part's module; true if any did
        private static bool ReplaceChangedLines(UndoData part, string[] oldLines, string[] newLines)
        {
            bool any = false;
            for (int i = 0; i < oldLines.Length; i++)
            {
                if (!newLines[i].Equals(oldLines[i]))
                {
                    part.Module.ReplaceLine(part.StartLine + i, newLines[i]);
                    any = true;
                }
            }
            return any;
        }

        // the cursor's column moved by the change in its line's indent
        private static int MovedColumn(List<UndoData> parts, CodeModule module, int line, int column)
        {
            foreach (UndoData part in parts)
            {
                if (part.Module == module && line >= part.StartLine && line <= part.EndLine)
                {
                    string before = part.OriginalCode[line - part.StartLine];
                    string after = part.IndentedCode[line - part.StartLine];
                    return Math.Max(1, column + (after.Length - after.TrimStart().Length) - (before.Length - before.TrimStart().Length));
                }
            }
            return column;
        }

        /// <summary>
        /// Reads the options that the options dialog saves, with the same names and defaults, and
        /// returns a function that indents lines with them
        /// </summary>
        private static Func<string[], string[]> ReadOptions()
        {
            bool indentProc = IsSet("IndentProc", "Y"), indentFirst = IsSet("IndentFirst", "N"),
                indentDim = IsSet("IndentDim", "Y"), indentCmt = IsSet("IndentCmt", "Y"),
                indentCase = IsSet("IndentCase", "N"), alignCont = IsSet("AlignContinued", "Y"),
                alignIgnoreOps = IsSet("AlignIgnoreOps", "Y"), alignParam = IsSet("AlignToParam", "Y"),
                firstParam = IsSet("FirstParam", "N"), debugCol1 = IsSet("DebugCol1", "N"),
                compilerCol1 = IsSet("CompilerCol1", "N"), indentCompiler = IsSet("IndentCompiler", "Y"),
                alignDim = IsSet("AlignDim", "N");
            int alignDimCol = (int)decimal.Parse(Globals.GetRegistryValue("AlignDimCol", "20"));
            string eolComments = Globals.GetRegistryValue("EOLComments", "SameGap");
            int eolAlignCol = (int)decimal.Parse(Globals.GetRegistryValue("EOLAlignCol", "55"));
            return lines => IndenterRoutine.RebuildCodeArray(lines, indentProc, indentFirst, indentDim, indentCmt,
                indentCase, alignCont, alignIgnoreOps, alignParam, firstParam, debugCol1, compilerCol1, indentCompiler,
                alignDim, alignDimCol, eolComments, eolAlignCol, 0, false);
        }

        private static bool IsSet(string name, string defaultValue)
        {
            return Globals.GetRegistryValue(name, defaultValue).Equals("Y");
        }
    }
}
