/*
 * Types a string into the focused window as synthetic keyboard input. Each UTF-16 code unit
 * becomes a Unicode key-down and key-up pair, and the whole array goes to SendInput in a single
 * call.
 */
using System.Runtime.InteropServices;

namespace LanraFen
{
    //フォーカスのあるウィンドウに文字列を入力する
    public class SendString
    {
        public void Send(string str)
        {
            // Null or empty text sends nothing.
            if (string.IsNullOrEmpty(str)) return;

            //一文字ごとにキーダウンとキーアップ（KEYEVENTF_UNICODE）
            NativeMethods.INPUT[] input = new NativeMethods.INPUT[str.Length * 2];
            for (int i = 0; i < str.Length; i++)
            {
                input[i * 2].type = NativeMethods.INPUT_KEYBOARD;
                input[i * 2].u.ki.wScan = str[i];
                input[i * 2].u.ki.dwFlags = NativeMethods.KEYEVENTF_UNICODE;
                input[i * 2 + 1].type = NativeMethods.INPUT_KEYBOARD;
                input[i * 2 + 1].u.ki.wScan = str[i];
                input[i * 2 + 1].u.ki.dwFlags = NativeMethods.KEYEVENTF_UNICODE | NativeMethods.KEYEVENTF_KEYUP;
            }
            // The last argument must be the marshalled size of one INPUT. For example, "ab" gives
            // four entries: a down, a up, b down, b up.
            NativeMethods.SendInput((uint)input.Length, input, Marshal.SizeOf(typeof(NativeMethods.INPUT)));
        }
    }
}
