/*
 * Writes a .lnk file byte by byte: a fixed 76-byte header, a LinkInfo block, optional argument
 * text, and a terminating zero. The LinkInfo block holds a fixed-drive VolumeID and the target as
 * a local base path. Every size and offset in LinkInfo is computed from the byte length of the
 * target path. That path must therefore be written exactly as it was measured.
 */
using System;
using System.IO;
using System.Text;

namespace LanraFen
{
    //ショートカット（.lnk）を作成する（COM を使わずに、Shell Link Binary File Format で書き出す）
    public class ShortcutManager
    {
        private static readonly Guid LinkClsid = new Guid("00021401-0000-0000-C000-000000000046");

        private const uint HasLinkInfo = 0x00000002;
        private const uint HasArguments = 0x00000020;
        private const uint IsUnicode = 0x00000080;

        public void CreateShortcut(string targetPath, string shortcutPath, string arguments)
        {
            uint linkFlags = HasLinkInfo | IsUnicode;
            // This flag and the StringData block below test the same condition, so the flags
            // always describe what is written.
            if (!string.IsNullOrEmpty(arguments)) linkFlags |= HasArguments;

            // File.Create overwrites an existing shortcut. BinaryWriter writes the integers in
            // little-endian order.
            using (BinaryWriter bw = new BinaryWriter(File.Create(shortcutPath)))
            {
                //ShellLinkHeader（76 バイト）
                bw.Write(0x0000004C);			//HeaderSize
                bw.Write(LinkClsid.ToByteArray());	//LinkCLSID
                bw.Write(linkFlags);			//LinkFlags
                bw.Write(0);				//FileAttributes
                bw.Write(0L);				//CreationTime
                bw.Write(0L);				//AccessTime
                bw.Write(0L);				//WriteTime
                bw.Write(0);				//FileSize
                bw.Write(0);				//IconIndex
                bw.Write(1);				//ShowCommand (SW_SHOWNORMAL)
                bw.Write((short)0);			//HotKey
                bw.Write((short)0);			//Reserved1
                bw.Write(0);				//Reserved2
                bw.Write(0);				//Reserved3

                //LinkInfo（VolumeID とローカルのパス）
                byte[] basePath = Encoding.Default.GetBytes(targetPath + "\0");
                // 0x1C is 28 bytes: the seven ints written from LinkInfoSize through
                // CommonPathSuffixOffset.
                const int linkInfoHeaderSize = 0x1C;
                // 0x11 is 17 bytes: four 4-byte ints plus the one-byte empty label.
                const int volumeIdSize = 0x11;
                // Worked example: "C:\a.exe" in a single-byte code page gives 9 bytes with its
                // NUL. The size is then 28 + 17 + 9 + 1 = 55, the base path starts at 45, and the
                // empty suffix is byte 54, the last one.
                int linkInfoSize = linkInfoHeaderSize + volumeIdSize + basePath.Length + 1;
                bw.Write(linkInfoSize);			//LinkInfoSize
                bw.Write(linkInfoHeaderSize);		//LinkInfoHeaderSize
                bw.Write(1);				//LinkInfoFlags (VolumeIDAndLocalBasePath)
                bw.Write(linkInfoHeaderSize);		//VolumeIDOffset
                bw.Write(linkInfoHeaderSize + volumeIdSize);	//LocalBasePathOffset
                bw.Write(0);				//CommonNetworkRelativeLinkOffset
                bw.Write(linkInfoSize - 1);		//CommonPathSuffixOffset
                bw.Write(volumeIdSize);			//VolumeIDSize
                bw.Write(3);				//DriveType (DRIVE_FIXED)
                bw.Write(0);				//DriveSerialNumber
                // The label byte follows the four ints of the VolumeID, so its offset inside the
                // VolumeID is 16.
                bw.Write(0x10);				//VolumeLabelOffset
                bw.Write((byte)0);			//VolumeLabel（空）
                bw.Write(basePath);			//LocalBasePath
                bw.Write((byte)0);			//CommonPathSuffix（空）

                //StringData（引数）
                if (!string.IsNullOrEmpty(arguments))
                {
                    // Count of UTF-16 characters, followed by their bytes with no terminator.
                    bw.Write((ushort)arguments.Length);
                    bw.Write(Encoding.Unicode.GetBytes(arguments));
                }

                //TerminalBlock
                bw.Write(0);
            }
        }
    }
}
