/*
 * Turns a WPF Key into the character it types under the calling thread's keyboard layout and
 * modifier state. The key becomes a virtual key, then a scan code, and both go with the current
 * keyboard state to ToUnicode.
 */
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Input;

namespace SafeFarsiTextBox
{
    /// <summary>
    /// The character a key produces in the current keyboard layout (user32 ToUnicode).
    /// </summary>
    public static class KeyHelper
    {
        private enum MapType : uint
        {
            MAPVK_VK_TO_VSC = 0x0
        }

        [DllImport("user32.dll")]
        private static extern int ToUnicode(uint wVirtKey, uint wScanCode, byte[] lpKeyState,
            [Out, MarshalAs(UnmanagedType.LPWStr, SizeParamIndex = 4)] StringBuilder pwszBuff, int cchBuff, uint wFlags);

        [DllImport("user32.dll")]
        private static extern bool GetKeyboardState(byte[] lpKeyState);

        [DllImport("user32.dll")]
        private static extern uint MapVirtualKey(uint uCode, MapType uMapType);

        public static char GetCharFromKey(Key key)
        {
            // A space is returned when ToUnicode yields nothing: -1 for a dead key, 0 for a key
            // with no character.
            char ch = ' ';
            int virtualKey = KeyInterop.VirtualKeyFromKey(key);
            byte[] keyboardState = new byte[256];
            GetKeyboardState(keyboardState);
            uint scanCode = MapVirtualKey((uint)virtualKey, MapType.MAPVK_VK_TO_VSC);
            // Capacity 2 is the buffer length ToUnicode gets; only the first character is kept,
            // even when it writes two.
            StringBuilder stringBuilder = new StringBuilder(2);
            int result = ToUnicode((uint)virtualKey, scanCode, keyboardState, stringBuilder, stringBuilder.Capacity, 0);
            switch (result)
            {
                case -1:
                case 0:
                    break;
                default:
                    ch = stringBuilder[0];
                    break;
            }
            return ch;
        }
    }
}
