/*
 * Builds one row of a menu window for a file or folder path, showing its shell icon, its name and,
 * for folders, an arrow. Hovering or the Right key opens a folder as a submenu through OpenMenu.
 * Releasing the mouse on a file, double-clicking a folder, or pressing Enter opens the path with
 * the shell and closes every menu. A row is selected when its background is opaque grey, which the
 * owning MyMenu reads back. A context menu offers cut, copy, paste and copy-path through the
 * clipboard, and paste is passed to SHFileOperator for a shell copy or move.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32; //https://support.microsoft.com/ja-jp/help/830473/how-to-add-a-reference-to-the-microsoft-win32-namespace-by-using-visual-c
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Forms;
using LanraFen;

namespace WPFControls
{
    public class MyMenuItem : DockPanel
    {
        /// <summary>
        /// Arrow image for folder rows, stored as Base64 text and decoded by SetUpMyMenuItem or
        /// GetIconImageFromBase64String.
        /// </summary>
        static readonly string ArrowImageBase64String = "iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAAtklEQVQ4T7XTsQ6CMBAG4P4GE+1h4lN1I2HpphPv4iIsbj4Dr0fahVwJgwS06NVop6ZNvvTv3UHNVlEUmplPzHzI8/zetm03v4/t8Ti01u6dc2el1BXAhpkbIqo/IRNQluWx7/sbM1sAOwCdBJmA8SXfIAvgDVITUROL8wKkIlEgJc4qIEX+B0grkvKJ0caSlnG1K3/XSNLMzwO1GCbvfRVCuACAZA5GbBHBGENZllUAtlpr0TgPApDrER/04SMAAAAASUVORK5CYII=";

        #region static Image
        /// <summary>
        /// Decoded arrow shared by every row; stays null until one of the decoders succeeds.
        /// </summary>
        static System.Windows.Media.Imaging.BitmapImage iconImage;
        #endregion

        #region 変数
        /// <summary>
        /// A single shared instance carries out every paste.
        /// </summary>
        private static SHFileOperator shFileOperator = new SHFileOperator();

        private string path;
        /// <summary>
        /// True while this row's submenu is open, which stops OpenMenu from opening a second one.
        /// The submenu's Closed handler clears it.
        /// </summary>
        private bool isAlreadyOpened = false;//一度開いたか
        /// <summary>
        /// Set by one single click on a folder and cleared by the next, so only every second single
        /// click opens it.
        /// </summary>
        private bool isReady = false;//一度ダブルクリック検知に入っていないか（たまに入らないことがあるので）
        private MyMenu parent;
        /// <summary>
        /// The submenu this row opened most recently, or null.
        /// </summary>
        private MyMenu menu;
        #endregion

        /// <summary>
        /// Decodes the arrow once up front. OnLoad caching reads the whole stream during EndInit,
        /// so the stream can be disposed. An error leaves iconImage null, and the lazy decoder
        /// tries again.
        /// </summary>
        public static void SetUpMyMenuItem()
        {
            try
            {
                using (var stream = new System.IO.MemoryStream(Convert.FromBase64String(ArrowImageBase64String)))
                {
                    var image = new BitmapImage();
                    image.BeginInit();
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.StreamSource = stream;
                    image.EndInit();
                    iconImage = image;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a row for _path inside _parent. The grey with alpha 0 is the unselected state,
        /// the same one ResetColor sets.
        /// </summary>
        public MyMenuItem(string _path, MyMenu _parent)
        {
            this.path = _path;
            this.parent = _parent;

            this.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(0, 128, 128, 128));

            {
                System.Windows.Controls.Image image = new System.Windows.Controls.Image();
                image.Width = 16;
                image.Height = 16;
                image.Margin = new Thickness(3, 3, 3, 3);
                image.Source = GetIconImageFromPath(this.path);
                this.Children.Add(image);
                DockPanel.SetDock(image, Dock.Left);
            }

            {
                System.Windows.Controls.Label label = new System.Windows.Controls.Label();
                label.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 255));
                label.Content = System.IO.Path.GetFileName(this.path);
                this.Children.Add(label);
                DockPanel.SetDock(label, Dock.Left);
            }

            // Only folders get the arrow.
            if (Directory.Exists(this.path))
            {
                System.Windows.Controls.Image image = new System.Windows.Controls.Image();
                image.Width = 10;
                image.Height = 10;
                image.Margin = new Thickness(3, 3, 3, 3);
                image.Source = GetIconImageFromBase64String(ArrowImageBase64String);
                image.Focusable = true;
                image.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                this.Children.Add(image);
            }
            
            {
                this.MouseDown += new System.Windows.Input.MouseButtonEventHandler(MyMenuItem_MouseDown);
                this.MouseUp += new System.Windows.Input.MouseButtonEventHandler(MyMenuItem_MouseUp);
                this.MouseMove += new System.Windows.Input.MouseEventHandler(MyMenuItem_MouseMove);
                this.MouseEnter += new System.Windows.Input.MouseEventHandler(MyMenuItem_MouseEnter);
                this.MouseLeave += (s, e) => {
                    // Keeps the highlight while this row's context menu is open.
                    if(this.ContextMenu.IsOpen == false) 
                    { 
                        this.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(0, 128, 128, 128)); 
                    } 
                };
            }

            CreateContextMenu();
            // Clears the highlight once the context menu closes.
            this.ContextMenuClosing += (s, e) => {
                this.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(0, 128, 128, 128));
            };
        }

        /// <summary>
        /// Hovering acts like the Right key: it highlights the row and opens a folder's submenu.
        /// Any error is ignored.
        /// </summary>
        private void MyMenuItem_MouseEnter(object sender, System.Windows.Input.MouseEventArgs mouseEventArgs)
        {
            try
            {
                OpenMenu();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Highlights this row and, for a folder, opens its submenu beside the parent window.
        /// </summary>
        public void OpenMenu()
        {
            // Ignored until the newest window has rendered and set IsIdle.
            if (!MyMenu.IsIdle)
            {
                return;
            }

            // Ignored while this row's submenu is already open.
            if (isAlreadyOpened == true)
            {
                return;
            }

            this.parent.ResetColor();
            this.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 128, 128, 128));
            // Syncs SelectedIndex with the highlight so the arrow keys continue from this row.
            this.parent.SelectItem();

            if (Directory.Exists(this.path))
            {
                // IsIdle stays false until the new window's ContentRendered sets it again.
                MyMenu.IsIdle = false;
                isAlreadyOpened = true;
                this.parent.CloseMoreThan(); // 先にCloseMoreThanしておかないと、再描画されている以前のウィンドウを誤って閉じてしまう

                System.Windows.Point pp = this.PointToScreen(new System.Windows.Point(0, 0));
                // The new window's left edge is the parent's right edge, and its top is this row's
                // screen top converted to DIPs. Passing parent.Number makes the new Number one
                // higher.
                this.menu = new MyMenu(this.path,
                    MyMenu.IsQuot,
                    (int)(this.parent.Left + this.parent.Width),
                    (int)Math.Round(pp.Y / MyMenu.GetDpiScaleFactor(this).Y),
                    this.parent.Number, 
                    this.parent);
                this.menu.Closed += (s, e) =>
                {
                    isAlreadyOpened = false;
                };
            }
        }

        /// <summary>
        /// Handles left presses on folders. A single click opens the submenu every second time
        /// unless it is already visible, and a double click opens the folder with the shell. Right
        /// presses and files return at once, and marking the event handled keeps it from bubbling
        /// further.
        /// </summary>
        private void MyMenuItem_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            e.Handled = true;

            if(e.ChangedButton == System.Windows.Input.MouseButton.Right)
            {
                return;
            }

            if (!Directory.Exists(this.path))
            {
                return;
            }

            try
            {

                    if (e.ClickCount == 1)
                    {
                        if (this.menu != null && this.menu.IsVisible)
                        {
                            return;
                        }

                        if (!isReady)
                        {
                            isReady = true;
                            return;
                        }

                        if (isReady)
                        {
                            OpenMenu();
                            isReady = false;
                        }
                    }
                    else if (e.ClickCount == 2)
                    {
                        // The second press of a double click arrives with ClickCount 2.
                        OpenPath();
                    }
            }
            catch
            {
            }


        }

        /// <summary>
        /// Files open when any button except the right one is released; folders are handled in
        /// MouseDown instead.
        /// </summary>
        private void MyMenuItem_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (e.ChangedButton == System.Windows.Input.MouseButton.Right)
            {
                return;
            }

            if (Directory.Exists(this.path))
            {
                return;
            }

            OpenPath();
        }

        /// <summary>
        /// Opens the path with the shell and shows the exception message if that fails. Every menu
        /// closes either way.
        /// </summary>
        public void OpenPath()
        {
            try
            {
                System.Diagnostics.Process.Start(this.path);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }

            MyMenu.CloseAll();
        }

        /// <summary>
        /// Pressing the left button and moving starts a copy drag of this path as a file list.
        /// DoDragDrop returns only when the drag ends.
        /// </summary>
        private void MyMenuItem_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            e.Handled = true;

            // マウスの左ボタンが押されていなければ抜ける
            if (e.LeftButton != System.Windows.Input.MouseButtonState.Pressed) return;

            // ドラッグするファイルをセット
            System.Windows.DataObject obj = new System.Windows.DataObject(System.Windows.DataFormats.FileDrop, new string[] { this.path });

            // ドラッグ＆ドロップ処理開始
            System.Windows.DragDrop.DoDragDrop(this, obj, System.Windows.DragDropEffects.Copy);
        }

        #region ContexMenu

        /// <summary>
        /// Builds the cut, copy, paste and copy-path items for this row.
        /// </summary>
        private void CreateContextMenu()
        {
            System.Windows.Controls.ContextMenu contextMenu = new System.Windows.Controls.ContextMenu();

            System.Windows.Controls.MenuItem cutCMI = new System.Windows.Controls.MenuItem();
            cutCMI.Header = "切り取り(_T)";
            cutCMI.Click += (s, e) =>
            {
                string[] fileSystemPaths = { this.path };
                System.Windows.Forms.IDataObject dataObject = new System.Windows.Forms.DataObject(System.Windows.Forms.DataFormats.FileDrop, fileSystemPaths);
                // Marks the data as cut with a Preferred DropEffect whose first byte is 2. IsCut
                // checks that same byte when pasting.
                MemoryStream dropEffect = new MemoryStream(new byte[] { 2, 0, 0, 0 });
                dataObject.SetData("Preferred DropEffect", dropEffect);
                System.Windows.Forms.Clipboard.SetDataObject(dataObject, true);
                // The row is collapsed at once, before any paste has moved the file.
                this.Visibility = System.Windows.Visibility.Collapsed;
            };
            contextMenu.Items.Add(cutCMI);

            System.Windows.Controls.MenuItem copyCMI = new System.Windows.Controls.MenuItem();
            copyCMI.Header = "コピー(_C)";
            copyCMI.Click += (s, e) =>
            {
                string[] fileSystemPaths = { this.path };
                System.Windows.Forms.Clipboard.SetDataObject(new System.Windows.Forms.DataObject(System.Windows.Forms.DataFormats.FileDrop, fileSystemPaths), true);
            };
            contextMenu.Items.Add(copyCMI);

            System.Windows.Controls.MenuItem pasteCMI = new System.Windows.Controls.MenuItem();
            pasteCMI.Header = "貼り付け(_P)";
            pasteCMI.Click += (s,e) => { pasteCMI_Click(s, e); };
            contextMenu.Items.Add(pasteCMI);

            System.Windows.Controls.MenuItem copyPathCMI = new System.Windows.Controls.MenuItem();
            copyPathCMI.Header = "パスのコピー(_A)";
            copyPathCMI.Click += (s, e) =>
            {
                // Copies the path as plain text, wrapped in double quotes when IsQuot is set.
                System.Windows.Forms.Clipboard.SetDataObject(MyMenu.IsQuot ? @"""" + path + @"""" : path, true);
            };
            contextMenu.Items.Add(copyPathCMI);

            // Rechecks the clipboard on every layout pass so paste is enabled only while the
            // clipboard holds a file list.
            contextMenu.LayoutUpdated += (s, e) =>
            {
                System.Windows.Forms.IDataObject data = System.Windows.Forms.Clipboard.GetDataObject();
                if (data == null || !data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
                {
                    pasteCMI.IsEnabled = false;
                    return;
                }
                pasteCMI.IsEnabled = true;
            };
            this.ContextMenu = contextMenu;
        }

        /// <summary>
        /// Pastes the clipboard's file list into this row's folder, or into the folder that holds
        /// this file. Cut data is moved and other data is copied, with the parent window as owner.
        /// </summary>
        private void pasteCMI_Click(object sender, EventArgs e)
        {
            // 現在クリップボードにあるデータを取得する
            System.Windows.Forms.IDataObject data = System.Windows.Forms.Clipboard.GetDataObject();
            if (data == null || !data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop)) return;

            // 親ウィンドウがメニューたちで埋まっている状態だと、新しいウィンドウを開いたときに窓の位置が崩れるので先に閉じておく
            parent.CloseMoreThan();

            string toPath = this.path;
            if(!Directory.Exists(toPath))
            {
                toPath = Path.GetDirectoryName(toPath);
            }
            string[] dropFileNames = (string[])data.GetData(System.Windows.Forms.DataFormats.FileDrop);
            // Each path is followed by one null character, so paths a and b become a\0b\0;
            // SHFileOperator adds the closing \0\0.
            string joinedPath = "";
            foreach (string str in dropFileNames)
            {
                joinedPath = joinedPath + str + "\0";
            }

            if(IsCut(data))
            {
                shFileOperator.OperationMove(new System.Windows.Interop.WindowInteropHelper(parent).Handle, joinedPath, toPath);
            }
            else
            {
                shFileOperator.OperationCopy(new System.Windows.Interop.WindowInteropHelper(parent).Handle, joinedPath, toPath);
            }

        }

        /// <summary>
        /// True when the data carries a Preferred DropEffect stream whose first byte is 2, the
        /// value the cut item writes. Data without that stream counts as a copy.
        /// </summary>
        private bool IsCut(System.Windows.Forms.IDataObject data)
        {
            MemoryStream ms = (MemoryStream)data.GetData("Preferred DropEffect");
            if (ms != null && ms.ReadByte() == 2) return true;
            return false;
        }

        #endregion

        #region Image

        /// <summary>
        /// Asks the shell for the path's small icon and converts it to a WPF bitmap. Returns null
        /// when the call fails, which leaves the row's image empty.
        /// </summary>
        private BitmapSource GetIconImageFromPath(string path)
        {
            NativeMethods.SHFILEINFO info = new NativeMethods.SHFILEINFO();

            var ret = NativeMethods.SHGetFileInfo(
                path,
                0,
                ref info,
                (uint)Marshal.SizeOf(info),
                NativeMethods.SHGFI_ICON |
                NativeMethods.SHGFI_SMALLICON);

            if (ret != IntPtr.Zero)
            {
                var icon = System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(
                    info.hIcon,
                    System.Windows.Int32Rect.Empty,
                    null);

                // The icon handle from SHGetFileInfo is freed once the conversion is done.
                NativeMethods.DestroyIcon(info.hIcon);

                return icon;
            }
            return null;
        }

        /// <summary>
        /// Returns the shared arrow, decoding it here only if SetUpMyMenuItem hasn't already;
        /// returns null if decoding fails.
        /// </summary>
        private BitmapImage GetIconImageFromBase64String(string base64string)
        {
            if(iconImage == null)
            {
                try
                {
                    
                    using (var stream = new System.IO.MemoryStream(Convert.FromBase64String(base64string)))
                    {
                        var image = new BitmapImage();
                        image.BeginInit();
                        image.CacheOption = BitmapCacheOption.OnLoad;
                        image.StreamSource = stream;
                        image.EndInit();
                        iconImage = image;
                    }

                }
                catch
                {
                }
            }
            return iconImage;
        }

        #endregion
    }
}
