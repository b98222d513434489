/*
 * Checks page selection and button focus on the launcher's ring of twelve pages of twelve buttons.
 * The tests call the form's key and wheel entry points and the page labels' protected handlers
 * directly. Page i owns buttons i × 12 to i × 12 + 11, so page 5 holds 60–71 and page 10 holds
 * 120–131. A focused button shows only through its grey back colour, and a Text registration shows
 * a launch through the clipboard text it leaves behind. Each test starts from Ui.Reset and clears
 * the buttons it registers, because the form is shared.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LanraFen.Tests
{
    // Pages, and the keys that move round the ring.
    public class PageTests
    {
        /// <summary>
        /// Reads the form's private page label array by field name; index 0 is the first page.
        /// </summary>
        private static PageLabel Page(int index)
        {
            return Ui.Field<PageLabel[]>(Ui.Form, "PageLabelArray")[index];
        }

        private static bool Focused(int index)
        {
            // Focus shows only as this grey back colour, which LineModeTests also checks on the
            // hovered button.
            return Ui.Button(index).BackColor == Color.FromArgb(176, 176, 176);
        }

        [Fact]
        public void Wheel_and_up_down_keys_select_pages_and_stop_at_the_ends()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Form;
                Ui.Reset();
                // Wheel down (delta −120) moves from page 0 to 1 and wheel up returns; the Down
                // key instead lowers the index, as the step from 11 to 10 below shows.
                form.DoMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                Assert.Equal(1, form.SelectedPageIndex);
                form.DoMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
                Assert.Equal(0, form.SelectedPageIndex);
                form.DoKeyDown(new KeyEventArgs(Keys.Down));
                Assert.Equal(0, form.SelectedPageIndex);
                // Up from the last page and Down from the first both leave the index unchanged, so
                // neither key wraps.
                form.SelectPage(11);
                form.DoKeyDown(new KeyEventArgs(Keys.Up));
                Assert.Equal(11, form.SelectedPageIndex);
                form.DoKeyDown(new KeyEventArgs(Keys.Down));
                Assert.Equal(10, form.SelectedPageIndex);
                // Page 10 shows buttons 120 to 131 and no others, identified by their integer Tag.
                Assert.Equal(Enumerable.Range(120, 12), form.LauncherLabelArray.Where(l => l.Visible).Select(l => (int)l.Tag));
            });
        }

        [Fact]
        public void Hover_or_left_click_selects_a_page_and_ctrl_toggles_the_page_labels()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Form;
                Ui.Reset();
                Ui.Call(Page(3), "OnMouseEnter", System.EventArgs.Empty);
                Assert.Equal(3, form.SelectedPageIndex);
                // A left click also paints the clicked label white.
                Ui.Call(Page(5), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Equal(5, form.SelectedPageIndex);
                Assert.Equal(Color.White, Page(5).BackColor);

                // The first Ctrl press hides the page labels and every button; the second brings
                // back the labels and the twelve buttons of the selected page.
                form.DoKeyDown(new KeyEventArgs(Keys.ControlKey));
                Assert.False(Page(0).Visible);
                Assert.DoesNotContain(form.LauncherLabelArray, l => l.Visible);
                form.DoKeyDown(new KeyEventArgs(Keys.ControlKey));
                Assert.True(Page(0).Visible);
                Assert.Equal(12, form.LauncherLabelArray.Count(l => l.Visible));
            });
        }

        [Fact]
        public void Right_click_edits_the_page_name_and_colour_and_saves_them()
        {
            Ui.Run(() =>
            {
                Ui.Reset();
                // The lambda fills the edit dialog as a user would and closes it with OK; the
                // right click below opens that dialog, and the name and colour land both on the
                // label and in AppSettings slot 7.
                using (Ui.Answer(d =>
                {
                    Ui.Control<TextBox>(d, "textBox1").Text = "Work";
                    Ui.Control<Label>(d, "label3").BackColor = Color.Red;
                    d.DialogResult = DialogResult.OK;
                }))
                {
                    Ui.Call(Page(7), "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                }
                Assert.Equal("Work", Page(7).PageText);
                Assert.Equal("Work", AppSettings.Instance.PageNames[7]);
                Assert.Equal(Color.Red.ToArgb(), AppSettings.Instance.PageColors[7]);

                // Cancel discards the typed name, so the label keeps the earlier one.
                using (Ui.Answer(d =>
                {
                    Ui.Control<TextBox>(d, "textBox1").Text = "Other";
                    d.DialogResult = DialogResult.Cancel;
                }))
                {
                    Ui.Call(Page(7), "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                }
                Assert.Equal("Work", Page(7).PageText);
            });
        }

        [Fact]
        public void Left_and_right_move_the_focus_round_the_page_and_enter_and_alt_use_it()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Form;
                Ui.Reset();
                form.SelectPage(5);
                Ui.Button(61).Register(new LauncherLabel.LauncherLabelSettings("by keyboard", LauncherLabel.RegTypeStruct.Text), false);
                // With no button focused, Right starts at the page's first button (60) and Left
                // from there wraps to the last (71); a further Right wraps back to 60 and the next
                // steps to 61, leaving 60 unfocused.
                form.DoKeyDown(new KeyEventArgs(Keys.Right));
                Assert.True(Focused(60));
                form.DoKeyDown(new KeyEventArgs(Keys.Left));
                Assert.True(Focused(71));
                form.DoKeyDown(new KeyEventArgs(Keys.Right));
                Assert.True(Focused(60));
                form.DoKeyDown(new KeyEventArgs(Keys.Right));
                Assert.True(Focused(61));
                Assert.False(Focused(60));

                Clipboard.SetDataObject("before");
                // Enter launches the focused button 61, whose Text registration leaves its text on
                // the clipboard.
                form.DoKeyDown(new KeyEventArgs(Keys.Enter));
                Assert.Equal("by keyboard", Clipboard.GetText());

                // After page 5 is selected again with true, Right focuses 60 once more, and Alt
                // (Keys.Menu) then opens that button's context menu.
                form.SelectPage(5, true);
                form.DoKeyDown(new KeyEventArgs(Keys.Right));
                form.DoKeyDown(new KeyEventArgs(Keys.Menu));
                ContextMenuStrip menu = Ui.Field<ContextMenuStrip>(Ui.Button(60), "contextMenuStrip1");
                Assert.True(menu.Visible);
                menu.Close();
                Ui.Button(61).Register(new LauncherLabel.LauncherLabelSettings(), false);
            });
        }
    }
}
