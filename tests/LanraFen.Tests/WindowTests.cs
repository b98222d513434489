/*
 * Checks the application's window life cycle on the shared Ui.Form: what start-up leaves in place,
 * showing and hiding the launcher and NeCopy by hot key, the exit prompt and the save on closing.
 * Hot keys are simulated by handing a WM_HOTKEY message straight to the form's hot key filter. The
 * final test instead presses a real Ctrl through the X server's XTest extension, so the key
 * reaches the launcher through normal input. Fades are awaited by pumping until Opacity reaches 1
 * or 0. Any state a test disturbs, such as the settings singleton or NeCopy's hot key text, is put
 * back before it ends.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace LanraFen.Tests
{
    // The start, showing and hiding the launcher and NeCopy, the exit.
    public class WindowTests
    {
        /// <summary>
        /// Builds the message the system would post for hot key id, with the id in wParam, and
        /// passes it to PreFilterMessage, so no key is registered or pressed.
        /// </summary>
        private static void HotKey(int id)
        {
            Message m = Message.Create(Ui.Form.Handle, NativeMethods.WM_HOTKEY, (IntPtr)id, IntPtr.Zero);
            Ui.Form.MainFormHotKeyManager.PreFilterMessage(ref m);
        }

        [Fact]
        public void Start_sets_up_settings_send_to_tray_forms_and_hotkeys()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Form;
                // no settings file yet: the defaults
                Assert.Equal("ログオフ", form.LauncherLabelArray[0].Text);
                // Start-up writes the default Send to shortcut into the application directory.
                Assert.True(File.Exists(Path.Combine(Program.AppDirectory, "LanraFenAndNeCopy_SendTo", "メモ帳で開く.lnk")));
                NotifyIcon notifyIcon = Ui.Field<NotifyIcon>(form, "notifyIcon1");
                Assert.True(notifyIcon.Visible);
                Assert.Equal("終了(&X)", notifyIcon.ContextMenuStrip.Items[0].Text);
                Assert.NotNull(form.GetCanvasForm());
                Assert.False(form.GetNeCopyForm().Visible);
                Assert.StartsWith("Ctrl + ", form.HotKeyText);
                Assert.Equal("Ctrl + Space", form.GetNeCopyForm().HotKeyText);
                // 144 buttons: twelve pages of twelve.
                Assert.Equal(144, form.LauncherLabelArray.Count(l => l != null));
                // icons load in the background
                Assert.True(Ui.PumpUntil(() => form.LauncherLabelArray[0].Image != null));
            });
        }

        [Fact]
        public void Hotkey_shows_the_launcher_at_the_cursor_with_the_cursor_on_the_ring_centre_then_hides_it()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Form;
                Ui.Reset();
                // Hidden at once, so the hot key below starts from a hidden launcher.
                form.HideMainForm(true);
                Cursor.Position = new Point(200, 150);
                HotKey(GenericFields.LanraFenFormHotKeyId);
                Assert.True(Ui.PumpUntil(() => form.Opacity == 1));
                // Pumps a while longer after the fade. The cursor is then checked against the ring
                // centre, at the DPI-scaled offset (418, 386) from the form's corner, to within 2
                // pixels; the form's corner must lie within 10 pixels of where the cursor was.
                Ui.Pump(300);
                Point centre = new Point(form.Left + form.GetDpiSupportedX(418), form.Top + form.GetDpiSupportedY(386));
                Assert.True(GenericMethods.IsEqualityPoint(Cursor.Position, centre, 2));
                Assert.True(GenericMethods.IsEqualityPoint(form.Location, new Point(200, 150), 10));

                HotKey(GenericFields.LanraFenFormHotKeyId);
                Assert.True(Ui.PumpUntil(() => form.Opacity == 0));
                Assert.DoesNotContain(form.LauncherLabelArray, l => l.Visible);
            });
        }

        [Fact]
        public void Minus_label_hides_the_launcher()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Form;
                form.ShowMainForm();
                Assert.True(Ui.PumpUntil(() => form.Opacity == 1));
                // The handler is invoked by name with the form as sender.
                Ui.Call(form, "label2_Click", form, EventArgs.Empty);
                Assert.True(Ui.PumpUntil(() => form.Opacity == 0));
            });
        }

        [Fact]
        public void Exit_asks_first_and_closing_saves_the_settings()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Form;
                string path = Path.Combine(Program.AppDirectory, "LanraFenAndNeCopy_Settings", "appSettings.config");
                using (Ui.Answered answer = Ui.Answer(f => f.DialogResult = DialogResult.No))
                {
                    // Answering No to the exit prompt leaves the form undisposed.
                    Ui.Call(form, "label1_Click", form, EventArgs.Empty);
                    Assert.NotNull(answer.Seen);
                }
                Assert.False(form.IsDisposed);

                string neCopyHotKeyText = form.GetNeCopyForm().HotKeyText;
                File.Delete(path);
                Ui.Button(50).Register(new LauncherLabel.LauncherLabelSettings(Ui.TempFile("saved.txt"), LauncherLabel.RegTypeStruct.Path), false);
                // Deleted again after Register, so only the save made while closing can create the
                // file.
                File.Delete(path);
                // Calling the handler directly runs the closing save without closing the form; the
                // two lines after it put back the closed flag and NeCopy's hot key text so the
                // same form keeps working for later tests.
                Ui.Call(form, "OnFormClosing", new FormClosingEventArgs(CloseReason.UserClosing, false));
                form.IsMainFormClosed = false;
                form.GetNeCopyForm().HotKeyText = neCopyHotKeyText;
                Assert.True(File.Exists(path));
                // the plain IV, then the Base64 ciphertext
                string text = File.ReadAllText(path);
                Assert.Matches("^[0-9a-fA-F]{32}[A-Za-z0-9+/]+=*$", text);
                AppSettings current = AppSettings.Instance;
                // Loading replaces AppSettings.Instance, so the live instance is kept and restored
                // after the check on slot 50.
                Assert.True(new SettingsManager().LoadSettings(path));
                Assert.Equal("saved.txt", AppSettings.Instance.LauncherLabelSettingsArray[50].Title);
                AppSettings.Instance = current;
                Ui.Button(50).Register(new LauncherLabel.LauncherLabelSettings(), false);
            });
        }

        [Fact]
        public void NeCopy_hotkey_hides_the_launcher_at_once_and_shows_then_hides_NeCopy()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Form;
                form.ShowMainForm();
                Assert.True(Ui.PumpUntil(() => form.Opacity == 1));
                HotKey(GenericFields.NeCopyFormHotKeyId);
                // Checked without pumping: the launcher drops to opacity 0 at once, not by fading.
                Assert.Equal(0, form.Opacity);
                Assert.True(form.GetNeCopyForm().IsVisible);
                Assert.True(form.GetNeCopyForm().Visible);
                // NeCopy also takes the foreground window.
                Assert.Equal(form.GetNeCopyForm().Handle, NativeMethods.GetForegroundWindow());

                HotKey(GenericFields.NeCopyFormHotKeyId);
                Assert.False(form.GetNeCopyForm().Visible);

                // the launcher, shown again, takes its keys: a real Ctrl press toggles the page labels
                HotKey(GenericFields.LanraFenFormHotKeyId);
                Assert.True(Ui.PumpUntil(() => form.Opacity == 1));
                bool shown = Ui.Field<PageLabel>(form, "pageLabelFirst").Visible;
                // Opens the default X display, looks up the Ctrl keycode for this keyboard and
                // sends a press and then a release.
                IntPtr display = XOpenDisplay(IntPtr.Zero);
                byte control = XKeysymToKeycode(display, (IntPtr)0xffe3); // XK_Control_L
                XTestFakeKeyEvent(display, control, true, IntPtr.Zero);
                XTestFakeKeyEvent(display, control, false, IntPtr.Zero);
                XCloseDisplay(display);
                // Waits for pageLabelFirst's visibility to flip, the same Ctrl toggle PageTests
                // drives through DoKeyDown.
                Assert.True(Ui.PumpUntil(() => Ui.Field<PageLabel>(form, "pageLabelFirst").Visible != shown));
            });
        }

        /// <summary>
        /// Native X11 and XTest entry points, used only by the test above to send a real key event.
        /// </summary>
        [DllImport("libX11.so.6")]
        private static extern IntPtr XOpenDisplay(IntPtr name);

        [DllImport("libX11.so.6")]
        private static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);

        [DllImport("libX11.so.6")]
        private static extern int XCloseDisplay(IntPtr display);

        /// <summary>
        /// The keycode is passed as unsigned and the delay as zero, so the event is sent without
        /// waiting.
        /// </summary>
        [DllImport("libXtst.so.6")]
        private static extern int XTestFakeKeyEvent(IntPtr display, uint keycode, bool isPress, IntPtr delay);
    }
}
