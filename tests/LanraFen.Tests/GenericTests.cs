/*
 * Unit checks of the shared helpers: wrap-around counters, text cutting, the bitmap Base64 round
 * trip, form lookup, point comparison and distance, unique timestamps, and char-code conversion.
 * Only the FindOne check needs the UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace LanraFen.Tests
{
    // The small rules the jobs rest on.
    public class GenericTests
    {
        [Fact]
        public void Repeat_increment_and_decrement_wrap_round()
        {
            // The range runs from 0 to the limit inclusive: 5 wraps to 0, and 0 wraps back to 5.
            Assert.Equal(5, 4.RepeatIncrement(5));
            Assert.Equal(0, 5.RepeatIncrement(5));
            Assert.Equal(4, 5.RepeatDecrement(5));
            Assert.Equal(5, 0.RepeatDecrement(5));
        }

        [Fact]
        public void Left_cuts_long_text_with_an_ellipsis()
        {
            // A cut keeps the limit minus one characters plus "...", so 4 gives "abc...". Text no
            // longer than the limit, or a limit of 0, is left whole, and null stays null.
            Assert.Equal("abc...", "abcdef".Left(4));
            Assert.Equal("abcd", "abcd".Left(4));
            Assert.Equal("abcdef", "abcdef".Left(0));
            Assert.Null(((string)null).Left(4));
        }

        [Fact]
        public void A_bitmap_goes_through_Base64_and_back()
        {
            Bitmap bitmap = new Bitmap(32, 32);
            bitmap.SetPixel(3, 4, Color.Red);
            Bitmap back = bitmap.Base64Encode().Base64Decode();
            Assert.Equal(new Size(32, 32), back.Size);
            // The size and a single set pixel survive the round trip.
            Assert.Equal(Color.Red.ToArgb(), back.GetPixel(3, 4).ToArgb());
        }

        [Fact]
        public void FindOne_finds_a_visible_form_by_part_of_its_name_in_any_case()
        {
            Ui.Run(() =>
            {
                using (Form hidden = new Form { Name = "HiddenDialog" })
                using (Form shown = new Form { Name = "ShownDialog" })
                {
                    hidden.Show();
                    hidden.Hide();
                    // The hidden form matches by name but is skipped.
                    Assert.Null(Application.OpenForms.FindOne("dialog"));
                    shown.Show();
                    // The match is on part of the name and ignores case.
                    Assert.Same(shown, Application.OpenForms.FindOne("DIALOG"));
                }
            });
        }

        [Fact]
        public void Points_compare_per_axis_and_the_distance_is_the_sum_of_both()
        {
            // Each axis may differ by up to the tolerance, inclusive, and a difference of 6 on
            // either axis fails.
            Assert.True(GenericMethods.IsEqualityPoint(new Point(0, 0), new Point(5, -5), 5));
            Assert.False(GenericMethods.IsEqualityPoint(new Point(0, 0), new Point(6, 0), 5));
            Assert.False(GenericMethods.IsEqualityPoint(new Point(0, 0), new Point(0, 6), 5));
            // The distance adds the absolute differences on each axis: 3 + 4 = 7.
            Assert.Equal(7, GenericMethods.GetDistance(new Point(0, 0), new Point(3, -4)));
        }

        [Fact]
        public void Unique_times_never_repeat()
        {
            DateTime first = GenericMethods.GetUniqueDateTime();
            // Two calls in a row give strictly increasing values.
            Assert.True(GenericMethods.GetUniqueDateTime() > first);
        }

        [Fact]
        public void Char_codes_make_text_and_none_make_null()
        {
            Assert.Equal("Aあ", new CharCodeConverter().ToText(65, 0x3042));
            // No codes, or a null array, give null rather than an empty string.
            Assert.Null(new CharCodeConverter().ToText());
            Assert.Null(new CharCodeConverter().ToText(null));
        }
    }
}
