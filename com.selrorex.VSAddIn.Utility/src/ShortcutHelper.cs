/*
 * Maps shortcut text such as "Ctrl+Shift+A" to the Windows Forms Shortcut value and back, using
 * one string-keyed Hashtable filled once by the static constructor. getShortcutDisplayTitle looks
 * a text up directly, while getDisplayTitle scans the entries for a value. Both directions
 * therefore read the same table and agree as long as each key and each value appears only once.
 * Instances cannot be created from outside, so all use goes through the static methods.
 */
using System.Collections;
using System.Windows.Forms;

namespace com.selrorex.VSAddIn.Utility
{
	/// <summary>
	/// ショートカットの文字列からShortcutに変換するクラス
	/// </summary>
	class ShortcutHelper
	{
		private static ShortcutHelper instance = new ShortcutHelper();
		/// <summary>
		/// Keys are the display texts and values are the boxed Shortcut members. The table is
		/// written only in the static constructor and is only read afterwards.
		/// </summary>
		private static Hashtable hash;

		public static void Main()
		{
		}

		/// <summary>
		/// Private, so no code outside the class can create instances.
		/// </summary>
		private ShortcutHelper()
		{
		}
		/// <summary>
		/// Runs once, before the first static member is used. Hashtable.Add throws on a duplicate
		/// key, so a repeated text here makes the type initializer fail and every later use of the
		/// class throw TypeInitializationException. Texts put modifiers in the order Ctrl, Shift,
		/// Alt and join them with '+', so "Shift+Ctrl+A" has no entry.
		/// </summary>
		static ShortcutHelper()
		{
			// The table must exist before the first Add below.
			hash = new Hashtable();
			// Shift + Ctrl
			hash.Add("Ctrl+Shift+X", Shortcut.CtrlShiftX);
			hash.Add("Ctrl+Shift+W", Shortcut.CtrlShiftW);
			hash.Add("Ctrl+Shift+V", Shortcut.CtrlShiftV);
			hash.Add("Ctrl+Shift+U", Shortcut.CtrlShiftU);
			hash.Add("Ctrl+Shift+T", Shortcut.CtrlShiftT);
			hash.Add("Ctrl+Shift+S", Shortcut.CtrlShiftS);
			hash.Add("Ctrl+Shift+R", Shortcut.CtrlShiftR);
			hash.Add("Ctrl+Shift+Q", Shortcut.CtrlShiftQ);
			hash.Add("Ctrl+Shift+P", Shortcut.CtrlShiftP);
			hash.Add("Ctrl+Shift+O", Shortcut.CtrlShiftO);
			hash.Add("Ctrl+Shift+N", Shortcut.CtrlShiftN);
			hash.Add("Ctrl+Shift+M", Shortcut.CtrlShiftM);
			hash.Add("Ctrl+Shift+L", Shortcut.CtrlShiftL);
			hash.Add("Ctrl+Shift+K", Shortcut.CtrlShiftK);
			hash.Add("Ctrl+Shift+J", Shortcut.CtrlShiftJ);
			// Ctrl
			hash.Add("Ctrl+F12", Shortcut.CtrlF12);
			hash.Add("Ctrl+F11", Shortcut.CtrlF11);
			hash.Add("Ctrl+F10", Shortcut.CtrlF10);
			hash.Add("Ctrl+F9", Shortcut.CtrlF9);
			hash.Add("Ctrl+F8", Shortcut.CtrlF8);
			hash.Add("Ctrl+F7", Shortcut.CtrlF7);
			hash.Add("Ctrl+F6", Shortcut.CtrlF6);
			hash.Add("Ctrl+F5", Shortcut.CtrlF5);
			hash.Add("Ctrl+F4", Shortcut.CtrlF4);
			hash.Add("Ctrl+F3", Shortcut.CtrlF3);
			hash.Add("Ctrl+F2", Shortcut.CtrlF2);
			hash.Add("Ctrl+F1", Shortcut.CtrlF1);
			// Alt
			hash.Add("Alt+Backspace", Shortcut.AltBksp);

			// Shift + Ctrl
			hash.Add("Ctrl+Shift+9", Shortcut.CtrlShift9);
			hash.Add("Ctrl+Shift+8", Shortcut.CtrlShift8);
			hash.Add("Ctrl+Shift+7", Shortcut.CtrlShift7);
			hash.Add("Ctrl+Shift+6", Shortcut.CtrlShift6);
			hash.Add("Ctrl+Shift+5", Shortcut.CtrlShift5);
			hash.Add("Ctrl+Shift+4", Shortcut.CtrlShift4);
			hash.Add("Ctrl+Shift+3", Shortcut.CtrlShift3);
			hash.Add("Ctrl+Shift+2", Shortcut.CtrlShift2);
			hash.Add("Ctrl+Shift+1", Shortcut.CtrlShift1);
			hash.Add("Ctrl+Shift+0", Shortcut.CtrlShift0);
			// Shift
			hash.Add("Shift+F6", Shortcut.ShiftF6);
			hash.Add("Shift+F5", Shortcut.ShiftF5);
			// Ctrl
			hash.Add("Ctrl+Z", Shortcut.CtrlZ);
			hash.Add("Ctrl+Y", Shortcut.CtrlY);
			hash.Add("Ctrl+X", Shortcut.CtrlX);
			hash.Add("Ctrl+W", Shortcut.CtrlW);
			hash.Add("Ctrl+V", Shortcut.CtrlV);
			hash.Add("Ctrl+U", Shortcut.CtrlU);
			hash.Add("Ctrl+T", Shortcut.CtrlT);
			hash.Add("Ctrl+S", Shortcut.CtrlS);
			hash.Add("Ctrl+R", Shortcut.CtrlR);
			hash.Add("Ctrl+Q", Shortcut.CtrlQ);
			hash.Add("Ctrl+P", Shortcut.CtrlP);
			hash.Add("Ctrl+O", Shortcut.CtrlO);
			hash.Add("Ctrl+N", Shortcut.CtrlN);
			hash.Add("Ctrl+M", Shortcut.CtrlM);
			hash.Add("Ctrl+L", Shortcut.CtrlL);
			hash.Add("Ctrl+K", Shortcut.CtrlK);
			hash.Add("Ctrl+J", Shortcut.CtrlJ);
			hash.Add("Ctrl+I", Shortcut.CtrlI);
			hash.Add("Ctrl+H", Shortcut.CtrlH);
			hash.Add("Ctrl+G", Shortcut.CtrlG);
			hash.Add("Ctrl+F", Shortcut.CtrlF);
			hash.Add("Ctrl+E", Shortcut.CtrlE);
			hash.Add("Ctrl+D", Shortcut.CtrlD);
			hash.Add("Ctrl+C", Shortcut.CtrlC);
			hash.Add("Ctrl+B", Shortcut.CtrlB);
			hash.Add("Ctrl+A", Shortcut.CtrlA);
			// Shift
			hash.Add("Shift+F3", Shortcut.ShiftF3);
			hash.Add("Shift+F2", Shortcut.ShiftF2);
			hash.Add("Shift+F1", Shortcut.ShiftF1);
			// Ctrl
			hash.Add("Ctrl+9", Shortcut.Ctrl9);
			hash.Add("Ctrl+8", Shortcut.Ctrl8);
			hash.Add("Ctrl+7", Shortcut.Ctrl7);
			hash.Add("Ctrl+6", Shortcut.Ctrl6);
			hash.Add("Ctrl+5", Shortcut.Ctrl5);
			hash.Add("Ctrl+4", Shortcut.Ctrl4);
			hash.Add("Ctrl+3", Shortcut.Ctrl3);
			hash.Add("Ctrl+2", Shortcut.Ctrl2);
			hash.Add("Ctrl+1", Shortcut.Ctrl1);
			hash.Add("Ctrl+0", Shortcut.Ctrl0);
			// Delete and Insert appear under the short names Del and Ins, while Backspace appears
			// under its full name, so callers must use exactly these spellings.
			hash.Add("Ctrl+Del", Shortcut.CtrlDel);
			hash.Add("Ctrl+Ins", Shortcut.CtrlIns);

			hash.Add("Shift+F12", Shortcut.ShiftF12);

			// Shift + Ctrl
			hash.Add("Ctrl+Shift+I", Shortcut.CtrlShiftI);
			hash.Add("Ctrl+Shift+H", Shortcut.CtrlShiftH);
			hash.Add("Ctrl+Shift+G", Shortcut.CtrlShiftG);
			hash.Add("Ctrl+Shift+F", Shortcut.CtrlShiftF);
			hash.Add("Ctrl+Shift+E", Shortcut.CtrlShiftE);
			hash.Add("Ctrl+Shift+D", Shortcut.CtrlShiftD);
			hash.Add("Ctrl+Shift+C", Shortcut.CtrlShiftC);
			hash.Add("Ctrl+Shift+B", Shortcut.CtrlShiftB);
			hash.Add("Ctrl+Shift+A", Shortcut.CtrlShiftA);
			// None
			hash.Add("F12", Shortcut.F12);
			hash.Add("F11", Shortcut.F11);
			hash.Add("F10", Shortcut.F10);
			hash.Add("F9", Shortcut.F9);
			hash.Add("F8", Shortcut.F8);
			hash.Add("F7", Shortcut.F7);
			hash.Add("F6", Shortcut.F6);
			hash.Add("F5", Shortcut.F5);
			hash.Add("F4", Shortcut.F4);
			hash.Add("F3", Shortcut.F3);
			hash.Add("F2", Shortcut.F2);
			hash.Add("F1", Shortcut.F1);
			// Shift
			hash.Add("Shift+Del", Shortcut.ShiftDel);
			hash.Add("Shift+Ins", Shortcut.ShiftIns);
			// Alt
			hash.Add("Alt+F12", Shortcut.AltF12);
			hash.Add("Alt+F11", Shortcut.AltF11);
			hash.Add("Alt+F10", Shortcut.AltF10);
			hash.Add("Alt+F9", Shortcut.AltF9);
			hash.Add("Alt+F8", Shortcut.AltF8);
			hash.Add("Alt+F7", Shortcut.AltF7);
			hash.Add("Alt+F6", Shortcut.AltF6);
			hash.Add("Alt+F5", Shortcut.AltF5);
			hash.Add("Alt+F4", Shortcut.AltF4);
			hash.Add("Alt+F3", Shortcut.AltF3);
			hash.Add("Alt+F2", Shortcut.AltF2);
			hash.Add("Alt+F1", Shortcut.AltF1);
			// Shift
			hash.Add("Shift+F11", Shortcut.ShiftF11);
			hash.Add("Shift+F10", Shortcut.ShiftF10);
			hash.Add("Shift+F9", Shortcut.ShiftF9);
			hash.Add("Shift+F8", Shortcut.ShiftF8);
			hash.Add("Shift+F7", Shortcut.ShiftF7);
			// None
			hash.Add("Del", Shortcut.Del);
			hash.Add("Ins", Shortcut.Ins);
			// Shift
			hash.Add("Shift+F4", Shortcut.ShiftF4);
			// Shift + Ctrl
			hash.Add("Ctrl+Shift+F12", Shortcut.CtrlShiftF12);
			hash.Add("Ctrl+Shift+F11", Shortcut.CtrlShiftF11);
			hash.Add("Ctrl+Shift+F10", Shortcut.CtrlShiftF10);
			hash.Add("Ctrl+Shift+F9", Shortcut.CtrlShiftF9);
			hash.Add("Ctrl+Shift+F8", Shortcut.CtrlShiftF8);
			hash.Add("Ctrl+Shift+F7", Shortcut.CtrlShiftF7);
			hash.Add("Ctrl+Shift+F6", Shortcut.CtrlShiftF6);
			hash.Add("Ctrl+Shift+F5", Shortcut.CtrlShiftF5);
			hash.Add("Ctrl+Shift+F4", Shortcut.CtrlShiftF4);
			hash.Add("Ctrl+Shift+F3", Shortcut.CtrlShiftF3);
			hash.Add("Ctrl+Shift+F2", Shortcut.CtrlShiftF2);
			hash.Add("Ctrl+Shift+F1", Shortcut.CtrlShiftF1);
			// Alt
			hash.Add("Alt+9", Shortcut.Alt9);
			hash.Add("Alt+8", Shortcut.Alt8);
			hash.Add("Alt+7", Shortcut.Alt7);
			hash.Add("Alt+6", Shortcut.Alt6);
			hash.Add("Alt+5", Shortcut.Alt5);
			hash.Add("Alt+4", Shortcut.Alt4);
			hash.Add("Alt+3", Shortcut.Alt3);
			hash.Add("Alt+2", Shortcut.Alt2);
			hash.Add("Alt+1", Shortcut.Alt1);
			hash.Add("Alt+0", Shortcut.Alt0);
			// Shift + Ctrl
			hash.Add("Ctrl+Shift+Z", Shortcut.CtrlShiftZ);
			hash.Add("Ctrl+Shift+Y", Shortcut.CtrlShiftY);
		}
		/// <summary>
		/// 文字列からShortcutに変換するメソッド
		/// </summary>
		public static Shortcut getShortcutDisplayTitle(string text)
		{
			// The lookup is case-sensitive and needs an exact match. An unknown or differently
			// spelled text gives Shortcut.None.
			object value = hash[text];
			// Hashtable's indexer returns null for a missing key, which is turned into
			// Shortcut.None here, but a null text throws ArgumentNullException before any lookup.
			// For example, "Ctrl+Shift+A" gives Shortcut.CtrlShiftA.
			return value == null ? Shortcut.None : (Shortcut) value;
		}

		/// <summary>
		/// The text that maps to the shortcut, or an empty string when the table has none.
		/// </summary>
		internal static string getDisplayTitle(Shortcut shortcut)
		{
			// A linear scan over every entry. Hashtable enumeration order is not insertion order,
			// so if two texts ever shared one value, which text came back would not be
			// predictable.
			foreach (DictionaryEntry entry in hash)
			{
				// Unboxes each value and compares enum values. For example, Shortcut.CtrlShiftA
				// returns "Ctrl+Shift+A", the same text getShortcutDisplayTitle accepts, so the
				// two methods round-trip.
				if ((Shortcut) entry.Value == shortcut) return (string) entry.Key;
			}
			// Reached for any value not in the table, including Shortcut.None. For example,
			// getDisplayTitle(getShortcutDisplayTitle("xyz")) gives "".
			return "";
		}
	}
}
