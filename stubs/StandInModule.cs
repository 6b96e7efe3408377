// A stand-in for the VBE (the host), written for running and testing the add-in without Office.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Vbe.Interop;

namespace VbeStandIn;

/// <summary>
/// A code module: its lines, and the procedures found in them.
/// </summary>
public class StandInModule(string name) : CodeModule
{
  private static readonly Regex Header = new(@"^((Public|Private|Friend)\s+)?(Static\s+)?(Sub|Function|Property\s+(Get|Let|Set))\s+(\w+)", RegexOptions.IgnoreCase);
  private static readonly Regex Ending = new(@"^End\s+(Sub|Function|Property)\b", RegexOptions.IgnoreCase);
  private readonly List<string> lines = [];
  private List<Proc> procs;

  /// <summary>A procedure: name, kind, and its range of 0-based line indexes.</summary>
  private sealed class Proc(string name, vbext_ProcKind kind, int start, int end)
  {
    public string Name = name;
    public vbext_ProcKind Kind = kind;
    public int Start = start, End = end;
  }

  /// <summary>Raised when the lines change.</summary>
  public event EventHandler Changed;

  /// <summary>The name of the module (its component's).</summary>
  public string Name => name;

  /// <summary>All lines joined by CR LF; setting it splits on CR LF, LF or CR ("" is no lines).</summary>
  public string Text
  {
    get => string.Join("\r\n", lines);
    set => Change(() => { lines.Clear(); if (value != "") lines.AddRange(Split(value)); });
  }

  public int CountOfLines => lines.Count;

  public string get_Lines(int StartLine, int Count)
  {
    Check(StartLine);
    return string.Join("\r\n", lines.GetRange(StartLine - 1, Count));
  }

  public void ReplaceLine(int Line, string String)
  {
    Check(Line);
    Change(() => { lines.RemoveAt(Line - 1); lines.InsertRange(Line - 1, Split(String)); });
  }

  public string get_ProcOfLine(int Line, out vbext_ProcKind ProcKind)
  {
    Check(Line);
    Proc p = Procs().FirstOrDefault(x => Line - 1 >= x.Start && Line - 1 <= x.End);
    ProcKind = p?.Kind ?? vbext_ProcKind.vbext_pk_Proc;
    return p?.Name ?? "";
  }

  public int get_ProcStartLine(string ProcName, vbext_ProcKind ProcKind) => Find(ProcName, ProcKind).Start + 1;

  public int get_ProcCountLines(string ProcName, vbext_ProcKind ProcKind)
  {
    Proc p = Find(ProcName, ProcKind);
    return p.End - p.Start + 1;
  }

  private static string[] Split(string text) => Regex.Split(text, "\r\n|\n|\r");

  private void Check(int line)
  {
    if (line < 1 || line > lines.Count)
      throw new ArgumentOutOfRangeException(nameof(line), line, "No such line.");
  }

  private void Change(Action edit)
  {
    string before = Text;
    edit();
    procs = null;
    if (Text != before)
      Changed?.Invoke(this, EventArgs.Empty);
  }

  private Proc Find(string name, vbext_ProcKind kind) =>
    Procs().FirstOrDefault(p => p.Kind == kind && string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))
      ?? throw new ArgumentException("Sub or Function not defined: " + name);

  /// <summary>
  /// Finds the procedures. Each one's range starts after the previous one's End line (the first
  /// one's after the last declaration) and ends at its End line, or at the last line if it has none.
  /// </summary>
  private List<Proc> Procs()
  {
    if (procs != null)
      return procs;
    procs = [];
    int lastCode = -1, start = 0;
    Match open = null;
    for (int i = 0; i < lines.Count; i++)
    {
      // a statement: the line and its continuations, without its comment
      string statement = lines[i];
      while (Regex.IsMatch(statement, @"(^|\s)_\s*$") && i + 1 < lines.Count)
        statement = Regex.Replace(statement, @"_\s*$", "") + lines[++i];
      string code = StripComment(statement).Trim();
      if (open == null)
      {
        Match m = Header.Match(code);
        if (m.Success)
        {
          open = m;
          if (procs.Count == 0)
            start = lastCode + 1;
        }
        else if (code != "")
          lastCode = i;
      }
      else if (Ending.IsMatch(code))
      {
        procs.Add(NewProc(open, start, i));
        open = null;
        start = i + 1;
      }
    }
    if (open != null)
      procs.Add(NewProc(open, start, lines.Count - 1));
    return procs;
  }

  private static Proc NewProc(Match m, int start, int end)
  {
    vbext_ProcKind kind = m.Groups[5].Value.ToLowerInvariant() switch
    {
      "get" => vbext_ProcKind.vbext_pk_Get,
      "let" => vbext_ProcKind.vbext_pk_Let,
      "set" => vbext_ProcKind.vbext_pk_Set,
      _ => vbext_ProcKind.vbext_pk_Proc
    };
    return new Proc(m.Groups[6].Value, kind, start, end);
  }

  /// <summary>The code before a ' or Rem comment, skipping text in strings.</summary>
  private static string StripComment(string s)
  {
    if (Regex.IsMatch(s, @"^\s*Rem(\s|$)", RegexOptions.IgnoreCase))
      return "";
    bool inString = false;
    for (int i = 0; i < s.Length; i++)
    {
      if (s[i] == '"')
        inString = !inString;
      else if (s[i] == '\'' && !inString)
        return s.Substring(0, i);
    }
    return s;
  }
}
