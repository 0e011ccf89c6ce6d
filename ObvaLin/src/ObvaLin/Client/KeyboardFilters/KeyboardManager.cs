using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ObvaLin.Client.DAL;

namespace ObvaLin.Client.KeyboardFilters
{
	/// <summary>
	/// The system-wide keyboard and mouse filter, through user32's low-level hooks, installed while
	/// EnableKeyboardHook is on. It swallows the Win key (PreventWinKey); makes Alt a toggle, held
	/// after one press until the next (HoldAltKey); turns the mouse wheel into the replay speed keys
	/// + and - (MouseWheelTuneReplaySpeed); and handles the global hotkeys: Ctrl+Shift+Enter,
	/// Ctrl+Shift+Backspace and Ctrl+Shift+F12 switch those three, Ctrl+Shift+Delete watches the
	/// next selected replay, and each tool marked global runs on its shortcut.
	/// Keys are judged at once in the hook; the actions they start run later through the message
	/// loop of the thread that created the manager. Without KeepKeyboardFileter the three options
	/// start off.
	/// </summary>
	internal class KeyboardManager
	{
		private const int WH_KEYBOARD_LL = 13;
		private const int WH_MOUSE_LL = 14;
		private const int WM_KEYDOWN = 0x100;
		private const int WM_SYSKEYDOWN = 0x104;
		private const int WM_MOUSEWHEEL = 0x20A;
		private const int LLKHF_INJECTED = 0x10;
		private const int KEYEVENTF_EXTENDEDKEY = 1;
		private const int KEYEVENTF_KEYUP = 2;

		private delegate IntPtr HookProc(int code, IntPtr wParam, IntPtr lParam);

		[StructLayout(LayoutKind.Sequential)]
		private struct KBDLLHOOKSTRUCT
		{
			public int vkCode;
			public int scanCode;
			public int flags;
			public int time;
			public IntPtr dwExtraInfo;
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct MSLLHOOKSTRUCT
		{
			public int x;
			public int y;
			public int mouseData;
			public int flags;
			public int time;
			public IntPtr dwExtraInfo;
		}

		[DllImport("user32.dll", SetLastError = true)]
		private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, int dwThreadId);

		[DllImport("user32.dll", SetLastError = true)]
		private static extern bool UnhookWindowsHookEx(IntPtr hhk);

		[DllImport("user32.dll")]
		private static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll")]
		private static extern void keybd_event(byte bVk, byte bScan, int dwFlags, IntPtr dwExtraInfo);

		// Held in fields so the delegates handed to user32 are not collected.
		private readonly HookProc keyboardProc;
		private readonly HookProc mouseProc;
		/// <summary>
		/// Belongs to the creating thread: hotkey actions are queued to it, so the hook returns at
		/// once (a hook that keeps Windows waiting is dropped).
		/// </summary>
		private readonly Control invoker = new Control();
		private IntPtr keyboardHook = IntPtr.Zero;
		private IntPtr mouseHook = IntPtr.Zero;
		/// <summary>
		/// Ctrl, Shift and Alt as the user holds them (input this filter sends is not counted).
		/// </summary>
		private Keys modifiers = Keys.None;
		/// <summary>
		/// The Alt key whose release was swallowed, so Windows still sees it down; None when none.
		/// </summary>
		private Keys heldAlt = Keys.None;

		public KeyboardManager()
		{
			keyboardProc = KeyboardHookProc;
			mouseProc = MouseHookProc;
			invoker.CreateControl();
			if (!ClientSettings.KeepKeyboardFileter)
			{
				ClientSettings.PreventWinKey = false;
				ClientSettings.HoldAltKey = false;
				ClientSettings.MouseWheelTuneReplaySpeed = false;
			}
			ClientSettings.EnableKeyboardHookChanged += ClientSettings_EnableKeyboardHookChanged;
			ClientSettings.HoldAltKeyChanged += ClientSettings_HoldAltKeyChanged;
			PostOffice.ApplicationExiting += PostOffice_ApplicationExiting;
			if (ClientSettings.EnableKeyboardHook)
				Start();
		}

		private void Start()
		{
			if (keyboardHook != IntPtr.Zero)
				return;
			IntPtr module = Marshal.GetHINSTANCE(typeof(KeyboardManager).Module);
			keyboardHook = SetWindowsHookEx(WH_KEYBOARD_LL, keyboardProc, module, 0);
			mouseHook = SetWindowsHookEx(WH_MOUSE_LL, mouseProc, module, 0);
			if (keyboardHook == IntPtr.Zero || mouseHook == IntPtr.Zero)
				Logger.Instance.Error("keyboard filter: hook not installed, error {0}", Marshal.GetLastWin32Error());
			Logger.Instance.Info("keyboard filter started");
		}

		private void Stop()
		{
			if (keyboardHook != IntPtr.Zero)
				UnhookWindowsHookEx(keyboardHook);
			if (mouseHook != IntPtr.Zero)
				UnhookWindowsHookEx(mouseHook);
			keyboardHook = IntPtr.Zero;
			mouseHook = IntPtr.Zero;
			ReleaseAlt();
			modifiers = Keys.None;
			Logger.Instance.Info("keyboard filter stopped");
		}

		private void ClientSettings_EnableKeyboardHookChanged(object sender, EventArgs e)
		{
			if (ClientSettings.EnableKeyboardHook)
				Start();
			else
				Stop();
		}

		private void ClientSettings_HoldAltKeyChanged(object sender, EventArgs e)
		{
			if (!ClientSettings.HoldAltKey)
				ReleaseAlt();
		}

		/// <summary>
		/// Unhooks for good.
		/// </summary>
		private void PostOffice_ApplicationExiting(object sender, EventArgs e)
		{
			ClientSettings.EnableKeyboardHookChanged -= ClientSettings_EnableKeyboardHookChanged;
			ClientSettings.HoldAltKeyChanged -= ClientSettings_HoldAltKeyChanged;
			PostOffice.ApplicationExiting -= PostOffice_ApplicationExiting;
			Stop();
		}

		private IntPtr KeyboardHookProc(int code, IntPtr wParam, IntPtr lParam)
		{
			if (code >= 0)
			{
				KBDLLHOOKSTRUCT info = (KBDLLHOOKSTRUCT)Marshal.PtrToStructure(lParam, typeof(KBDLLHOOKSTRUCT));
				int msg = wParam.ToInt32();
				if ((info.flags & LLKHF_INJECTED) == 0
					&& FilterKey((Keys)info.vkCode, msg == WM_KEYDOWN || msg == WM_SYSKEYDOWN))
					return (IntPtr)1;
			}
			return CallNextHookEx(keyboardHook, code, wParam, lParam);
		}

		private IntPtr MouseHookProc(int code, IntPtr wParam, IntPtr lParam)
		{
			if (code >= 0 && wParam.ToInt32() == WM_MOUSEWHEEL)
			{
				MSLLHOOKSTRUCT info = (MSLLHOOKSTRUCT)Marshal.PtrToStructure(lParam, typeof(MSLLHOOKSTRUCT));
				// The high word of mouseData is the signed wheel delta.
				CancelableMouseEventArgs args = new CancelableMouseEventArgs(MouseButtons.None, 0, info.x, info.y, info.mouseData >> 16);
				OnMouseWheel(args);
				if (args.Handled)
					return (IntPtr)1;
			}
			return CallNextHookEx(mouseHook, code, wParam, lParam);
		}

		/// <summary>
		/// Returns true when the key is to be swallowed.
		/// </summary>
		private bool FilterKey(Keys key, bool down)
		{
			Keys modifier = GetModifier(key);
			if (modifier != Keys.None)
			{
				if (down)
					modifiers |= modifier;
				else
					modifiers &= ~modifier;
				if (modifier == Keys.Alt && !down && ClientSettings.HoldAltKey)
				{
					// The first release is swallowed, so Alt stays down; the next one lets it go.
					if (heldAlt == Keys.None)
					{
						heldAlt = key;
						return true;
					}
					heldAlt = Keys.None;
				}
				return false;
			}
			if ((key == Keys.LWin || key == Keys.RWin) && ClientSettings.PreventWinKey)
				return true;
			return down && RunHotkey(key | modifiers);
		}

		private static Keys GetModifier(Keys key)
		{
			switch (key)
			{
				case Keys.ControlKey:
				case Keys.LControlKey:
				case Keys.RControlKey:
					return Keys.Control;
				case Keys.ShiftKey:
				case Keys.LShiftKey:
				case Keys.RShiftKey:
					return Keys.Shift;
				case Keys.Menu:
				case Keys.LMenu:
				case Keys.RMenu:
					return Keys.Alt;
			}
			return Keys.None;
		}

		/// <summary>
		/// Starts the action of a global hotkey; false when keyData is none of them.
		/// </summary>
		private bool RunHotkey(Keys keyData)
		{
			if (keyData == (Keys.Control | Keys.Shift | Keys.Return))
				Post(delegate { ClientSettings.PreventWinKey = !ClientSettings.PreventWinKey; });
			else if (keyData == (Keys.Control | Keys.Shift | Keys.Back))
				Post(delegate { ClientSettings.HoldAltKey = !ClientSettings.HoldAltKey; });
			else if (keyData == (Keys.Control | Keys.Shift | Keys.F12))
				Post(delegate { ClientSettings.MouseWheelTuneReplaySpeed = !ClientSettings.MouseWheelTuneReplaySpeed; });
			else if (keyData == (Keys.Control | Keys.Shift | Keys.Delete))
				Post(delegate { PostOffice.RequestWatchNextReplay(); });
			else
			{
				foreach (ExternalTool tool in ExternalTools.GetTools())
				{
					if (tool.GlobalHotkey && tool.Shortcut == keyData)
					{
						Post(delegate { tool.Run(); });
						return true;
					}
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// A wheel turn away from the user presses + (faster), towards the user - (slower).
		/// </summary>
		private void OnMouseWheel(CancelableMouseEventArgs e)
		{
			if (ClientSettings.MouseWheelTuneReplaySpeed && e.Delta != 0)
			{
				Keys key = e.Delta > 0 ? Keys.Add : Keys.Subtract;
				keybd_event((byte)key, 0, 0, IntPtr.Zero);
				keybd_event((byte)key, 0, KEYEVENTF_KEYUP, IntPtr.Zero);
				e.Handled = true;
			}
		}

		private void ReleaseAlt()
		{
			if (heldAlt == Keys.None)
				return;
			keybd_event((byte)heldAlt, 0, KEYEVENTF_KEYUP | (heldAlt == Keys.RMenu ? KEYEVENTF_EXTENDEDKEY : 0), IntPtr.Zero);
			heldAlt = Keys.None;
		}

		private void Post(MethodInvoker action)
		{
			invoker.BeginInvoke(action);
		}
	}
}
