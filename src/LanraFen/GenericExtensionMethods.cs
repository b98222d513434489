/*
 * Extension helpers for wrapping index steps, shortening text with an ellipsis, round-tripping a
 * Bitmap through a Base64 string, and finding an open form by part of its name.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace LanraFen
{
    internal static class GenericExtensionMethods
    {
        /// <summary>
        /// Steps to the next index and wraps past maxIndex back to zero; with maxIndex 11, 11
        /// becomes 0.
        /// </summary>
        public static int RepeatIncrement(this int i, int maxIndex)
        {
            i++;
            if (maxIndex < i) i = 0;
            return i;
        }

        /// <summary>
        /// Steps back and wraps below zero to maxIndex; with maxIndex 11, 0 becomes 11.
        /// </summary>
        public static int RepeatDecrement(this int i, int maxIndex)
        {
            i--;
            if (i < 0) i = maxIndex;
            return i;
        }

        /// <summary>
        /// 文字列の左端から指定文字数分取り出します
        /// </summary>
        /// <param name="str">取得元文字列</param>
        /// <param name="len">取得する文字列長</param>
        public static string Left(this string str, int len)
        {
            if (string.IsNullOrEmpty(str)) return str;
            if (len < 1) return str;
            if (str.Length <= len) return str;

            // Keeps len - 1 characters plus "...", so "abcdef" with len 3 gives "ab...".
            return str.Substring(0, len - 1) + "...";
        }

        public static string Base64Encode(this Bitmap bmp)
        {
            ImageConverter imgconv = new ImageConverter();
            return Convert.ToBase64String((byte[])imgconv.ConvertTo(bmp, typeof(byte[])));
        }

        public static Bitmap Base64Decode(this string str)
        {
            return new Bitmap(new MemoryStream(Convert.FromBase64String(str)));
        }

        public static Form FindOne(this FormCollection fc, string str)
        {
            Form f = null;
            foreach (Form item_f in fc)
            {
                // Returns the first visible form whose name contains str, ignoring case, or null
                // when none matches.
                if (item_f.Visible == true && item_f.Name.ToLower().Contains(str.ToLower()))
                {
                    f = item_f;
                    break;
                }
            }
            return f;
        }

    }
}
