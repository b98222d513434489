/*
 * Shows a folder's contents as a chain of borderless, topmost popup windows, one window per folder
 * level, and drives them by mouse and keyboard. Every open window is kept in the static MyMenus
 * list with a Number that is its depth, the root being 1. Activating or closing a window closes
 * every deeper one. One shared DispatcherTimer polls the keyboard and mouse about every 30 ms and
 * sends arrow and Enter presses to the deepest window, with its own key repeat; Alt or an outside
 * click closes everything. The selected row is marked only by its opaque grey background, which
 * SelectItem and the Right and Enter actions read back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using Microsoft.Win32; //https://support.microsoft.com/ja-jp/help/830473/how-to-add-a-reference-to-the-microsoft-win32-namespace-by-using-visual-c
using System.Windows.Interop;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Forms;
using LanraFen;

namespace WPFControls
{
    public class MyMenu : Window
    {
        /// <summary>
        /// Open menu windows. Each constructor appends itself and each Closed handler removes it,
        /// so the close loops below walk this list backwards.
        /// </summary>
        public static List<MyMenu> MyMenus = new List<MyMenu>();
        public bool IsClosed = false;// スクロール可能であり、ウィンドウが消えたあとも最終表示の項目を押すことが出来てしまうので
        /// <summary>
        /// False while a new window is still appearing. MyMenuItem.OpenMenu does nothing until that
        /// window's ContentRendered sets it back to true.
        /// </summary>
        public static bool IsIdle = false;
        /// <summary>
        /// Whether copied paths get wrapped in quotes. Each constructor overwrites this shared
        /// value with its own argument.
        /// </summary>
        public static bool IsQuot = true;
        /// <summary>
        /// Becomes true on the first timer tick with no mouse button down. Only after that can a
        /// press outside every menu close them all.
        /// </summary>
        private static bool wasNotMouseDown = false;// マウスが押される前にタイマーが作動してしまうので
        /// <summary>
        /// Reset by each constructor and set on any tick where Enter is up, so an Enter still held
        /// from opening the menu does nothing.
        /// </summary>
        private static bool isEnterKeyUpped = false;//Enterの途中に長押しが効いてしまうので
        private static bool isLeftAltKeyUpped = false;//Alt途中に長押しが効いてしまうので
        private static bool isRightAltKeyUpped = false;
        /// <summary>
        /// Code of the key that acted on the last tick, 1 to 7, or 0 when no handled key is held.
        /// </summary>
        private static int intervalCounter1 = 0;//リピート効果をつけるためのカウンター1
        /// <summary>
        /// Ticks skipped while the same key stays held. After 15 such ticks the key acts on every
        /// tick.
        /// </summary>
        private static int intervalCounter2 = 0;//リピート効果をつけるためのカウンター2
        /// <summary>
        /// Single timer shared by all windows. InitializeTimer creates it only when it is null, and
        /// CloseAll stops it and sets it to null.
        /// </summary>
        private static DispatcherTimer timer;
        private DockPanel dockPanel;
        private string path;
        /// <summary>
        /// Index into dockPanel.Children of the highlighted row, kept in step by SelectItem and the
        /// arrow keys.
        /// </summary>
        public int SelectedIndex = 0;
        /// <summary>
        /// Depth of this window: the root gets 1 and each submenu gets its parent's value plus one.
        /// </summary>
        public int Number = 0;
        /// <summary>
        /// Target position. For the root it arrives in device pixels, and ShowAfterRendered
        /// converts it to DIPs.
        /// </summary>
        private int x;
        private int y;

        /// <summary>
        /// Decodes the shared arrow image before any menu row is built.
        /// </summary>
        public static void SetUpMyMenu()
        {
            MyMenuItem.SetUpMyMenuItem();
        }

        /// <summary>
        /// Builds and shows one menu level for the folder at _path, where _number is the parent's
        /// Number or 0 for the root. The key-up flags are cleared first so keys still held from the
        /// action that opened this menu don't fire again.
        /// </summary>
        public MyMenu(string _path, bool _isQuot, int _x = 0, int _y = 0, int _number = 0, MyMenu parent = null)
        {
            wasNotMouseDown = false;
            isEnterKeyUpped = false;
            isLeftAltKeyUpped = false;
            isRightAltKeyUpped = false;

            DoStyleSetting(_path, _isQuot, _x, _y, _number);

            this.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 40, 40, 40));
            this.dockPanel = new DockPanel();
            AddMyMenuItems(); // DockPanelにMyMenuItemを追加していく
            Border border = new Border() { BorderBrush = System.Windows.Media.Brushes.Silver, BorderThickness = new Thickness(1), Child = this.dockPanel };
            ScrollViewer sv = new ScrollViewer() { Content = border };
            // The ScrollViewer lets a window whose height ShowAfterRendered caps scroll through
            // its rows.
            this.Content = sv;

            MyMenus.Add(this);

            // Must come last, because the window is shown in here. The rows and the list entry
            // already exist by then, and the handlers are attached before Show so ContentRendered
            // can reach them.
            SetUpMyMenuEvents(parent);
        }

        private void DoStyleSetting(string _path, bool _isQuot, int _x = 0, int _y = 0, int _number = 0)
        {
            this.path = _path;
            this.Number = _number + 1;
            MyMenu.IsQuot = _isQuot;
            this.x = _x;
            this.y = _y;
            this.Title = "Menu";
            this.ShowInTaskbar = false;
            this.Topmost = true;
            this.WindowStyle = WindowStyle.None;
            this.ResizeMode = ResizeMode.NoResize;
            this.SizeToContent = SizeToContent.WidthAndHeight;
        }

        private void SetUpMyMenuEvents(MyMenu parent)
        {
            // Focusing a window dismisses every submenu deeper than it.
            this.Activated += (s, e) =>
            {
                this.CloseMoreThan();
            };
            this.Closed += (s, e) =>
            {
                try
                {
                    MyMenu.MyMenus.Remove(this);
                    IsClosed = true;// スクロール可能であり、ウィンドウが消えたあとも最終表示の項目を押すことが出来てしまうので
                }
                catch
                {
                }
                // Closing cascades: each deeper window closed here runs this same handler in turn.
                this.CloseMoreThan();
            };
            this.ContentRendered += (s, e) =>
            {
                // Only the first window to render creates the timer; later calls return at once.
                this.InitializeTimer();

                // 最上部項目を初期選択状態に
                {
                    // Highlights the first row only if it is a MyMenuItem, since an empty folder
                    // shows a Label instead. SelectedIndex already starts at 0.
                    if (this.dockPanel.Children[0].GetType() == typeof(MyMenuItem))
                    {
                        ((MyMenuItem)this.dockPanel.Children[0]).Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 128, 128, 128));
                    }
                }

                MyMenu.IsIdle = true;// ウィンドウの出現が終わるまで、自動でホバーサブウィンドウが作られないようにする
            };

            ShowAfterRendered(parent);
        }

        /// <summary>
        /// Clears every row's highlight by setting its grey to fully transparent. The placeholder
        /// Label is skipped.
        /// </summary>
        public void ResetColor()
        {
            for (int i = 0; i < this.dockPanel.Children.Count; i++)
            {
                if (this.dockPanel.Children[i].GetType() == typeof(MyMenuItem))
                {
                    ((MyMenuItem)this.dockPanel.Children[i]).Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(0, 128, 128, 128));
                }
            }
        }

        /// <summary>
        /// Sets SelectedIndex to the first row whose brush prints as #FF808080, the opaque grey
        /// 255,128,128,128 used for the highlight. Leaves it unchanged when no row is highlighted.
        /// </summary>
        public void SelectItem()
        {
            for (int i = 0; i < this.dockPanel.Children.Count; i++)
            {
                if (this.dockPanel.Children[i].GetType() == typeof(MyMenuItem))
                {
                    if (((MyMenuItem)this.dockPanel.Children[i]).Background.ToString() == "#FF808080")
                    {
                        this.SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the panel with one MyMenuItem per visible subfolder and then one per visible file,
        /// stopping at 1000 rows.
        /// </summary>
        private void AddMyMenuItems()
        {
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

            {
                this.dockPanel.Children.Clear();
                // Any exception, such as a folder that can't be read, ends the listing but keeps
                // the rows already added.
                try
                {
                    foreach (var item in Directory.GetDirectories(this.path))
                    {
                        DirectoryInfo info = new DirectoryInfo(item);
                        // Entries with the Hidden attribute are left out.
                        if ((info.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                        {
                            MyMenuItem myMenuItem = new MyMenuItem(item, this);
                            this.dockPanel.Children.Add(myMenuItem);
                            DockPanel.SetDock(myMenuItem, Dock.Top);

                            // The count passes 999 when the 1000th row is added. The listing stops
                            // there, and the file loop below is skipped.
                            if (this.dockPanel.Children.Count > 999)
                            {
                                break;
                            }
                        }
                    }
                    if (this.dockPanel.Children.Count <= 999)
                    {
                        foreach (var item in Directory.GetFiles(this.path))
                        {
                            FileInfo info = new FileInfo(item);
                            if ((info.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                            {
                                MyMenuItem myMenuItem = new MyMenuItem(item, this);
                                this.dockPanel.Children.Add(myMenuItem);
                                DockPanel.SetDock(myMenuItem, Dock.Top);

                                if (this.dockPanel.Children.Count > 999)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // アクセスが許可されないディレクトリなど
                }
            }

            // The cursor is restored even after a failed listing, because the catch above swallows
            // the error.
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Arrow;
            // ひとつもアイテムがない場合、代用のアイテムを表示する
            if (this.dockPanel.Children.Count == 0)
            {
                // The placeholder is a Label, so every MyMenuItem type check skips it and nothing
                // can be highlighted.
                System.Windows.Controls.Label label = new System.Windows.Controls.Label();
                label.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 255));
                label.Content = "（なし）";
                this.dockPanel.Children.Add(label);
            }
        }

        /// <summary>
        /// Runs one keyboard action on this window. Code 1 moves the highlight down, 2 moves it up,
        /// 3 closes this submenu, 4 opens the highlighted folder and 5 opens the highlighted path;
        /// other codes do nothing.
        /// </summary>
        public void ExecuteKeyDownMethod(int code)
        {
            switch (code)
            {
                case 1:
                    this.ResetColor();

                    this.SelectedIndex++;
                    // Clamps at the last row, so holding Down stays on the bottom item.
                    if (this.SelectedIndex > this.dockPanel.Children.Count - 1)
                    {
                        this.SelectedIndex = this.dockPanel.Children.Count - 1;
                    }

                    // BringIntoView scrolls the ScrollViewer when the window's height is capped.
                    if (this.dockPanel.Children[this.SelectedIndex].GetType() == typeof(MyMenuItem))
                    {
                        ((MyMenuItem)this.dockPanel.Children[this.SelectedIndex]).Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 128, 128, 128));
                        ((MyMenuItem)this.dockPanel.Children[this.SelectedIndex]).BringIntoView();
                    }
                    break;

                case 2:
                    this.ResetColor();

                    this.SelectedIndex--;
                    // Clamps at the first row.
                    if (this.SelectedIndex < 0)
                    {
                        this.SelectedIndex = 0;
                    }

                    if (this.dockPanel.Children[this.SelectedIndex].GetType() == typeof(MyMenuItem))
                    {
                        ((MyMenuItem)this.dockPanel.Children[this.SelectedIndex]).Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 128, 128, 128));
                        ((MyMenuItem)this.dockPanel.Children[this.SelectedIndex]).BringIntoView();
                    }
                    break;

                case 3:
                    // The root has Number 1 and is never closed by Left. For Number 3, closing
                    // every window above 2 closes this one and anything deeper, handing the keys
                    // back to the parent.
                    if (this.Number > 1)
                    {
                        this.CloseMoreThanNumber(this.Number - 1);
                    }
                    break;

                case 4:
                    {
                        for (int i = 0; i < this.dockPanel.Children.Count; i++)
                        {
                            if (this.dockPanel.Children[i].GetType() == typeof(MyMenuItem))
                            {
                                MyMenuItem myMenuItem = (MyMenuItem)this.dockPanel.Children[i];
                                // Only the first highlighted row counts. OpenMenu opens a submenu
                                // only when that row is a folder.
                                if (myMenuItem.Background.ToString() == "#FF808080")
                                {
                                    myMenuItem.OpenMenu();
                                    return;
                                }
                            }
                        }
                    }
                    break;

                case 5:
                    {
                        for (int i = 0; i < this.dockPanel.Children.Count; i++)
                        {
                            if (this.dockPanel.Children[i].GetType() == typeof(MyMenuItem))
                            {
                                MyMenuItem myMenuItem = (MyMenuItem)this.dockPanel.Children[i];
                                // Enter opens the highlighted path with the shell, and OpenPath
                                // then closes every menu.
                                if (myMenuItem.Background.ToString() == "#FF808080")
                                {
                                    myMenuItem.OpenPath();
                                    return;
                                }
                            }
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the deepest open window, the one with the highest Number; on a tie the earlier
        /// one in the list wins. Returns null when no window is open.
        /// </summary>
        public MyMenu GetActiveMenu()
        {
            if(MyMenus == null || MyMenus.Count < 1)
            {
                return null;
            }

            MyMenu myMenu = null;
            foreach (var item in MyMenus)
            {
                if(myMenu == null)
                {
                    myMenu = item;
                }

                if(myMenu.Number < item.Number)
                {
                    myMenu = item;
                }
            }
            return myMenu;
        }

        /// <summary>
        /// Starts the shared 30 ms polling timer that handles outside clicks, arrow keys, Enter and
        /// Alt for all windows.
        /// </summary>
        private void InitializeTimer()
        {
            if(MyMenu.timer != null)
            {
                return;
            }

            MyMenu.timer = new DispatcherTimer(DispatcherPriority.Normal);
            timer.Interval = TimeSpan.FromSeconds(0.03d);
            timer.Tick += (s, e) => {

                // マウスがクリックされていないなら
                if (wasNotMouseDown)
                {
                    // A mouse button pressed while no menu window is active is taken as a click
                    // elsewhere, so every menu closes.
                    if (System.Windows.Forms.Control.MouseButtons != 0)
                    {
                        // メニューのすべてがフォーカスされていないと => 一つのメニューにキーボードと「マウスドラッグによるクリック」を混用した際、
                        // フォーカスがないメニューを選択していると、押してもCloseAllが呼ばれない問題の解決
                        try
                        {
                            if (MyMenus.All(m => !m.IsActive))
                            {
                                MyMenu.CloseAll();
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                //====================================================================================================

                // 下
                if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Down) && !System.Windows.Input.Keyboard.IsKeyDown(Key.Up))
                {
                    // Repeat logic, the same for every key. The first tick with the key acts and
                    // records its code, the next 15 ticks only count up, and from the 16th tick on
                    // it acts every tick, so repeat starts after about 0.45 s. The early return
                    // also skips the flag updates at the end of the tick. Holding Up and Down
                    // together matches neither branch.
                    if(intervalCounter1 == 1 && intervalCounter2 < 15)
                    {
                        intervalCounter2 ++;
                        return;
                    }
                    else
                    {
                        try
                        {
                            // Keys go to the deepest window, not to the window that created the
                            // timer.
                            MyMenu activeMenu = GetActiveMenu();
                            if (activeMenu != null)
                            {
                                activeMenu.ExecuteKeyDownMethod(1);
                            }
                        }
                        catch
                        {
                        }
                        intervalCounter1 = 1;
                    }
                }
                // 上
                else if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Up) && !System.Windows.Input.Keyboard.IsKeyDown(Key.Down))
                {
                    if (intervalCounter1 == 2 && intervalCounter2 < 15)
                    {
                        intervalCounter2++;
                        return;
                    }
                    else
                    {
                        try
                        {
                            MyMenu activeMenu = GetActiveMenu();
                            if (activeMenu != null)
                            {
                                activeMenu.ExecuteKeyDownMethod(2);
                            }
                        }
                        catch
                        {
                        }
                        intervalCounter1 = 2;
                    }
                }
                // 左
                else if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Left) && !System.Windows.Input.Keyboard.IsKeyDown(Key.Right))
                {
                    if (intervalCounter1 == 3 && intervalCounter2 < 15)
                    {
                        intervalCounter2++;
                        return;
                    }
                    else
                    {
                        try
                        {
                            MyMenu activeMenu = this.GetActiveMenu();
                            if (activeMenu != null)
                            {
                                activeMenu.ExecuteKeyDownMethod(3); 
                            }
                        }
                        catch
                        {
                        }
                        intervalCounter1 = 3;
                    }
                }
                // 右
                else if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Right) && !System.Windows.Input.Keyboard.IsKeyDown(Key.Left))
                {
                    if (intervalCounter1 == 4 && intervalCounter2 < 15)
                    {
                        intervalCounter2++;
                        return;
                    }
                    else
                    {
                        try
                        {
                            MyMenu activeMenu = this.GetActiveMenu();
                            if (activeMenu != null)
                            {
                                activeMenu.ExecuteKeyDownMethod(4);
                            }
                        }
                        catch
                        {
                        }
                        intervalCounter1 = 4;
                    }
                }
                //Enter
                else if (isEnterKeyUpped && System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Return))
                {
                    // Enter acts only after it has been seen released since the last menu was
                    // created.
                    if (intervalCounter1 == 5 && intervalCounter2 < 15)
                    {
                        intervalCounter2++;
                        return;
                    }
                    else
                    {
                        try
                        {
                            MyMenu activeMenu = GetActiveMenu();
                            if (activeMenu != null)
                            {
                                activeMenu.ExecuteKeyDownMethod(5);
                            }
                        }
                        catch
                        {
                        }
                        intervalCounter1 = 5;
                    }
                }
                // 左Alt 
                else if (isLeftAltKeyUpped && System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftAlt))
                {
                    // Either Alt key closes every menu and, like Enter, must first have been seen
                    // released.
                    if (intervalCounter1 == 6 && intervalCounter2 < 15)
                    {
                        intervalCounter2++;
                        return;
                    }
                    else
                    {
                        try
                        {
                            MyMenu.CloseAll();
                        }
                        catch
                        {
                        }
                        intervalCounter1 = 6;
                    }
                }
                // 右Alt
                else if (isRightAltKeyUpped && System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.RightAlt))
                {
                    if (intervalCounter1 == 7 && intervalCounter2 < 15)
                    {
                        intervalCounter2++;
                        return;
                    }
                    else
                    {
                        try
                        {
                            MyMenu.CloseAll();
                        }
                        catch
                        {
                        }
                        intervalCounter1 = 7;
                    }
                }
                else
                {
                    // No handled key is down, so the repeat state resets and the next press acts
                    // at once.
                    intervalCounter1 = 0;
                    intervalCounter2 = 0;
                }

                // Enter
                if(System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Return) == false)
                {
                    // A key seen up on any tick arms its branch for later presses.
                    isEnterKeyUpped = true;
                }
                if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftAlt) == false)
                {
                    isLeftAltKeyUpped = true;
                }
                if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.RightAlt) == false)
                {
                    isRightAltKeyUpped = true;
                }

                // 左クリック
                if (System.Windows.Forms.Control.MouseButtons == 0)
                {
                    // From here on an outside click can close the menus, so the press that opened
                    // them is not counted.
                    wasNotMouseDown = true;
                }

            };


            //=========================
            timer.Start();
        }

        /// <summary>
        /// Shows the window once off screen to the right so its Width and Height are known. It then
        /// keeps the window inside the work area vertically, and horizontally beside the parent or
        /// inside the screen.
        /// </summary>
        public void ShowAfterRendered(MyMenu parent)
        {
            // 最前面にある、異なるウィンドウ上でアプリケーションメニューをクリックしたとき、
            // そのウィンドウの右下にメニューが現れる「ように見える」ように
            // 見えない場所に一回表示させることにより、Left, Widthの値が得られるため
            // マウス座標でなく、次の三行で位置を調整している
            this.Left = SystemParameters.WorkArea.Width;
            this.Show();

            if (parent == null)
            {
                // Root coordinates arrive in device pixels, and dividing by the DPI scale gives
                // DIPs; for example, 1500 at scale 1.5 becomes 1000. The caller has already
                // converted submenu coordinates.
                this.x = (int)Math.Round(this.x / GetDpiScaleFactor(this).X);
                this.y = (int)Math.Round(this.y / GetDpiScaleFactor(this).Y);
            }

            this.Top = this.y;
            this.MaxHeight = this.Height;// タスクバーに隠されないように調整すると、引き伸ばせなくなってしまうので
            if (this.Top + this.Height > SystemParameters.WorkArea.Height - 10)
            {
                // Moves the window up so its bottom sits 10 above the work area's bottom. With
                // work height 1040, Top 900 and Height 300, 1200 exceeds 1030, so Top becomes 900
                // - (1200 - 1040 + 10) = 730.
                this.Top = this.Top - ((this.Top + this.Height) - SystemParameters.WorkArea.Height + 10);
                if (this.Top < 0)
                {
                    // The window is taller than the work area, so it is pinned to the top and
                    // capped so the ScrollViewer scrolls.
                    this.Top = 0;
                    this.MaxHeight = SystemParameters.WorkArea.Height - 10;
                }
            }

            //---------------------------
            // xy調節
            if (parent != null)
            {
                if (parent.Left + parent.Width + this.Width > SystemParameters.WorkArea.Width)
                {
                    // A submenu that would pass the right edge opens on the parent's left side
                    // instead.
                    this.x = (int)Math.Round(parent.Left - this.Width);
                }
            }
            else if (this.x + this.Width > SystemParameters.WorkArea.Width)
            {
                // The root is pulled left until its right edge meets the work area's edge.
                this.x = (int)Math.Round(SystemParameters.WorkArea.Width - this.Width);
            }
            // The final clamp keeps the left edge on screen.
            if (this.x < 0)
            {
                this.x = 0;
            }

            this.Left = this.x;
        }





        /// <summary>
        /// ウィンドウを全部閉じる
        /// </summary>
        public static void CloseAll()
        {
            // Stops and drops the shared timer so the next menu built starts a fresh one.
            if (MyMenu.timer != null)
            {
                timer.Stop();
                
            }

            timer = null;

            // Walks backwards because each Close removes that window from MyMenus in its Closed
            // handler. Errors are ignored window by window.
            for (int i = MyMenu.MyMenus.Count - 1; i >= 0; i--)
            {
                try
                {
                    if (MyMenu.MyMenus[i] != null)
                    {
                        MyMenu.MyMenus[i].Close();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 自分よりもNumberの大きいウィンドウを全部閉じる
        /// </summary>
        public void CloseMoreThan()
        {
            // Walks backwards for the same reason as CloseAll. Each window closed here also
            // cascades through its own Closed handler.
            for (int i = MyMenu.MyMenus.Count - 1; i >= 0; i--)
            {
                try
                {
                    if (MyMenu.MyMenus[i] != null)
                    {
                        if (MyMenu.MyMenus[i].Number > this.Number)
                        {
                            MyMenu.MyMenus[i].Close();
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Works like CloseMoreThan but takes the depth as an argument. ExecuteKeyDownMethod passes
        /// Number - 1 to close the current window.
        /// </summary>
        public void CloseMoreThanNumber(int num)
        {
            for (int i = MyMenu.MyMenus.Count - 1; i >= 0; i--)
            {
                try
                {
                    if (MyMenu.MyMenus[i] != null)
                    {
                        if (MyMenu.MyMenus[i].Number > num)
                        {
                            MyMenu.MyMenus[i].Close();
                        }
                    }
                }
                catch
                {
                }
            }
        }

        #region InterMethod

        /// <summary>
        /// Returns the device-pixels-per-DIP factors from the visual's composition target, for
        /// example 1.5 at 144 DPI. Falls back to 1,1 when the visual has no presentation source
        /// yet, so callers use it after Show.
        /// </summary>
        public static System.Windows.Point GetDpiScaleFactor(System.Windows.Media.Visual visual)
        {
            var source = System.Windows.PresentationSource.FromVisual(visual);
            if (source != null && source.CompositionTarget != null)
            {
                return new System.Windows.Point(
                    source.CompositionTarget.TransformToDevice.M11,
                    source.CompositionTarget.TransformToDevice.M22);
            }
            return new System.Windows.Point(1, 1);
        }



        #endregion

    }
}
