/*
 * Checks the .lnk file ShortcutManager writes by parsing its bytes directly. Read verifies the
 * header, then takes the ANSI target path from the LinkInfo block and, when flag 0x20 is set, the
 * Unicode arguments string that follows it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace LanraFen.Tests
{
    // The default Send to shortcut: the .lnk file ShortcutManager writes.
    public class ShortcutTests
    {
        /// <summary>
        /// LinkInfo is read at 0x4C, right after the header whose size the first check requires, so
        /// this parse works only when nothing lies between the two. The base path sits at the
        /// offset stored 16 bytes into LinkInfo. The argument string after LinkInfo is a 16-bit
        /// character count followed by UTF-16 text.
        /// </summary>
        private static string Read(string path, out string arguments, out uint flags)
        {
            byte[] data = File.ReadAllBytes(path);
            Assert.Equal(0x4C, BitConverter.ToInt32(data, 0));
            Assert.Equal(new Guid("00021401-0000-0000-C000-000000000046"), new Guid(new ArraySegment<byte>(data, 4, 16).ToArray()));
            flags = BitConverter.ToUInt32(data, 20);
            int linkInfo = 0x4C;
            int linkInfoSize = BitConverter.ToInt32(data, linkInfo);
            int basePath = linkInfo + BitConverter.ToInt32(data, linkInfo + 16);
            string target = Encoding.Default.GetString(data, basePath, Array.IndexOf(data, (byte)0, basePath) - basePath);
            int strings = linkInfo + linkInfoSize;
            arguments = (flags & 0x20) == 0 ? null : Encoding.Unicode.GetString(data, strings + 2, BitConverter.ToUInt16(data, strings) * 2);
            return target;
        }

        [Fact]
        public void The_shortcut_holds_its_target_and_arguments()
        {
            string path = Path.Combine(Path.GetDirectoryName(Ui.TempFile("x")), "test.lnk");
            string arguments;
            uint flags;
            new ShortcutManager().CreateShortcut("C:\\Windows\\notepad.exe", path, "/p \"a b.txt\"");
            Assert.Equal("C:\\Windows\\notepad.exe", Read(path, out arguments, out flags));
            Assert.Equal("/p \"a b.txt\"", arguments);

            new ShortcutManager().CreateShortcut("C:\\Windows\\notepad.exe", path, "");
            Read(path, out arguments, out flags);
            Assert.Null(arguments);
            // With empty arguments the 0x20 bit is clear, so no argument string is written and
            // only flags 0x2 and 0x80 remain.
            Assert.Equal(0x2u | 0x80u, flags);
        }
    }
}
