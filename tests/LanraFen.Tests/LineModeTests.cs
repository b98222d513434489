/*
 * Drives line mode by calling the centre panel's protected mouse handlers directly with points
 * converted from screen coordinates. This lets a drag be traced over page labels, over buttons or
 * past the form's edge without real input. Each test shows the launcher and waits for full opacity
 * before the press. At the end it clears any button it registered, because the same Ui.Form serves
 * every test.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace LanraFen.Tests
{
    // Line mode, a drag from the centre panel.
    public class LineModeTests
    {
        private static CustomPanel Panel
        {
            get { return Ui.Field<CustomPanel>(Ui.Form, "panel1"); }
        }

        /// <summary>
        /// Converts the screen point to panel client coordinates and sends a left-button event to
        /// the named handler; a move carries a click count of 0, a press or a release 1.
        /// </summary>
        private static void Mouse(string method, Point screen)
        {
            Point p = Panel.PointToClient(screen);
            Ui.Call(Panel, method, new MouseEventArgs(MouseButtons.Left, method == "OnMouseMove" ? 0 : 1, p.X, p.Y, 0));
        }

        private static Point Centre(Control control)
        {
            return control.PointToScreen(new Point(control.Width / 2, control.Height / 2));
        }

        [Fact]
        public void A_short_drag_selects_the_hovered_page_focuses_the_hovered_button_and_the_release_launches_it()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Form;
                Ui.Reset();
                form.ShowMainForm();
                Assert.True(Ui.PumpUntil(() => form.Opacity == 1));
                // Page 3, slot 6: with twelve buttons to a page this is button 42, the same one
                // hovered and launched below.
                Ui.Button(3 * 12 + 6).Register(new LauncherLabel.LauncherLabelSettings("dragged", LauncherLabel.RegTypeStruct.Text), false);
                Point start = Centre(Panel);

                Mouse("OnMouseDown", start);
                // The press alone starts the move and brings the canvas form to the front.
                Assert.True(form.IsMoving);
                Assert.Equal(form.GetCanvasForm().Handle, NativeMethods.GetForegroundWindow());
                Mouse("OnMouseMove", Centre(Ui.Field<PageLabel[]>(form, "PageLabelArray")[3]));
                Assert.Equal(3, form.SelectedPageIndex);
                // A drag that stays inside the form does not bring up NeCopy.
                Assert.False(form.GetNeCopyForm().IsVisible);
                Point over = Centre(Ui.Button(3 * 12 + 6));
                Mouse("OnMouseMove", over);
                Assert.Equal(Color.FromArgb(176, 176, 176), Ui.Button(3 * 12 + 6).BackColor);

                // The clipboard is preset so that the text found after the release can only come
                // from launching the Text registration.
                Clipboard.SetDataObject("before");
                Mouse("OnMouseUp", over);
                Assert.False(form.IsMoving);
                Assert.Equal("dragged", Clipboard.GetText());
                Ui.Button(3 * 12 + 6).Register(new LauncherLabel.LauncherLabelSettings(), false);
            });
        }

        [Fact]
        public void A_drag_longer_than_the_form_shows_NeCopy_by_the_cursor_and_the_release_activates_it()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Form;
                Ui.Reset();
                form.Location = new Point(0, 0);
                form.ShowMainForm();
                Assert.True(Ui.PumpUntil(() => form.Opacity == 1));
                Point start = Centre(Panel);
                // The end lies half the form's width plus 10 pixels beyond the centre on both
                // axes; a form 800 wide gives an offset of 410 right and 410 down.
                Point end = new Point(start.X + form.Width / 2 + 10, start.Y + form.Width / 2 + 10);

                Mouse("OnMouseDown", start);
                Mouse("OnMouseMove", end);
                NeCopyForm neCopy = form.GetNeCopyForm();
                Assert.True(neCopy.IsVisible);
                Assert.True(neCopy.Visible);
                // NeCopy appears offset from the cursor by the DPI-scaled amounts 90 and 140.
                Assert.Equal(new Point(end.X - form.GetDpiSupportedX(90), end.Y - form.GetDpiSupportedY(140)), neCopy.Location);

                // Another window is brought to the front first, so the foreground check below can
                // only pass once NeCopy has been activated.
                NativeMethods.SetForegroundWindow(form.GetCanvasForm().Handle);
                Mouse("OnMouseUp", end);
                // the launcher fades out first, then NeCopy is activated
                Assert.True(Ui.PumpUntil(() => NativeMethods.GetForegroundWindow() == neCopy.Handle));
                Assert.Equal(0, form.Opacity);
                // Hides NeCopy again so the following tests start with it closed.
                neCopy.HideNeCopyForm(true);
            });
        }
    }
}
