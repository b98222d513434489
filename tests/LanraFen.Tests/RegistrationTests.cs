/*
 * Covers the ways a launcher button gets a registration: a shell file drop onto a button or onto a
 * page label, a drag from one button to another, and settings built directly. It also covers how a
 * title is taken from a path. Drops are fed to the protected OnDragDrop with a file-drop data
 * object. Any dialog raised is answered by the lambda passed to Ui.Answer, and its Seen value
 * shows whether a dialog appeared. Each change is checked both on the button and in
 * AppSettings.Instance, and every test empties the buttons it used because they persist across
 * tests.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace LanraFen.Tests
{
    // Registering a button by a drop from outside, onto a page label, or from another button.
    public class RegistrationTests
    {
        /// <summary>
        /// An unregistered settings value: registering it clears a button, after which its Path
        /// reads as null.
        /// </summary>
        private static readonly LauncherLabel.LauncherLabelSettings Empty = new LauncherLabel.LauncherLabelSettings();

        private static void Drop(Control target, params string[] paths)
        {
            Ui.Call(target, "OnDragDrop", Ui.FileDrop(paths));
        }

        [Fact]
        public void A_file_dropped_from_outside_registers_an_empty_button_with_its_name_and_shell_icon()
        {
            Ui.Run(() =>
            {
                string path = Ui.TempFile("report.txt");
                LauncherLabel label = Ui.Button(20);
                label.Register(Empty, false);
                // A drop of two files is ignored, so the button stays empty.
                Drop(label, path, Ui.TempFile("second.txt"));
                Assert.Null(label.Settings.Path);

                // A single file registers as a Path entry titled by its file name, gets an icon
                // and is written to the settings array at the button's index.
                Drop(label, path);
                Assert.Equal(path, label.Settings.Path);
                Assert.Equal(LauncherLabel.RegTypeStruct.Path, label.Settings.RegType);
                Assert.Equal("report.txt", label.Text);
                Assert.NotNull(label.Image);
                Assert.Equal(path, AppSettings.Instance.LauncherLabelSettingsArray[20].Path);
            });
        }

        [Fact]
        public void A_drop_onto_a_registered_button_asks_before_overwriting()
        {
            Ui.Run(() =>
            {
                LauncherLabel label = Ui.Button(21);
                label.Register(new LauncherLabel.LauncherLabelSettings(Ui.TempFile("kept.txt"), LauncherLabel.RegTypeStruct.Path), false);
                // The No answer keeps the old registration; the same drop answered Yes below
                // replaces it.
                using (Ui.Answered answer = Ui.Answer(f => f.DialogResult = DialogResult.No))
                {
                    Drop(label, Ui.TempFile("other.txt"));
                    Assert.NotNull(answer.Seen);
                }
                Assert.Equal("kept.txt", label.Text);
                using (Ui.Answer(f => f.DialogResult = DialogResult.Yes))
                {
                    Drop(label, Ui.TempFile("other.txt"));
                }
                Assert.Equal("other.txt", label.Text);
                label.Register(Empty, false);
            });
        }

        [Fact]
        public void A_drop_onto_a_page_label_takes_the_first_free_slot_or_tells_that_the_page_is_full()
        {
            Ui.Run(() =>
            {
                // Page 9 owns buttons 108 to 119; all are emptied, then 108 is filled so that 109
                // is the first free slot.
                PageLabel page = Ui.Field<PageLabel[]>(Ui.Form, "PageLabelArray")[9];
                for (int i = 108; i < 120; i++) Ui.Button(i).Register(Empty, false);
                Ui.Button(108).Register(new LauncherLabel.LauncherLabelSettings(Ui.TempFile("first.txt"), LauncherLabel.RegTypeStruct.Path), false);
                string path = Ui.TempFile("page.txt");
                Drop(page, path);
                Assert.Equal(path, Ui.Button(109).Settings.Path);

                // With 108 and 109 taken, filling 110 to 119 leaves no free slot, so the next drop
                // only raises a notice, answered OK, and changes no button.
                for (int i = 110; i < 120; i++) Ui.Button(i).Register(new LauncherLabel.LauncherLabelSettings(path, LauncherLabel.RegTypeStruct.Path), false);
                using (Ui.Answered answer = Ui.Answer(f => f.DialogResult = DialogResult.OK))
                {
                    Drop(page, Ui.TempFile("full.txt"));
                    Assert.NotNull(answer.Seen);
                }
                // Every slot holds a path at this point, so EndsWith never meets null.
                Assert.DoesNotContain(Enumerable.Range(108, 12), i => Ui.Button(i).Settings.Path.EndsWith("full.txt"));
                for (int i = 108; i < 120; i++) Ui.Button(i).Register(Empty, false);
            });
        }

        [Fact]
        public void A_button_dropped_onto_another_moves_its_registration()
        {
            Ui.Run(() =>
            {
                LauncherLabel source = Ui.Button(22);
                LauncherLabel target = Ui.Button(23);
                source.Register(new LauncherLabel.LauncherLabelSettings(Ui.TempFile("moved.txt"), LauncherLabel.RegTypeStruct.Path), false);
                target.Register(Empty, false);
                // the drop arrives while the source's DoDragDrop is under way
                Ui.SetStatic(typeof(LauncherLabel), "dragDropLauncherLabel", source);
                // Setting the static drag source makes the target take the drop as coming from
                // source, so the registration leaves source; the finally clears it so that later
                // drops are not taken as coming from a button.
                try
                {
                    target.DoDragDrop(source, Ui.FileDrop(source.Settings.Path));
                }
                finally
                {
                    Ui.SetStatic(typeof(LauncherLabel), "dragDropLauncherLabel", null);
                }
                Assert.Equal("moved.txt", target.Text);
                Assert.Null(source.Settings.Path);
                target.Register(Empty, false);
            });
        }

        [Fact]
        public void After_a_drag_from_an_empty_button_a_drop_from_outside_still_registers()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Form;
                Ui.Reset();
                LauncherLabel empty = Ui.Button(2);
                LauncherLabel target = Ui.Button(3);
                empty.Register(Empty, false);
                target.Register(Empty, false);

                // a left-button drag on the empty button (the button is held for real)
                Cursor.Position = new Point(Screen.PrimaryScreen.Bounds.Width - 2, Screen.PrimaryScreen.Bounds.Height - 2);
                // SendInput holds the left button down for real at the screen's bottom-right
                // corner, where the cursor was just put, so Control.MouseButtons reports it while
                // the button's handlers run.
                Press(NativeMethods.MOUSEEVENTTF_LEFTDOWN);
                Assert.True(Ui.PumpUntil(() => (Control.MouseButtons & MouseButtons.Left) != 0));
                // Marked idle before the press and the 35-pixel move (5,5 to 40,40) that drag from
                // the empty button.
                form.IsApplicationIdle = true;
                Ui.Call(empty, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Ui.Call(empty, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 40, 40, 0));
                Press(NativeMethods.MOUSEEVENTTF_LEFTUP);
                Assert.True(Ui.PumpUntil(() => (Control.MouseButtons & MouseButtons.Left) == 0));

                string path = Ui.TempFile("after.txt");
                // An outside drop onto another button must still register, whatever state the drag
                // from the empty button left behind.
                Drop(target, path);
                Assert.Equal(path, target.Settings.Path);
                target.Register(Empty, false);
            });
        }

        private static void Press(uint flags)
        {
            // Sends one mouse INPUT with only the given flags: there is no move flag and dx and dy
            // stay zero, so the press or release happens wherever the cursor is.
            NativeMethods.INPUT[] input = new NativeMethods.INPUT[1];
            input[0].type = NativeMethods.INPUT_MOUSE;
            input[0].u.mi.dwFlags = flags;
            NativeMethods.SendInput(1, input, Marshal.SizeOf(typeof(NativeMethods.INPUT)));
        }

        [Fact]
        public void A_folder_registers_with_the_menu_option_only_when_the_config_asks_for_it()
        {
            // The directory holding a file from Ui.TempFile serves as an existing folder.
            string folder = Path.GetDirectoryName(Ui.TempFile("in-folder.txt"));
            string file = Ui.TempFile("file.txt");
            // IsMenu is true only for a folder path with the third argument true; a file passed
            // with true stays false.
            Assert.True(new LauncherLabel.LauncherLabelSettings(folder, LauncherLabel.RegTypeStruct.Path, true).IsMenu);
            Assert.False(new LauncherLabel.LauncherLabelSettings(folder, LauncherLabel.RegTypeStruct.Path, false).IsMenu);
            Assert.False(new LauncherLabel.LauncherLabelSettings(file, LauncherLabel.RegTypeStruct.Path, true).IsMenu);
        }

        /// <summary>
        /// A Path title is the file name, cut to its first 11 characters plus "..." when longer
        /// ("a-very-long-file-name.txt" gives "a-very-long..."). With regType 1 the scheme and
        /// "://" are dropped, even in upper case. A null path gives a null title.
        /// </summary>
        [Theory]
        [InlineData("/home/user/report.txt", 0, "report.txt")]
        [InlineData("FTP://host/file", 1, "host/file")]
        [InlineData("/a/a-very-long-file-name.txt", 0, "a-very-long...")]
        [InlineData(null, 0, null)]
        public void The_title_comes_from_the_file_name_or_the_url_without_its_scheme(string path, int regType, string title)
        {
            Assert.Equal(title, new LauncherLabel.LauncherLabelSettings(path, regType).Title);
        }
    }
}
