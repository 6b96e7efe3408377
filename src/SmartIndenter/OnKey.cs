/*
 * Subclasses the editor window to receive system hotkey messages and call the handler registered
 * for each key combination. Each hook gets a fresh global atom as its hotkey ID. WndProc
 * unregisters all hotkeys when the window deactivates and re-registers them when the editor is
 * foreground again, so keys act only while it has focus. A hotkey message is matched to its
 * handler by comparing WParam with the stored atom.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SmartIndenter;

/// <summary>
/// Register VBA hotkeys via OnKey
/// </summary> 
internal class OnKey : NativeWindow
{
  // Windows API constants
  [DllImport("user32", SetLastError = true)]
  public static extern IntPtr GetForegroundWindow();
  private const Int32 WM_HOTKEY = 0x0312;
  private const Int32 WM_ACTIVATEAPP = 0x001C;
  private const Int32 WM_ACTIVATE = 0x0006;
  private const Int32 WA_INACTIVE = 0;
  private const Int32 WA_ACTIVE = 1;
  private const Int32 WA_CLICKACTIVE = 2;

  public const uint MOD_ALT = 0x1;
  public const uint MOD_CONTROL = 0x2;
  public const uint MOD_SHIFT = 0x4;
  public const uint KEY_LEFT = 0x25;
  public const uint KEY_UP = 0x26;
  public const uint KEY_RIGHT = 0x27;
  public const uint KEY_DOWN = 0x28;

  [DllImport("user32", SetLastError = true)]
  private static extern bool RegisterHotKey(IntPtr hWnd, Int32 id, UInt32 fsModifiers, UInt32 vk);
  [DllImport("user32", SetLastError = true)]
  private static extern bool UnregisterHotKey(IntPtr hWnd, Int32 id);
  [DllImport("kernel32.DLL", SetLastError = true, CharSet = CharSet.Auto)]
  private static extern UInt16 GlobalAddAtom(string lpString);
  [DllImport("kernel32.DLL", SetLastError = true, CharSet = CharSet.Auto)]
  private static extern UInt16 GlobalDeleteAtom(UInt16 atom);

  /// <summary>
  /// One registered hotkey: key code, modifier mask, the atom used as the hotkey ID, and the
  /// callback.
  /// </summary>
  public class KeyHookInfo
  {
    public uint keyId;
    public uint shift;
    public UInt16 hookId;
    public HotKeyClick procedure;
  }

  public delegate void HotKeyClick(KeyHookInfo keyInfo);

  private readonly IntPtr mhWndVBE;                                                   // VBE window handle
  private readonly List<KeyHookInfo> mKeyHooks = [];     // registered keyboard shortcut keys
  private readonly Random mRnd = new();
  /// <summary>
  /// True while the hooks are registered with the system; it stops repeated activation messages
  /// from registering or unregistering them twice.
  /// </summary>
  private bool mbRegistered;                                                  // flag for currently hooked key

  /// <summary>
  /// Constructor
  /// </summary>
  /// <param name="hWnd"></param>
  public OnKey(IntPtr hWnd)
  {
    mhWndVBE = hWnd;
    AssignHandle(mhWndVBE);
  }
  ~OnKey()
  {
    // Hooks are removed while Handle is still valid, before ReleaseHandle clears it.
    UnHookAll(); // tidy up 1st
    ReleaseHandle();
  }

  /// <summary>
  /// Hook a key command.
  /// </summary>
  /// <param name="Key">mask string describing key combination with modifiers @see(cSmartIndent)</param>
  public void RegisterOnKey(string Key, HotKeyClick Procedure)
  {
    uint liShift = 0;
    // Reads up to two modifier prefixes: "^%P" gives MOD_CONTROL|MOD_ALT and leaves "P". A third
    // prefix is kept as the key character. Key must not be empty after any consumed prefix, or
    // Substring throws.
    for (int li = 0; li < 2; li++)
      switch (Key.Substring(0, 1)) {
        case "+":
          liShift |= MOD_SHIFT;
          Key = Key.Substring(1);
          break;
        case "%":
          liShift |= MOD_ALT;
          Key = Key.Substring(1);
          break;
        case "^":
          liShift |= MOD_CONTROL;
          Key = Key.Substring(1);
          break;
      }

    if (Key.Length > 0)
    {
      // The character code is used as the virtual-key code, e.g. 'P' gives 0x50.
      uint liKeyCode = Key[0];
      if (liKeyCode > 0)
      { RegisterOnKey(liKeyCode, liShift, Procedure); }
    }
  }

  /// <summary>
  /// Hook a key command
  /// </summary>
  public void RegisterOnKey(uint lKey, uint lShift, HotKeyClick Procedure)
  {
    // An existing hook for the same key and modifiers is removed first, so registering again
    // replaces it; a null Procedure only unhooks.
    UnHookKey(lKey, lShift);   // remove existing 

    // if procedure then add new key to hook
    if (Procedure != null)
    {
      // A string built from the current time and a random number yields a new global atom, which
      // serves as the hotkey ID.
      UInt16 liHook = GlobalAddAtom(DateTime.Now.ToString() + mRnd.Next());
      _ = RegisterHotKey(Handle, liHook, lShift, lKey);
      mKeyHooks.Add(new KeyHookInfo
      {
        keyId = lKey,
        shift = lShift,
        hookId = liHook,
        procedure = Procedure
      });
      mbRegistered = true;
    }
  }

  /// <summary>
  /// Remove an OnKey hook
  /// </summary>
  private void UnHookKey(uint lKeyCode, uint lShift)
  {
    foreach (KeyHookInfo KeyHook in mKeyHooks)
    {
      // The break right after Remove ends the loop before the List enumerator advances, which it
      // would reject after a change.
      if ((KeyHook.keyId == lKeyCode) & (KeyHook.shift == lShift))
      {
        _ = UnregisterHotKey(Handle, KeyHook.hookId);
        _ = GlobalDeleteAtom(KeyHook.hookId);
        _ = mKeyHooks.Remove(KeyHook);
        break;
      }
    }
  }

  /// <summary>
  /// Clear all hotkey Hooks
  /// </summary>
  public void UnHookAll()
  {
    // Unlike UnregisterAllHooks, this also deletes the atoms and empties the list, so the hooks
    // cannot be restored.
    foreach (KeyHookInfo KeyHook in mKeyHooks)
    {
      _ = UnregisterHotKey(Handle, KeyHook.hookId);
      _ = GlobalDeleteAtom(KeyHook.hookId);
    }
    mKeyHooks.Clear();
    mbRegistered = false;
  }

  /// <summary>
  /// intercept windows messages related to hotkeys and indenter window
  /// </summary>
  protected override void WndProc(ref Message m)
  {
    bool handled = false;
    try
    {
      switch (m.Msg)
      {
        case WM_ACTIVATE:
        case WM_ACTIVATEAPP:
          {
            // The low word of WParam holds the activation state. Deactivation drops all hotkeys;
            // activation restores them only if the editor is the foreground window.
            switch (LoWord((int)m.WParam))
            {
              case WA_INACTIVE:
                UnregisterAllHooks();
                break;
              case WA_ACTIVE:
              case WA_CLICKACTIVE:
                if (GetForegroundWindow() == mhWndVBE)
                { RegisterAllHooks(); }
                break;
            }
          }
          break;
        case WM_HOTKEY:
          // Hotkeys are system-wide, so a press is acted on only while the editor window is
          // foreground.
          if (GetForegroundWindow() == mhWndVBE)
          {
            foreach (KeyHookInfo keyInfo in mKeyHooks)
            {
              // For WM_HOTKEY, WParam carries the ID passed to RegisterHotKey, which is the hook's
              // atom.
              if (keyInfo.hookId == (int)m.WParam)
              {
                keyInfo.procedure(keyInfo);
                handled = true;
                break;
              }
            }
          }
          break;
      }
    }
    catch { }
    // Any message not consumed by a hotkey handler, including activation messages, goes on to the
    // original window procedure. Exceptions from handlers are swallowed above.
    if (!handled)
      base.WndProc(ref m);
  }

  /// <summary>
  /// Re-register hooks
  /// </summary>
  private void RegisterAllHooks()
  {
    if (!mbRegistered)
    {
      foreach (KeyHookInfo KeyHook in mKeyHooks)
        _ = RegisterHotKey(Handle, KeyHook.hookId, KeyHook.shift, KeyHook.keyId);
      mbRegistered = true;
    }
  }

  /// <summary>
  /// Unregister hooks
  /// </summary>
  private void UnregisterAllHooks()
  {
    if (mbRegistered)
    {
      foreach (KeyHookInfo KeyHook in mKeyHooks)
        _ = UnregisterHotKey(Handle, KeyHook.hookId);
      mbRegistered = false;
    }
  }

  /// <summary>
  /// return signed short with attribute equivalent to VBA's LoWord
  /// </summary>
  private int LoWord(int dw)
  {
    // Keeps the low 16 bits: 0x00020001 yields 1, and 0x8001 yields 0x8001 (32769, not negative).
    // For the WA_ codes 0 to 2 the result equals the plain low word.
    return (dw & 0x8000) > 0 ? 0x8000 | (dw & 0x7fff) : (dw & 0xffff);
  }
}
