/*
 * Holds the registration model of a launcher button and the actions that run on it.
 * LauncherLabelSettings stores one registration; Register copies it into the button and, unless it
 * is initializing, refreshes the icon through SetImage and asks MainForm to save. RegType,
 * TextRegType and WindowStyle are plain int codes from the three Struct classes, and Launch,
 * SetImage, LaunchText and GetProcessWindowStyle branch on them with equality checks. SetFocus,
 * ReleaseFocus and ShowMenu share the static isShownMenu flag and treat the background colour
 * 176,176,176 as the mark of the highlighted button. Most actions call HideMainForm(false)
 * afterwards when AppSettings.Instance.IsInvisible is set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using LanraFen.Properties;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using WPFControls;
using System.Threading;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace LanraFen
{
    partial class LauncherLabel : Label
    {
        /// <summary>
        /// One button's registration. For Text registrations Path holds the text itself rather than
        /// a file path.
        /// </summary>
        public class LauncherLabelSettings
        {
            public string MyTag1 { get; set; }
            public string MyTag2 { get; set; }
            public string MyTag3 { get; set; }
            public string Path { get; set; }
            public string Args { get; set; }
            public string WorkingDirectory { get; set; }
            public int RegType { get; set; }
            public int TextRegType { get; set; }
            public int WindowStyle { get; set; }
            public string Title { get; set; }
            public string Message { get; set; }
            public bool IsMessage { get; set; }
            public string IconImageBase64 { get; set; }
            public bool IsMenu { get; set; }

            /// <summary>
            /// Empty registration used by Clear and by a drag that moves settings away; its null
            /// Path is what the drop handler and Launch treat as unregistered.
            /// </summary>
            public LauncherLabelSettings()
            {
                MyTag1 = null;
                MyTag2 = null;
                MyTag3 = null;
                Path = null;
                Args = null;
                WorkingDirectory = null;
                RegType = RegTypeStruct.Path;
                TextRegType = TextRegTypeStruct.Copy;
                WindowStyle = WindowStyleStruct.Nomal;
                Title = null;
                Message = "実行しますか？";
                IsMessage = false;
                IconImageBase64 = null;
                IsMenu = false;
            }

            /// <summary>
            /// Builds a registration from a dropped path; the title comes from GetTitle and the
            /// confirmation message appends the Japanese question to it.
            /// </summary>
            public LauncherLabelSettings(string path, int regType, bool isDefaultOpenMenu = false)
            {
                MyTag1 = null;
                MyTag2 = null;
                MyTag3 = null;
                Path = path;
                Args = null;
                WorkingDirectory = null;
                RegType = regType;
                TextRegType = TextRegTypeStruct.Copy;
                WindowStyle = WindowStyleStruct.Nomal;
                Title = GetTitle(path, regType);
                Message = Title + " を実行しますか？";
                IsMessage = false;
                IconImageBase64 = null;
                // IsMenu becomes true only when the default-menu option is on and the path is an
                // existing folder; a file path always gets false.
                IsMenu = isDefaultOpenMenu ? Directory.Exists(path) : false;
            }

            /// <summary>
            /// Field-by-field copy used by Register so each button owns its own settings object.
            /// </summary>
            public LauncherLabelSettings(LauncherLabelSettings lls)
            {
                MyTag1 = lls.MyTag1;
                MyTag2 = lls.MyTag2;
                MyTag3 = lls.MyTag3;
                Path = lls.Path;
                Args = lls.Args;
                WorkingDirectory = lls.WorkingDirectory;
                RegType = lls.RegType;
                TextRegType = lls.TextRegType;
                WindowStyle = lls.WindowStyle;
                Title = lls.Title;
                Message = lls.Message;
                IsMessage = lls.IsMessage;
                IconImageBase64 = lls.IconImageBase64;
                IsMenu = lls.IsMenu;
            }
        }

        /// <summary>
        /// Int codes stored in RegType; a value outside 0 to 3 gets no icon in SetImage and no
        /// action in Launch.
        /// </summary>
        public class RegTypeStruct
        {
            public static readonly int Path = 0;
            public static readonly int Url = 1;
            public static readonly int MailTo = 2;
            public static readonly int Text = 3;
        }

        public class TextRegTypeStruct
        {
            public static readonly int Copy = 0;
            public static readonly int CopyAndPaste = 1;
            public static readonly int Emulate = 2;
        }

        public class WindowStyleStruct
        {
            public static readonly int Nomal = 0;
            public static readonly int Min = 1;
            public static readonly int Max = 2;
        }

        /// <summary>
        /// With isInitialize false the icon is rebuilt and all settings are saved through MainForm.
        /// </summary>
        public void Register(LauncherLabelSettings lls, bool isInitialize)
        {
            Settings = new LauncherLabelSettings(lls);
            Text = Settings.Title;

            if (isInitialize == false)
            {
                SetImage(Settings.Path);
                MainForm.Instance.SaveAppSettings();
            }
        }

        public void SetImage(string str)
        {
            // 元になっているイメージの Dispose
            DeleteImage();

            // A stored custom icon wins over the type-based icon, whatever RegType is.
            if (Settings.IconImageBase64 != null)
            {
                Image = Settings.IconImageBase64.Base64Decode();
                return;
            }

            // The str argument is used only for Path registrations, to read the shell icon of that
            // file or folder.
            if (Settings.RegType == RegTypeStruct.Path)
            {
                Image = GetIconImageFromPath(str);
            }
            else if (Settings.RegType == RegTypeStruct.Url)
            {
                // リソースのアイコンは、リソースの XML にアイコン画像のサイズと異なるサイズを定義しておくと表示時に拡大縮小されてしまうため、32 × 32 にドローし直す
                Image = new Bitmap(Resources.WEB, new Size(32, 32));
            }
            else if (Settings.RegType == RegTypeStruct.MailTo)
            {
                Image = new Bitmap(Resources.mailItem, new Size(32, 32));
            }
            else if (Settings.RegType == RegTypeStruct.Text)
            {
                Image = new Bitmap(Resources.Text, new Size(32, 32));
            }
        }

        /// <summary>
        /// Image is set to null before the old image is disposed, so the label never points at a
        /// disposed image.
        /// </summary>
        private void DeleteImage()
        {
            if (Image == null) return;
            Image image = Image;
            Image = null;
            image.Dispose();
        }

        private Bitmap GetIconImageFromPath(string str)
        {
            Bitmap iconImage = null;
            try
            {
                // Returns null for an empty path, when SHGetFileInfo returns zero, or on any
                // exception; the caller then shows no icon.
                if (string.IsNullOrEmpty(str)) return iconImage;
                NativeMethods.SHFILEINFO shfileinfo = new NativeMethods.SHFILEINFO();
                if (NativeMethods.SHGetFileInfo(
                        str, 0, ref shfileinfo,
                        (uint)Marshal.SizeOf(shfileinfo),
                        NativeMethods.SHGFI_ICON | NativeMethods.SHGFI_LARGEICON) == IntPtr.Zero)
                {
                    return iconImage;
                }

                // The bitmap is a copy made from the shell icon, so the icon handle can be
                // destroyed right after; the caller owns the returned bitmap.
                Icon icon = Icon.FromHandle(shfileinfo.hIcon);
                iconImage = icon.ToBitmap();
                NativeMethods.DestroyIcon(icon.Handle);
            }
            catch
            {
            }
            return iconImage;
        }

        public void SetFocus(string reason = "")
        {
            // While any context menu is open, focus does not move.
            if (isShownMenu) return;

            // Other modes clear the highlight from every button marked with the focus colour
            // first, so at most one button is highlighted; the line-drawing reason skips that
            // clearing.
            if (reason != "ReasonLineDrawingMode")
            {
                foreach (LauncherLabel launcherLabel in MainForm.Instance.LauncherLabelArray)
                {
                    if (launcherLabel.BackColor == Color.FromArgb(176, 176, 176))
                        launcherLabel.ReleaseFocus();
                }
            }

            BackColor = Color.FromArgb(176, 176, 176);
            // The content form is placed at this button's left edge, 100 units below its top after
            // scaling by GetDpiSupportedY.
            if (!string.IsNullOrEmpty(Settings.Path))
                MainForm.Instance.ShowContentForm(new Point(Left, Top + MainForm.Instance.GetDpiSupportedY(100)), Settings.Path);
        }

        public void ReleaseFocus()
        {
            // With a menu open and the cursor still over this button, the highlight is kept; with
            // the cursor elsewhere the menu is hidden as well.
            if (isShownMenu && ClientRectangle.Contains(this.PointToClient(Cursor.Position))) return;
            BackColor = Color.FromArgb(224, 224, 224);
            MainForm.Instance.HideContentForm();
            if (isShownMenu) contextMenuStrip1.Hide();
        }

        public void ShowMenu(Point point)
        {
            // SetFocus runs before the flag is set, since it does nothing once isShownMenu is
            // true; the colour is set again in case a still-open menu made SetFocus return early.
            SetFocus();
            BackColor = Color.FromArgb(176, 176, 176);
            isShownMenu = true;
            contextMenuStrip1.Show(point);
        }

        public void Launch()
        {
            // An unregistered button does nothing.
            if (string.IsNullOrEmpty(Settings.Path)) return;
            if (Settings.IsMessage == true)
                if (MessageBox.Show(Settings.Message, Program.AppName, MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    // Declining the confirmation releases focus and returns without the
                    // invisible-state restore.
                    ReleaseFocus();
                    return;
                }

            // メッセージ表示し OK だった場合（またはメッセージフラグがオフだった場合）はラベル登録の種類により処理分け
            // ラベル登録情報がフォルダパス、ファイルパスであった時は、フォルダをメニュー展開または起動
            // 登録情報が Web サイトの URL、メールアドレスだった場合はブラウザ、メーラーを呼び出す
            // 登録がテキスト情報だった場合は個別の処理に任せる
            try
            {
                if (Settings.RegType == RegTypeStruct.Path)
                {
                    // A folder registered with IsMenu opens as a menu; any other path, or a folder
                    // that no longer exists, is started through the shell with the stored
                    // arguments, directory and window style.
                    if (Settings.IsMenu && Directory.Exists(Settings.Path))
                        LaunchMenu();
                    else
                    {
                        Process.Start(new ProcessStartInfo
                        {
                            FileName = Settings.Path,
                            Arguments = Settings.Args,
                            WorkingDirectory = Settings.WorkingDirectory,
                            WindowStyle = GetProcessWindowStyle(Settings.WindowStyle)
                        });
                    }
                }
                else if (Settings.RegType == RegTypeStruct.Url)
                {
                    // URLs go to the shell, which opens the default browser; a MailTo registration
                    // stores the bare address and gets the mailto: prefix added here.
                    Process.Start(Settings.Path);
                }
                else if (Settings.RegType == RegTypeStruct.MailTo)
                {
                    Process.Start("mailto:" + Settings.Path);
                }
                else if (Settings.RegType == RegTypeStruct.Text)
                {
                    LaunchText();
                }
            }
            catch (Exception e)
            {
                // A failed start is shown as a message box, and the invisible-state restore below
                // still runs.
                MessageBox.Show(e.Message);
            }

            // インビジブル状態なら元に戻す
            if (AppSettings.Instance.IsInvisible) MainForm.Instance.HideMainForm(false);
        }

        private ProcessWindowStyle GetProcessWindowStyle(int num)
        {
            // Any code other than Min or Max, including unknown values, gives a normal window.
            if (num == WindowStyleStruct.Min) return ProcessWindowStyle.Minimized;
            else if (num == WindowStyleStruct.Max) return ProcessWindowStyle.Maximized;
            else return ProcessWindowStyle.Normal;
        }

        private void LaunchExplorer()
        {
            try
            {
                // Explorer's /select switch opens the containing folder with the item selected.
                Process.Start("EXPLORER.EXE", "/select,\"" + Settings.Path + "\"");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

            // インビジブル状態なら元に戻す
            if (AppSettings.Instance.IsInvisible) MainForm.Instance.HideMainForm(false);
        }

        private void CopyPath()
        {
            // With the quote option on the path is wrapped in double quotes, for example C:\a
            // b\c.txt becomes "C:\a b\c.txt".
            if (string.IsNullOrEmpty(Settings.Path)) return;
            // 登録内容をクリップボードへコピー
            Clipboard.SetDataObject(AppSettings.Instance.IsQuote ? "\"" + Settings.Path + "\"" : Settings.Path);

            // インビジブル状態なら元に戻す
            if (AppSettings.Instance.IsInvisible) MainForm.Instance.HideMainForm(false);
        }

        private void LaunchText()
        {
            // An unknown TextRegType does nothing.
            if (Settings.TextRegType == TextRegTypeStruct.Copy)
                CopyText();
            else if (Settings.TextRegType == TextRegTypeStruct.CopyAndPaste)
                CopyAndPasteText();
            else if (Settings.TextRegType == TextRegTypeStruct.Emulate)
                EmulateText();
        }

        private void CopyText()
        {
            Clipboard.SetDataObject(Settings.Path);
            // インビジブル状態なら元に戻す
            if (AppSettings.Instance.IsInvisible) MainForm.Instance.HideMainForm(false);
        }

        private void CopyAndPasteText()
        {
            // Both forms are hidden and minimized so the keystroke reaches the window that had
            // focus before; the 200 ms pause gives that window time to take focus before Ctrl+V is
            // sent. Each form's IsAllowSizeChange is true only around its WindowState changes, and
            // the forms are restored in reverse order.
            Clipboard.SetDataObject(Settings.Path);
            MainForm.Instance.HideMainForm(true);
            MainForm.Instance.GetNeCopyForm().HideNeCopyForm(true);
            MainForm.Instance.IsAllowSizeChange = true;
            MainForm.Instance.WindowState = FormWindowState.Minimized;
            MainForm.Instance.GetNeCopyForm().IsAllowSizeChange = true;
            MainForm.Instance.GetNeCopyForm().WindowState = FormWindowState.Minimized;
            Thread.Sleep(200);
            SendKeys.SendWait("^v");
            MainForm.Instance.GetNeCopyForm().WindowState = FormWindowState.Normal;
            MainForm.Instance.GetNeCopyForm().IsAllowSizeChange = false;
            MainForm.Instance.WindowState = FormWindowState.Normal;
            MainForm.Instance.IsAllowSizeChange = false;
        }

        /// <summary>
        /// Same hide, minimize, wait and restore sequence as CopyAndPasteText, but the text is
        /// typed through sendString and the clipboard is left untouched.
        /// </summary>
        private void EmulateText()
        {
            MainForm.Instance.HideMainForm(true);
            MainForm.Instance.GetNeCopyForm().HideNeCopyForm(true);
            MainForm.Instance.IsAllowSizeChange = true;
            MainForm.Instance.WindowState = FormWindowState.Minimized;
            MainForm.Instance.GetNeCopyForm().IsAllowSizeChange = true;
            MainForm.Instance.GetNeCopyForm().WindowState = FormWindowState.Minimized;
            Thread.Sleep(200);
            sendString.Send(Settings.Path);
            MainForm.Instance.GetNeCopyForm().WindowState = FormWindowState.Normal;
            MainForm.Instance.GetNeCopyForm().IsAllowSizeChange = false;
            MainForm.Instance.WindowState = FormWindowState.Normal;
            MainForm.Instance.IsAllowSizeChange = false;
        }

        private void LaunchMenu()
        {
            // The button returns to its normal colour because the menu takes over from the
            // highlight.
            BackColor = Color.FromArgb(224, 224, 224);
            try
            {
                // すでにメニュー項目 MyMenu をドロップ済みのランチャーメニューがあり、
                // それがすでに表示している状態だったらまず非表示にする
                if (myMenu != null && myMenu.IsClosed == false) MyMenu.CloseAll();
                myMenu = null;
                GC.Collect();
                // The menu is built at the current cursor position and takes the quote option for
                // the paths it handles.
                myMenu = new MyMenu(Settings.Path, AppSettings.Instance.IsQuote, Cursor.Position.X, Cursor.Position.Y);

                if (AppSettings.Instance.IsInvisible)
                {
                    // IsMenuShown is set before the main form is hidden, so MainForm knows a menu
                    // is open while it is invisible.
                    MainForm.Instance.IsMenuShown = true;
                    MainForm.Instance.HideMainForm(false);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// ボタンに表示用の文字列を取得する
        /// </summary>
        private static string GetTitle(string str, int regType)
        {
            string title = null;
            try
            {
                if (regType == RegTypeStruct.Path)
                    str = Path.GetFileName(str);
                else if (regType == RegTypeStruct.Url)
                    str = Regex.Replace(str, @"^(http|https|ftp)://", "", RegexOptions.IgnoreCase);
                title = str.Left(12);
            }
            catch
            {
            }
            return title;
        }
    }
}
