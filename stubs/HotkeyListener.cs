// Stand-in for the HotkeyListener library, which no registry here serves: only the members this
// program calls. Global hotkeys can't be registered with the system under Mono, so the listener
// watches key-down messages in the program's own windows (Application.AddMessageFilter) and
// hears a hotkey only while one of those windows has the keyboard.

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ELDETEC.Libraries.HotkeyListenerNS
{
    /// <summary>
    /// A key with its modifiers. Its text form is the modifier names comma-separated, joined to
    /// the key with " + ", as in "Control + C" and "Shift,Control + End".
    /// </summary>
    public class Hotkey
    {
        private static readonly Keys[] ModifierKeys = { Keys.Shift, Keys.Control, Keys.Alt };

        public Keys KeyCode { get; }

        public Keys Modifiers { get; }

        public Hotkey(Keys keyCode, Keys modifiers)
        {
            KeyCode = keyCode;
            Modifiers = modifiers;
        }

        /// <summary>
        /// Reads the text form. A name that is not a key throws ArgumentException, and so does text
        /// that names no key beside its modifiers.
        /// </summary>
        public Hotkey(string text)
        {
            foreach (var name in text.Split(',', '+'))
            {
                var key = (Keys)Enum.Parse(typeof(Keys), name.Trim(), true);
                if (Array.IndexOf(ModifierKeys, key) >= 0)
                {
                    Modifiers |= key;
                }
                else
                {
                    KeyCode = key;
                }
            }

            if (KeyCode == Keys.None)
            {
                throw new ArgumentException($"'{text}' names no key.", nameof(text));
            }
        }

        public override string ToString()
        {
            var names = new List<string>();
            foreach (var modifier in ModifierKeys)
            {
                if ((Modifiers & modifier) == modifier)
                {
                    names.Add(modifier.ToString());
                }
            }

            return names.Count == 0 ? KeyCode.ToString() : string.Join(",", names) + " + " + KeyCode;
        }

        public override bool Equals(object obj)
        {
            return obj is Hotkey other && other.KeyCode == KeyCode && other.Modifiers == Modifiers;
        }

        public override int GetHashCode()
        {
            return (int)(KeyCode | Modifiers);
        }
    }

    public class HotkeyEventArgs : EventArgs
    {
        public Hotkey Hotkey { get; }

        public HotkeyEventArgs(Hotkey hotkey)
        {
            Hotkey = hotkey;
        }
    }

    /// <summary>
    /// Raises HotkeyPressed, naming the hotkey, when a registered combination is pressed in one of
    /// the program's windows; that key-down goes no further.
    /// </summary>
    public class HotkeyListener : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        private readonly List<Hotkey> _hotkeys = new List<Hotkey>();

        public event EventHandler<HotkeyEventArgs> HotkeyPressed;

        public HotkeyListener()
        {
            Application.AddMessageFilter(this);
        }

        public static Hotkey Convert(string text)
        {
            return new Hotkey(text);
        }

        public void Add(Hotkey hotkey)
        {
            _hotkeys.Add(hotkey);
        }

        public void RemoveAll()
        {
            _hotkeys.Clear();
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
            {
                return false;
            }

            var pressed = new Hotkey((Keys)m.WParam.ToInt32() & Keys.KeyCode, Control.ModifierKeys);
            if (!_hotkeys.Contains(pressed))
            {
                return false;
            }

            HotkeyPressed?.Invoke(this, new HotkeyEventArgs(pressed));
            return true;
        }
    }

    /// <summary>
    /// Makes a text box show the combination pressed in it, in the Hotkey text form, instead of
    /// the characters typed. Enabling a box again, as the settings window does when it reloads,
    /// leaves it with one handler.
    /// </summary>
    public class HotkeySelector
    {
        public void Enable(TextBox textBox)
        {
            textBox.KeyDown -= OnKeyDown;
            textBox.KeyDown += OnKeyDown;
        }

        private static void OnKeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = true;
            // A modifier pressed alone is not a hotkey yet: wait for the key that goes with it.
            if (e.KeyCode != Keys.ShiftKey && e.KeyCode != Keys.ControlKey && e.KeyCode != Keys.Menu)
            {
                ((TextBox)sender).Text = new Hotkey(e.KeyCode, e.Modifiers).ToString();
            }
        }
    }
}
