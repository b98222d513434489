/*
 * Helpers for a timestamp unlike the last one returned, and for comparing and measuring the
 * distance between two points.
 */
using System;
using System.Drawing;

namespace LanraFen
{
    /// <summary>
    /// class内でメソッドを使用する場合:  using static LanraFen.GenericMethods;
    /// </summary>
    internal static class GenericMethods
    {
        private static DateTime preDateTime = DateTime.Now;
        /// <summary>
        /// 一意な日付取得
        /// </summary>
        /// <returns>前回と重複しない現在時刻を返す</returns>
        public static DateTime GetUniqueDateTime()
        {
            // Sleeps in 20 ms steps until the clock has moved past the last returned value, which
            // preDateTime remembers across calls.
            while (preDateTime == DateTime.Now)
            {
                System.Threading.Thread.Sleep(20);
            }
            preDateTime = DateTime.Now;
            return preDateTime;
        }

        public static bool IsEqualityPoint(Point p1, Point p2, int threshold)
        {
            // Both axes must differ by at most threshold; (0,0) and (3,2) with threshold 3 match.
            if (Math.Abs(p1.X - p2.X) > threshold) return false;
            if (Math.Abs(p1.Y - p2.Y) > threshold) return false;
            return true;
        }

        public static int GetDistance(Point p1, Point p2)
        {
            // Sum of the axis differences, so (0,0) to (3,4) gives 7.
            return Math.Abs(p1.X - p2.X) + Math.Abs(p1.Y - p2.Y);
        }

    }
}
