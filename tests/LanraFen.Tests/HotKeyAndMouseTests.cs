/*
 * Tests hotkey registration and the global mouse listener with real system input. The hotkey test
 * feeds WM_HOTKEY messages to the manager's message filter. It then uses a second manager to show
 * that a key combination held by one window cannot be taken again until that window closes. The
 * mouse test sends clicks through SendInput near a screen corner and checks which double clicks
 * the listener reports.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace LanraFen.Tests
{
    // What the show/hide jobs rest on: HotKeyManager and MouseActionListener.
    public class HotKeyAndMouseTests
    {
        [Fact]
        public void A_hotkey_message_raises_HotKey_with_its_id_and_the_same_keys_cannot_be_taken_twice()
        {
            Ui.Run(() =>
            {
                string message = null;
                using (Form form = new Form())
                {
                    HotKeyManager manager = new HotKeyManager(form);
                    List<int> ids = new List<int>();
                    manager.HotKey += (s, e) => ids.Add(e.Id);
                    manager.AddHotKey(new HotKeyManager.HotKeyValue((int)Keys.F9, HotKeyManager.ModifierKeysType.Control | HotKeyManager.ModifierKeysType.Alt, 7), ref message);
                    // On success, message holds the readable key combination.
                    Assert.Equal("Ctrl + Alt + F9", message);

                    Message m = Message.Create(form.Handle, NativeMethods.WM_HOTKEY, (IntPtr)7, IntPtr.Zero);
                    // A message for the manager's own form is consumed and raises HotKey, with the
                    // message's wParam as the id.
                    Assert.True(manager.PreFilterMessage(ref m));
                    Message other = Message.Create(Ui.Form.Handle, NativeMethods.WM_HOTKEY, (IntPtr)7, IntPtr.Zero);
                    // The same id aimed at another window is passed on and raises nothing, so the
                    // id list holds 7 once.
                    Assert.False(manager.PreFilterMessage(ref other));
                    Assert.Equal(new[] { 7 }, ids);

                    new HotKeyManager(new Form()).AddHotKey(new HotKeyManager.HotKeyValue((int)Keys.F9, HotKeyManager.ModifierKeysType.Control | HotKeyManager.ModifierKeysType.Alt, 8), ref message);
                    // The same keys fail on another form while the first form holds them, and
                    // message says so.
                    Assert.Equal("ホットキー（Ctrl + Alt + F9）の登録に失敗しました", message);
                    form.Show();
                    form.Close();
                }
                // closing the form let the keys go
                new HotKeyManager(new Form()).AddHotKey(new HotKeyManager.HotKeyValue((int)Keys.F9, HotKeyManager.ModifierKeysType.Control | HotKeyManager.ModifierKeysType.Alt, 9), ref message);
                Assert.Equal("Ctrl + Alt + F9", message);
            });
        }

        /// <summary>
        /// Sends a button down and a button up as two separate inputs, pumping 60 ms after each so
        /// the listener handles them one at a time.
        /// </summary>
        private static void Click(uint down, uint up)
        {
            foreach (uint flags in new[] { down, up })
            {
                NativeMethods.INPUT[] input = new NativeMethods.INPUT[1];
                input[0].type = NativeMethods.INPUT_MOUSE;
                input[0].u.mi.dwFlags = flags;
                NativeMethods.SendInput(1, input, Marshal.SizeOf(typeof(NativeMethods.INPUT)));
                Ui.Pump(60);
            }
        }

        [Fact]
        public void A_quick_double_click_in_place_raises_its_action_and_a_slow_or_moved_one_does_not()
        {
            Ui.Run(() =>
            {
                Ui.Form.Location = new Point(0, 0);
                Ui.Form.GetNeCopyForm().HideNeCopyForm(true);
                // Five pixels in from the bottom-right of the primary screen. Every click below
                // lands here unless the cursor is moved.
                Point corner = new Point(Screen.PrimaryScreen.Bounds.Width - 5, Screen.PrimaryScreen.Bounds.Height - 5);
                Cursor.Position = corner;
                MouseActionListener listener = new MouseActionListener(Ui.Form);
                List<int> actions = new List<int>();
                listener.MouseAction += (s, e) => actions.Add(e.MouseAction);
                try
                {
                    Ui.Pump(100);
                    Click(NativeMethods.MOUSEEVENTTF_LEFTDOWN, NativeMethods.MOUSEEVENTTF_LEFTUP);
                    Click(NativeMethods.MOUSEEVENTTF_LEFTDOWN, NativeMethods.MOUSEEVENTTF_LEFTUP);
                    Ui.Pump(200);
                    // Two quick left clicks in place give one DoubleClickLeft.
                    Assert.Equal(new[] { MouseActionListener.DoubleClickLeft }, actions);

                    // The 600 ms pumps keep each click from pairing with the click before it.
                    Ui.Pump(600);
                    Click(NativeMethods.MOUSEEVENTTF_MIDDLEDOWN, NativeMethods.MOUSEEVENTTF_MIDDLEUP);
                    Ui.Pump(600);
                    // Two middle clicks 600 ms apart are too slow to count.
                    Click(NativeMethods.MOUSEEVENTTF_MIDDLEDOWN, NativeMethods.MOUSEEVENTTF_MIDDLEUP);
                    Ui.Pump(600);
                    Click(NativeMethods.MOUSEEVENTTF_LEFTDOWN, NativeMethods.MOUSEEVENTTF_LEFTUP);
                    Cursor.Position = new Point(corner.X - 20, corner.Y);
                    // Two left clicks 20 px apart do not count either, so the list below is
                    // unchanged.
                    Click(NativeMethods.MOUSEEVENTTF_LEFTDOWN, NativeMethods.MOUSEEVENTTF_LEFTUP);
                    Ui.Pump(200);
                    Assert.Equal(new[] { MouseActionListener.DoubleClickLeft }, actions);

                    Ui.Pump(600);
                    Click(NativeMethods.MOUSEEVENTTF_MIDDLEDOWN, NativeMethods.MOUSEEVENTTF_MIDDLEUP);
                    Click(NativeMethods.MOUSEEVENTTF_MIDDLEDOWN, NativeMethods.MOUSEEVENTTF_MIDDLEUP);
                    Ui.Pump(200);
                    // Two quick middle clicks in place give DoubleClickMiddle.
                    Assert.Equal(new[] { MouseActionListener.DoubleClickLeft, MouseActionListener.DoubleClickMiddle }, actions);
                }
                finally
                {
                    // Removes the listener even when an assert fails, so it does not outlive the
                    // test.
                    listener.DisposeMouseAction();
                }
            });
        }
    }
}
