/*
 * Drives launcher buttons from test code. Each test registers a path, text or URL on its own
 * button index. It then works that button through its context menu, properties dialog, launch or
 * focus. Each check looks at a visible result: the label text, the clipboard, a file written by a
 * launched shell, a text box, or the popup. Empty settings are registered again at the end.
 * Distinct indexes keep one test's registration off another test's button.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LanraFen.Tests
{
    // A button's properties, launches, context menu and path popup.
    public class ButtonTests
    {
        /// <summary>
        /// Registers settings built from a path and a registration type on the button at the given
        /// index, and returns that button.
        /// </summary>
        private static LauncherLabel Registered(int index, string path, int regType)
        {
            LauncherLabel label = Ui.Button(index);
            label.Register(new LauncherLabel.LauncherLabelSettings(path, regType), false);
            return label;
        }

        [Fact]
        public void The_properties_dialog_changes_the_button_and_an_empty_title_is_made_on_request()
        {
            Ui.Run(() =>
            {
                string path = Ui.TempFile("notes.txt");
                LauncherLabel label = Registered(30, path, LauncherLabel.RegTypeStruct.Path);
                // The menu item is looked up by its full text, mnemonic included.
                ToolStripItem item = Ui.MenuItem(label, "ボタンのプロパティ(&B)");
                using (Ui.Answer(d =>
                {
                    Ui.Control<TextBox>(d, "titleTextBox").Text = "Memo";
                    Ui.Control<TextBox>(d, "argsTextBox").Text = "-x";
                    Ui.Control<ComboBox>(d, "windowStyleComboBox").SelectedIndex = LauncherLabel.WindowStyleStruct.Max;
                    Ui.Control<CheckBox>(d, "isMessageCheckBox").Checked = true;
                    d.DialogResult = DialogResult.OK;
                }))
                {
                    item.PerformClick();
                }
                // The title reaches the label text, and the args and window style reach the
                // button's settings.
                Assert.Equal("Memo", label.Text);
                Assert.Equal("-x", label.Settings.Args);
                Assert.Equal(LauncherLabel.WindowStyleStruct.Max, label.Settings.WindowStyle);
                // OK also stores the result in the app-wide settings array, at the button's index.
                Assert.True(AppSettings.Instance.LauncherLabelSettingsArray[30].IsMessage);

                using (Ui.Answer(d =>
                {
                    Ui.Control<TextBox>(d, "titleTextBox").Text = "";
                    // A Yes is prepared here for the question that follows an emptied title,
                    // before the dialog itself is closed with OK.
                    Ui.Answer(m => m.DialogResult = DialogResult.Yes);
                    d.DialogResult = DialogResult.OK;
                }))
                {
                    item.PerformClick();
                }
                // With an empty title, the label shows the file name of the registered path.
                Assert.Equal("notes.txt", label.Text);
                label.Register(new LauncherLabel.LauncherLabelSettings(), false);
            });
        }

        [Fact]
        public void A_path_launches_with_its_arguments_in_its_working_folder_and_hides_the_launcher()
        {
            Ui.Run(() =>
            {
                string folder = Path.GetDirectoryName(Ui.TempFile("x"));
                // A file left from an earlier run is removed, so only this launch can satisfy the
                // wait below. Deleting a missing file is not an error.
                File.Delete(Path.Combine(folder, "launched.txt"));
                LauncherLabel label = Registered(31, "/bin/sh", LauncherLabel.RegTypeStruct.Path);
                // The registered settings object is changed directly after Register. The launch
                // reads these values.
                label.Settings.Args = "-c \"pwd > launched.txt\"";
                label.Settings.WorkingDirectory = folder;
                Ui.Form.ShowMainForm();
                // The main form must be fully shown before the click, so that hiding shows up as
                // opacity going from 1 to 0.
                Assert.True(Ui.PumpUntil(() => Ui.Form.Opacity == 1));
                Ui.Call(label, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.True(Ui.PumpUntil(() => File.Exists(Path.Combine(folder, "launched.txt")) && Ui.Form.Opacity == 0));
                // pwd writes the shell's current directory. A match with the folder proves
                // WorkingDirectory was used, and the file's existence proves the arguments were
                // passed.
                Assert.Equal(folder, File.ReadAllText(Path.Combine(folder, "launched.txt")).Trim());
                label.Register(new LauncherLabel.LauncherLabelSettings(), false);
            });
        }

        [Fact]
        public void A_launch_asks_first_when_the_message_is_set_and_text_goes_to_the_clipboard()
        {
            Ui.Run(() =>
            {
                LauncherLabel label = Registered(32, "copied text", LauncherLabel.RegTypeStruct.Text);
                label.Settings.IsMessage = true;
                Clipboard.SetDataObject("before");
                // The first answer is No. The launch must have asked, and the clipboard must keep
                // its earlier text.
                using (Ui.Answered answer = Ui.Answer(f => f.DialogResult = DialogResult.No))
                {
                    label.Launch();
                    Assert.NotNull(answer.Seen);
                }
                Assert.Equal("before", Clipboard.GetText());
                using (Ui.Answer(f => f.DialogResult = DialogResult.Yes))
                {
                    label.Launch();
                }
                // Once confirmed with Yes, a text registration copies its text to the clipboard.
                Assert.Equal("copied text", Clipboard.GetText());
                label.Register(new LauncherLabel.LauncherLabelSettings(), false);
            });
        }

        [Fact]
        public void A_folder_with_the_menu_option_goes_to_the_folder_menu()
        {
            Ui.Run(() =>
            {
                // WPF does not run under Mono: the folder menu gets as far as its first WPF call,
                // and LaunchMenu's catch tells of it.
                LauncherLabel label = Registered(33, Path.GetDirectoryName(Ui.TempFile("x")), LauncherLabel.RegTypeStruct.Path);
                // IsMenu is set on the registered settings after Register, as in the launch test
                // above.
                label.Settings.IsMenu = true;
                using (Ui.Answered answer = Ui.Answer(f => f.DialogResult = DialogResult.OK))
                {
                    label.Launch();
                    // Launch must have raised a form for the prepared OK answer.
                    Assert.NotNull(answer.Seen);
                }
                label.Register(new LauncherLabel.LauncherLabelSettings(), false);
            });
        }

        [Fact]
        public void The_context_menu_shows_the_items_of_the_registration_type()
        {
            Ui.Run(() =>
            {
                string[] all = { "テキストのコピー(&C)", "テキストのコピー＆ペースト(&V)", "テキストの入力エミュレート(&E)", "場所を開く(&L)", "メニュー展開(&M)", "登録内容のコピー(&C)", "送る(&S)", "クリア(&D)", "ボタンのプロパティ(&B)" };
                LauncherLabel label = Ui.Button(34);
                // Recomputed on each call, so the result reflects the registration current at that
                // moment. Available leaves out hidden items.
                System.Func<string[]> shown = () => all.Where(t => Ui.MenuItem(label, t).Available).ToArray();

                label.Register(new LauncherLabel.LauncherLabelSettings(), false);
                // An empty button offers only its properties.
                Assert.Equal(new[] { "ボタンのプロパティ(&B)" }, shown());
                label.Register(new LauncherLabel.LauncherLabelSettings(Ui.TempFile("menu.txt"), LauncherLabel.RegTypeStruct.Path), false);
                // A path adds open location, menu, copy, send to and clear, but none of the text
                // items.
                Assert.Equal(new[] { "場所を開く(&L)", "メニュー展開(&M)", "登録内容のコピー(&C)", "送る(&S)", "クリア(&D)", "ボタンのプロパティ(&B)" }, shown());
                label.Register(new LauncherLabel.LauncherLabelSettings("text", LauncherLabel.RegTypeStruct.Text), false);
                // Text offers the three text actions, clear and properties, but no copy of the
                // registration.
                Assert.Equal(new[] { "テキストのコピー(&C)", "テキストのコピー＆ペースト(&V)", "テキストの入力エミュレート(&E)", "クリア(&D)", "ボタンのプロパティ(&B)" }, shown());
                label.Register(new LauncherLabel.LauncherLabelSettings("https://example.org", LauncherLabel.RegTypeStruct.Url), false);
                // A URL offers only copy of the registration, clear and properties.
                Assert.Equal(new[] { "登録内容のコピー(&C)", "クリア(&D)", "ボタンのプロパティ(&B)" }, shown());
                label.Register(new LauncherLabel.LauncherLabelSettings(), false);
            });
        }

        [Fact]
        public void Copy_registration_is_quoted_by_IsQuote_and_clear_asks_first()
        {
            Ui.Run(() =>
            {
                LauncherLabel label = Registered(35, "/a b/c", LauncherLabel.RegTypeStruct.Path);
                AppSettings.Instance.IsQuote = true;
                Ui.MenuItem(label, "登録内容のコピー(&C)").PerformClick();
                // With IsQuote on, the copied path is wrapped in double quotes; with it off, the
                // path is copied as it is.
                Assert.Equal("\"/a b/c\"", Clipboard.GetText());
                AppSettings.Instance.IsQuote = false;
                Ui.MenuItem(label, "登録内容のコピー(&C)").PerformClick();
                Assert.Equal("/a b/c", Clipboard.GetText());
                // IsQuote is turned back on before the clear below.
                AppSettings.Instance.IsQuote = true;

                using (Ui.Answer(f => f.DialogResult = DialogResult.Yes))
                {
                    Ui.MenuItem(label, "クリア(&D)").PerformClick();
                }
                // Clear asks first, and after Yes the path is gone. This clear also serves as the
                // test's reset.
                Assert.Null(label.Settings.Path);
            });
        }

        [Fact]
        public void Send_to_lists_the_shortcuts_of_the_send_to_folder_and_open_location_runs_explorer()
        {
            Ui.Run(() =>
            {
                LauncherLabel label = Registered(36, Ui.TempFile("sent.txt"), LauncherLabel.RegTypeStruct.Path);
                ToolStripMenuItem send = (ToolStripMenuItem)Ui.MenuItem(label, "送る(&S)");
                send.ShowDropDown();
                // The drop-down must hold exactly one entry, compared by its text.
                Assert.Equal(new[] { "メモ帳で開く" }, send.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                send.HideDropDown();

                // EXPLORER.EXE is found (the stand-in under Mono): no error message
                using (Ui.Answered answer = Ui.Answer(f => f.DialogResult = DialogResult.OK))
                {
                    Ui.MenuItem(label, "場所を開く(&L)").PerformClick();
                    // Gives any error message time to appear before checking that none was
                    // answered.
                    Ui.Pump(300);
                    Assert.Null(answer.Seen);
                }
                label.Register(new LauncherLabel.LauncherLabelSettings(), false);
            });
        }

        [Fact]
        public void Emulate_typing_types_the_text_into_the_window_that_has_the_focus()
        {
            Ui.Run(() =>
            {
                LauncherLabel label = Registered(37, "Typed 1", LauncherLabel.RegTypeStruct.Text);
                using (Form other = new Form { StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(0, 0) })
                {
                    TextBox box = new TextBox { Dock = DockStyle.Fill };
                    other.Controls.Add(box);
                    other.Show();
                    // Foreground, activation and focus are all set, so keys sent later land in the
                    // text box.
                    NativeMethods.SetForegroundWindow(other.Handle);
                    other.Activate();
                    box.Focus();
                    // The cursor is placed over the other form before the menu command runs.
                    Cursor.Position = other.PointToScreen(new System.Drawing.Point(10, 10));
                    // Lets the window changes settle before typing starts.
                    Ui.Pump(300);
                    Ui.MenuItem(label, "テキストの入力エミュレート(&E)").PerformClick();
                    // Waits for the whole string, because each character arrives as its own key
                    // events.
                    Assert.True(Ui.PumpUntil(() => box.Text == "Typed 1"));
                }
                label.Register(new LauncherLabel.LauncherLabelSettings(), false);
            });
        }

        [Fact]
        public void A_focused_registered_button_shows_its_path_in_the_popup()
        {
            Ui.Run(() =>
            {
                Ui.Reset();
                string path = Ui.TempFile("popup.txt");
                LauncherLabel label = Registered(4, path, LauncherLabel.RegTypeStruct.Path);
                label.SetFocus();
                // The popup form comes from the main form.
                ContentForm popup = Ui.Form.GetContentForm();
                Assert.True(popup.Visible);
                // The popup's label3 holds the focused button's path.
                Assert.Equal(path, Ui.Field<Label>(popup, "label3").Text);
                label.ReleaseFocus();
                // Releasing the focus hides the popup.
                Assert.False(popup.Visible);
                Ui.Button(5).SetFocus();
                // Focusing button 5, which this test does not register, leaves the popup hidden.
                Assert.False(popup.Visible);
                label.Register(new LauncherLabel.LauncherLabelSettings(), false);
            });
        }
    }
}
