/*
 * Creates the single MainForm, stores it in MainForm.Instance, and runs the message loop on it
 * until it closes.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace LanraFen
{
    static class Program
    {
        //実行ファイルのあるフォルダ
        public static readonly string AppDirectory = Path.GetDirectoryName(typeof(Program).Assembly.Location);

        //メッセージボックスのタイトル
        public static readonly string AppName = "LanraFen";

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, so it comes before the MainForm construction.
            Application.SetCompatibleTextRenderingDefault(false);

            //ContentForm、PageLabel、LauncherLabel が参照するので、表示する前にセットする
            MainForm.Instance = new MainForm();
            Application.Run(MainForm.Instance);
        }
    }
}
