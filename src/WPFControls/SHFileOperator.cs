/*
 * Runs shell copy and move operations with the given window handle as owner. Both methods append
 * two null characters to the source and target strings, ending the null-separated lists that
 * SHFileOperation reads. The result of the call is not read.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using LanraFen;

namespace WPFControls
{
    public class SHFileOperator
    {
        /// <summary>
        /// From の全ファイルを To に移動する。
        /// </summary>
        public void OperationMove(IntPtr hWnd, string from, string to)
        {
            LanraFen.NativeMethods.SHFILEOPSTRUCT fileOpStruct;
            fileOpStruct = new LanraFen.NativeMethods.SHFILEOPSTRUCT();
            fileOpStruct.hwnd = hWnd;
            fileOpStruct.wFunc = LanraFen.NativeMethods.FileFuncFlags.FO_MOVE;
            // FOF_ALLOWUNDO lets the shell's undo reverse the operation.
            fileOpStruct.fFlags = LanraFen.NativeMethods.FILEOP_FLAGS.FOF_ALLOWUNDO;
            fileOpStruct.pFrom = from + "\0\0";
            fileOpStruct.pTo = to + "\0\0";
            fileOpStruct.fAnyOperationsAborted = true;
            fileOpStruct.hNameMappings = IntPtr.Zero;
            fileOpStruct.lpszProgressTitle = null;

            NativeMethods.SHFileOperation(ref fileOpStruct);
        }

        /// <summary>
        /// From の全ファイルを To にコピーする。
        /// </summary>
        public void OperationCopy(IntPtr hWnd, string from, string to)
        {
            LanraFen.NativeMethods.SHFILEOPSTRUCT fileOpStruct;
            fileOpStruct = new LanraFen.NativeMethods.SHFILEOPSTRUCT();
            fileOpStruct.hwnd = hWnd;
            fileOpStruct.wFunc = LanraFen.NativeMethods.FileFuncFlags.FO_COPY;
            fileOpStruct.fFlags = LanraFen.NativeMethods.FILEOP_FLAGS.FOF_ALLOWUNDO;
            fileOpStruct.pFrom = from + "\0\0";
            fileOpStruct.pTo = to + "\0\0";
            fileOpStruct.fAnyOperationsAborted = true;
            fileOpStruct.hNameMappings = IntPtr.Zero;
            fileOpStruct.lpszProgressTitle = null;

            NativeMethods.SHFileOperation(ref fileOpStruct);
        }

    }
}
