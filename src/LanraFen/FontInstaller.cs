/*
 * Loads an embedded font once for the whole process and applies it to the controls of a form. The
 * constructor copies the font bytes into unmanaged memory that stays allocated until the
 * finalizer, passes them to NativeMethods.AddFontMemResourceEx and adds them to a private font
 * collection. Install then sets the first family of that collection on every descendant control.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LanraFen
{
    //フォントインストーラー
    public class FontInstaller
    {
        //シングルトンです
        private static FontInstaller instance = new FontInstaller();
        public static FontInstaller Instance = instance;

        //テキスト用フォントのバイナリ
        private byte[] fontBuf = Properties.Resources.azukiP;

        //フォントコレクションです。
        private System.Drawing.Text.PrivateFontCollection myFontCollection;

        //フォントデータのネイティブメモリ。フォントコレクションが使い続けるので、破棄まで解放しない。
        private IntPtr pFontBuf;

        //Privateです。new とかできません。
        private FontInstaller()
        {
            //フォントコレクションをつくる。
            myFontCollection = new System.Drawing.Text.PrivateFontCollection();

            //フォントデータが入ったバイト配列のポインタを取得する。
            pFontBuf = Marshal.AllocCoTaskMem(fontBuf.Length);

            //フォントデータをネイティブメモリ上にコピーする。
            Marshal.Copy(fontBuf, 0, pFontBuf, fontBuf.Length);

            //フォントをインストール
            uint count;
            NativeMethods.AddFontMemResourceEx(fontBuf, fontBuf.Length, IntPtr.Zero, out count);

            //.NET に認識させる
            myFontCollection.AddMemoryFont(pFontBuf, fontBuf.Length);
        }

        //フォントコレクションを破棄してから、確保したネイティブメモリを解放する
        ~FontInstaller()
        {
            myFontCollection.Dispose();
            Marshal.FreeCoTaskMem(pFontBuf);
        }

        //Windows フォームにインストールされているフォントを適応させる
        public void Install(Control ctrl)
        {
            //コントロールコレクションを再帰的に処理して、コントロールのフォントを適応させる
            foreach (Control c in ctrl.Controls)
            {
                // Only the family changes: a 10 pt regular label keeps 10 pt and regular style.
                // The control passed in is not changed itself, only its children at every depth.
                float sz = c.Font.SizeInPoints;
                FontStyle s = c.Font.Style;
                c.Font = new Font(myFontCollection.Families[0], sz, s);
                Install(c);
            }
        }
    }
}
