/*
 * A borderless, topmost tool-window launcher that shows 12 pages of 12 launcher labels (144 in
 * all) around a central drag handle, and is shown and hidden by fading its Opacity. Hot keys,
 * tray-icon clicks, global double-clicks and the close and minimize labels only change isVisible
 * through SwitchMainForm, ShowMainForm or HideMainForm; timer2_Tick then applies that request by
 * positioning the form at the cursor or fading it out. Dragging from panel1 draws a line on
 * CanvasForm, selects pages and labels under the cursor, shows NeCopyForm once the drag is longer
 * than the form width, and launches the label under the release point. IsMoving is shared state:
 * while a drag runs, key handling, hot keys, page toggling and timer2 are suspended, and timer1
 * cancels the drag if another window takes the foreground. Settings are loaded in the constructor
 * and written back on close or after the config dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace LanraFen
{
    public class MainForm : Form
    {
        /// <summary>
        /// Assigned outside this class; timer2_Tick dereferences it when cursor correction is
        /// enabled.
        /// </summary>
        public static MainForm Instance { get; set; }
        /// <summary>
        /// Holds -1 until MainForm_Load calls SelectPage(0), then stays within 0..11; page n owns
        /// LauncherLabelArray indices n*12 to n*12+11.
        /// </summary>
        public int SelectedPageIndex { get; set; }
        /// <summary>
        /// When true at the end of a fade-out, the minimize/restore step is skipped once and the
        /// flag is reset.
        /// </summary>
        public bool IsMenuShown { get; set; }
        /// <summary>
        /// True from a panel1 mouse-down until mouse-up or until timer1 cancels the drag.
        /// </summary>
        public bool IsMoving { get; set; } = false;
        public bool IsMainFormClosed { get; set; } = false;
        /// <summary>
        /// Set by the Application.Idle handler in the constructor; nothing in this class resets it.
        /// </summary>
        public bool IsApplicationIdle { get; set; } = false;
        /// <summary>
        /// Lets the SizeChanged handler accept the Minimized state during timer2_Tick's
        /// minimize-and-restore step.
        /// </summary>
        public bool IsAllowSizeChange { get; set; } = false;
        static readonly int WS_EX_TOOLWINDOW = 0x00000080;
        /// <summary>
        /// Adding WS_EX_TOOLWINDOW to the extended window style makes Windows treat this as a tool
        /// window, which keeps it out of the Alt+Tab list.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= WS_EX_TOOLWINDOW;
                return cp;
            }
        }
        /// <summary>
        /// Index is page*12 + slot, and each label's Tag holds that same index, which the arrow-key
        /// navigation relies on.
        /// </summary>
        public LauncherLabel[] LauncherLabelArray = new LauncherLabel[144];
        public HotKeyManager MainFormHotKeyManager;
        /// <summary>
        /// Replaced by the registration message in SetUpHotKey when the LanraFen hot key is
        /// enabled; otherwise this default text is kept.
        /// </summary>
        public string HotKeyText = "ホットキーは登録されていません";
        private CanvasForm canvasForm;
        private ContentForm contentForm;
        private NeCopyForm neCopyForm;
        /// <summary>
        /// isHaveFirstPoint, firstPoint and isFirstMove describe the current panel1 drag; all three
        /// are reset on mouse-up and by timer1.
        /// </summary>
        private bool isHaveFirstPoint;
        private Point firstPoint = new Point(0, 0);
        private bool isFirstMove = true;
        /// <summary>
        /// Ordered by page index by GetPageLabelArray, not by the designer field names.
        /// </summary>
        private PageLabel[] PageLabelArray = new PageLabel[12];
        private Pen penLightGray = new Pen(Color.LightGray, 5);
        private Pen penDimGray = new Pen(Color.DimGray, 5);
        private bool isShowing = false;
        private MouseActionListener mouseActionListener;
        /// <summary>
        /// The launcher label last focused during a drag, so its focus can be released when the
        /// cursor moves off it.
        /// </summary>
        private Control preLauncherLabel;
        private bool isHaveMouseDownPoint = false;
        /// <summary>
        /// The requested visibility; timer2_Tick compares it with isHided and carries out the
        /// change.
        /// </summary>
        private bool isVisible = false;
        /// <summary>
        /// Starts true, so the first show request positions the form at the cursor.
        /// </summary>
        private bool isHided = true;
        /// <summary>
        /// Ensures the end-of-fade work in timer2_Tick runs once per hide; a show request clears
        /// it.
        /// </summary>
        private bool isHideCompleted = false;
        /// <summary>
        /// Set when a drag ends with NeCopyForm visible, so NeCopyForm is brought to the foreground
        /// after the fade-out finishes.
        /// </summary>
        private bool isNeCopyActivate = false;
        private Point mouseDownPoint = new Point(0, 0);
        private SettingsManager settingsManager = new SettingsManager();
        private float dpiScaleX = 1.0f;
        private float dpiScaleY = 1.0f;
        private IContainer components = null;
        private Label label1;
        private Label label2;
        private PageLabel pageLabel1;
        private PageLabel pageLabel2;
        private PageLabel pageLabel3;
        private PageLabel pageLabel4;
        private PageLabel pageLabel5;
        private PageLabel pageLabel6;
        private PageLabel pageLabel7;
        private PageLabel pageLabel8;
        private PageLabel pageLabel9;
        private PageLabel pageLabelFirst;
        private PageLabel pageLabel11;
        private PageLabel pageLabel12;
        private NotifyIcon notifyIcon1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 終了XToolStripMenuItem;
        private Label label3;
        private System.Windows.Forms.Timer timer1;
        private Label label4;
        private CustomPanel panel1;
        private System.Windows.Forms.Timer timer2;
        /// <summary>
        /// Scales a coordinate designed at 120 DPI to the current screen; at 96 DPI the scale is
        /// 0.8, so 375 becomes 300, and at 144 DPI it is 1.2, so 375 becomes 450.
        /// </summary>
        public int GetDpiSupportedX(int x)
        {
            return (int)Math.Round(x * dpiScaleX);
        }
        public int GetDpiSupportedY(int y)
        {
            return (int)Math.Round(y * dpiScaleY);
        }
        public MainForm()
        {
            using (Graphics g = CreateGraphics())
            {
                // Dividing by 120 matches the form's AutoScaleDimensions of 120, so design-time
                // pixel values map to 1.0 at that DPI.
                dpiScaleX = g.DpiX / 120; 
                dpiScaleY = g.DpiY / 120;
            }   

            WPFControls.MyMenu.SetUpMyMenu();
            SetUpSendTo();
            // Read from the same path that SaveAppSettings writes to.
            settingsManager.LoadSettings(Program.AppDirectory + @"\LanraFenAndNeCopy_Settings\appSettings.config");            
            Application.Idle += (s, e) => {
                IsApplicationIdle = true;
            };
            InitializeComponent();
            MouseDown += MainForm_MouseDown;
            MouseMove += MainForm_MouseMove;
            MouseUp += MainForm_MouseUp;
            MouseWheel += MainForm_MouseWheel;
            KeyDown += MainForm_KeyDown;
            // NeCopyForm is closed and the settings are saved whenever this form closes, whether
            // through the tray menu or the × label.
            FormClosing += (s, e) =>
            {
                GetNeCopyForm().Close();
                IsMainFormClosed = true;
                SaveAppSettings();
            };
            // GetCanvasForm and GetNeCopyForm also Show their forms, so both windows exist from
            // startup; ContentForm is only created here.
            canvasForm = GetCanvasForm();
            contentForm = GetContentForm();
            neCopyForm = GetNeCopyForm();
            panel1.MouseDown += panel1_MouseDown;
            panel1.MouseMove += panel1_MouseMove;
            panel1.MouseUp += panel1_MouseUp;

            // A left click toggles the launcher; a right click opens the tray menu at the cursor.
            notifyIcon1.MouseClick += (s, e) =>
            {
                if (e.Button == MouseButtons.Left)
                {
                    SwitchMainForm();
                }
                else if (e.Button == MouseButtons.Right)
                {
                    contextMenuStrip1.Show(Cursor.Position);
                }
            };

            // Both icons are resampled to their label sizes, and the background is rescaled by the
            // DPI factors so it lines up with the scaled launcher positions.
            label3.Image = new Bitmap(label3.Image, new Size(label3.Width, label3.Height));
            label4.Image = new Bitmap(label4.Image, new Size(label4.Width, label4.Height));
            BackgroundImage = new Bitmap(BackgroundImage, new Size(GetDpiSupportedX(BackgroundImage.Width), GetDpiSupportedY(BackgroundImage.Height)));
        }
        /// <summary>
        /// The order matters: the labels must exist before SelectPage. SelectedPageIndex is set to
        /// -1 so the unforced SelectPage(0) is not skipped by its same-page check.
        /// ChangePageVisible then flips every page label from its designer state.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)// フォームが表示される直前に1回だけ行う処理
        {
            mouseActionListener = new MouseActionListener(this);            
            mouseActionListener.MouseAction += MouseActionListener_MouseAction;
            GetLauncherLabelArray();
            GetPageLabelArray();
            SelectedPageIndex = -1;
            SelectPage(0);
            ChangePageVisible();
            FontInstaller.Instance.Install(this);
            // The form is kept in the Normal state; any minimize or maximize is undone unless
            // IsAllowSizeChange is set.
            SizeChanged += (s, eventArgs) => {
                if (IsAllowSizeChange)
                {
                    return;
                }
                if (WindowState != FormWindowState.Normal)
                {
                    WindowState = FormWindowState.Normal;
                }
            };
            // The handler is attached before SetUpHotKey registers the keys, so presses are
            // delivered from the start.
            MainFormHotKeyManager = new HotKeyManager(this);
            MainFormHotKeyManager.HotKey += HotKeyManager_HotKey;
            SetUpHotKey();
            // With no Interval set in the designer, both timers tick at the WinForms default of
            // 100 ms.
            timer1.Start();
            timer2.Start();
            // Not awaited; icons are filled in after the form has loaded.
            SetLauncherLabelImage();
        }
        /// <summary>
        /// Creates the send-to folder if needed and, only when it has no files at the top level,
        /// seeds it with a single shortcut to the Windows Notepad executable.
        /// </summary>
        private void SetUpSendTo()
        {
            if (!Directory.Exists(Program.AppDirectory + @"\LanraFenAndNeCopy_SendTo"))
            {
                Directory.CreateDirectory(Program.AppDirectory + @"\LanraFenAndNeCopy_SendTo");
            }
            if (Directory.GetFiles(Program.AppDirectory + @"\LanraFenAndNeCopy_SendTo", "*", SearchOption.TopDirectoryOnly).Length == 0)
            {
                var shortcutManager = new ShortcutManager();
                shortcutManager.CreateShortcut("C:\\Windows\\notepad.exe", Program.AppDirectory + @"\LanraFenAndNeCopy_SendTo\メモ帳で開く.lnk", "");
            }
        }
        /// <summary>
        /// The same message variable is passed by ref to both registrations; each result goes to
        /// the form whose hot key was just registered.
        /// </summary>
        private void SetUpHotKey()
        {
            string message = null;
            if (AppSettings.Instance.IsUseHotKeyLanraFen)
            {
                MainFormHotKeyManager.AddHotKey(new HotKeyManager.HotKeyValue(AppSettings.Instance.HotKeyKeyLanraFen, (HotKeyManager.ModifierKeysType) AppSettings.Instance.HotKeyModifierKeysLanraFen, GenericFields.LanraFenFormHotKeyId), ref message);
                HotKeyText = message;
            }
            if (AppSettings.Instance.IsUseHotKeyNeCopy)
            {
                MainFormHotKeyManager.AddHotKey(new HotKeyManager.HotKeyValue(AppSettings.Instance.HotKeyKeyNeCopy, (HotKeyManager.ModifierKeysType)AppSettings.Instance.HotKeyModifierKeysNeCopy, GenericFields.NeCopyFormHotKeyId), ref message);
                GetNeCopyForm().HotKeyText = message;
            }
        }
        /// <summary>
        /// MouseDown, MouseMove and MouseUp on the form background drag the whole window by the
        /// grab point.
        /// </summary>
        private void MainForm_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                mouseDownPoint = new Point(e.X, e.Y);
                isHaveMouseDownPoint = true;
            }
        }
        private void MainForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (isHaveMouseDownPoint) 
            {
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    // e is client-relative and the form moves with it, so each move shifts the
                    // form by the offset from the grab point; with the press at (10,10) and the
                    // cursor at (15,12), the form moves by (5,2).
                    Location = new Point(Location.X + e.X - mouseDownPoint.X, Location.Y + e.Y - mouseDownPoint.Y);
                }
            }
        }
        private void MainForm_MouseUp(object sender, MouseEventArgs e)
        {
            isHaveMouseDownPoint = false;
        }
        /// <summary>
        /// Lets other code route a wheel event through OnMouseWheel, so MainForm_MouseWheel handles
        /// it as if the form had received it.
        /// </summary>
        public void DoMouseWheel(MouseEventArgs e)
        {
            OnMouseWheel(e);
        }
        private void MainForm_MouseWheel(object sender, MouseEventArgs e)
        {
            // A positive delta goes to the previous page and a negative delta to the next page;
            // SelectPageByKey clamps at pages 0 and 11.
            if (0 < e.Delta)
            {
                SelectPageByKey("Down");
            }
            else
            {
                SelectPageByKey("Up");
            }
        }
        /// <summary>
        /// Lets other code route a key event through OnKeyDown, so MainForm_KeyDown handles it.
        /// </summary>
        public void DoKeyDown(KeyEventArgs e)
        {
            OnKeyDown(e);
       }
        /// <summary>
        /// KeyPreview is set in the designer, so the form sees keys before its child labels. Ctrl
        /// toggles page mode, the arrow keys move the label focus or change the page, and Enter and
        /// Alt act on the focused label.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (IsMoving)
            {
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.ControlKey:
                    {
                        ChangePageVisible();
                    }
                    break;
                case Keys.Right:
                    {
                        SelectLauncherLabelByKey("Right");
                    }
                    break;
                case Keys.Left:
                    {
                        SelectLauncherLabelByKey("Left");
                    }
                    break;
                case Keys.Up:
                    {
                        SelectPageByKey("Up");
                    }
                    break;
                case Keys.Down:
                    {
                        SelectPageByKey("Down");
                    }
                    break;
                case Keys.Enter:
                    {
                        foreach (var label in LauncherLabelArray.Where(l => l.Visible))
                        {
                            // The focused label is recognised only by a BackColor of
                            // (176,176,176); the color resets in SelectPage and in the hide paths
                            // also clear that mark.
                            if (label.BackColor == Color.FromArgb(176, 176, 176))
                            {
                                label.Launch();
                                break;
                            }
                        }
                    }
                    break;
                case Keys.Menu:
                    {
                        foreach (var label in LauncherLabelArray.Where(l => l.Visible))
                        {
                            if (label.BackColor == Color.FromArgb(176, 176, 176))
                            {
                                // Label.Location is in this form's client coordinates, so it is
                                // converted to screen coordinates for the menu.
                                label.ShowMenu(PointToScreen(label.Location));
                                break;
                            }
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Does nothing while the page labels are hidden. With no focused label, slot 0 of the
        /// current page gets the focus. Otherwise the focus moves to the neighbouring index and
        /// wraps within the page, because labels on other pages are invisible. On page 2, Right
        /// from tag 35 finds 36 hidden and goes to 24, and Left from tag 24 finds 23 hidden and
        /// goes to 35.
        /// </summary>
        private void SelectLauncherLabelByKey(string key)
        {
            if (!pageLabelFirst.Visible)
            {
                return;
            }
            LauncherLabel selectedLauncherLabel = null;
            foreach (var label in LauncherLabelArray.Where(l => l.Visible))
            {
                if (label.BackColor == Color.FromArgb(176, 176, 176))
                {
                    selectedLauncherLabel = label;
                    break;
                }
            }
            if (selectedLauncherLabel == null)
            {
                LauncherLabelArray[SelectedPageIndex * 12].SetFocus("");
                return;
            }
            selectedLauncherLabel.ReleaseFocus();
            int tag = (int)selectedLauncherLabel.Tag;
            switch (key)
            {
                case "Right":
                    {
                        // Tag 143 has no next index, so it wraps to slot 0 of the current page
                        // directly.
                        if (tag == 143)
                        {
                            LauncherLabelArray[SelectedPageIndex * 12].SetFocus("");
                        }
                        else
                        {
                            if (LauncherLabelArray[tag + 1].Visible)
                            {
                                LauncherLabelArray[tag + 1].SetFocus("");
                            }
                            else
                            {
                                LauncherLabelArray[SelectedPageIndex * 12].SetFocus("");
                            }
                        }
                    }
                    break;
                case "Left":
                    {
                        // Tag 0 has no previous index, so it wraps to slot 11 of page 0, which is
                        // index 11.
                        if (tag == 0)
                        {
                            LauncherLabelArray[SelectedPageIndex * 12 + 11].SetFocus("");
                        }
                        else
                        {
                            if (LauncherLabelArray[tag - 1].Visible)
                            {
                                LauncherLabelArray[tag - 1].SetFocus("");
                            }
                            else
                            {
                                LauncherLabelArray[SelectedPageIndex * 12 + 11].SetFocus("");
                            }
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// "Up" moves to the next page index and "Down" to the previous one, stopping at 11 and 0
        /// without wrapping.
        /// </summary>
        private void SelectPageByKey(string key)
        {
            if (!pageLabelFirst.Visible)
            {
                return;
            }
            switch (key)
            {
                case "Up":
                    {
                        if (SelectedPageIndex == 11)
                        {
                            return;
                        }
                        SelectPage(SelectedPageIndex + 1);
                    }
                    break;
                case "Down":
                    {
                        if (SelectedPageIndex == 0)
                        {
                            return;
                        }
                        SelectPage(SelectedPageIndex - 1);
                    }
                    break;
            }
        }
        private void MouseActionListener_MouseAction(object sender, MouseActionListener.MouseActionEventArgs e)
        {
            // Double-clicks on the drag handle are ignored so they do not also toggle a form.
            if (panel1.ClientRectangle.Contains(panel1.PointToClient(Cursor.Position)))
            {
                return;
            }
            // In each taskbar and screen case, LanraFen is checked before NeCopy, so at most one
            // form is toggled per double-click. On the screen, only a middle double-click is
            // handled.
            if (IsContainedTaskbar())
            {
                if (e.MouseAction == MouseActionListener.DoubleClickLeft)
                {
                    if (AppSettings.Instance.SwitchFromsTaskbarLeft[AppSettings.LanraFen])
                    {
                        SwitchMainForm();
                    }
                    else if (AppSettings.Instance.SwitchFromsTaskbarLeft[AppSettings.NeCopy])
                    {
                        GetNeCopyForm().SwitchNeCopyForm();
                    }
                }
                else if (e.MouseAction == MouseActionListener.DoubleClickMiddle)
                {
                    if (AppSettings.Instance.SwitchFromsTaskbarMiddle[AppSettings.LanraFen])
                    {
                        SwitchMainForm();
                    }else if(AppSettings.Instance.SwitchFromsTaskbarMiddle[AppSettings.NeCopy])
                    {
                        GetNeCopyForm().SwitchNeCopyForm();
                    }
                }
            }
            else if (e.MouseAction == MouseActionListener.DoubleClickMiddle)
            {
                if (AppSettings.Instance.SwitchFromsScreenMiddle[AppSettings.LanraFen])
                {
                    SwitchMainForm();
                }
                else if (AppSettings.Instance.SwitchFromsScreenMiddle[AppSettings.NeCopy])
                {
                    GetNeCopyForm().SwitchNeCopyForm();
                }
            }
        }
        /// <summary>
        /// Only the strip between the bottom of the working area and the bottom of the screen
        /// counts. With 1920x1080 bounds and a working area 1040 high, the rectangle is
        /// (0,1040,1920,40). It starts at x 0 and y equal to the working-area height, so it lines
        /// up with screen coordinates only when the screen's top-left is at the origin.
        /// </summary>
        private bool IsContainedTaskbar()
        {
            Rectangle r = new Rectangle(0, Screen.GetWorkingArea(this).Height, Screen.GetBounds(this).Width, Screen.GetBounds(this).Height - Screen.GetWorkingArea(this).Height);
            return r.Contains(Cursor.Position);
        }
        private void HotKeyManager_HotKey(object sender, HotKeyManager.HotKeyEventArgs e)
        {
            // Hot keys are ignored during a drag so they do not interfere with drawing mode.
            if (IsMoving)
            {
                return;
            }
            if (e.Id == GenericFields.LanraFenFormHotKeyId)
            {
                SwitchMainForm();
            }else if (e.Id == GenericFields.NeCopyFormHotKeyId)
            {
                GetNeCopyForm().SwitchNeCopyForm();
            }
        }
        /// <summary>
        /// Only changes isVisible; timer2_Tick later fades, positions or hides the form.
        /// </summary>
        public void SwitchMainForm()
        {
            // 親フォーム以外の他画面が表示されていた場合は、メッセージ画面が閉じるのを待つ
            if (Application.OpenForms.FindOne("dialog") != null)
            {
                return;
            }
            if (isVisible)
            {
                isVisible = false;
                return;
            }
            // NeCopy is hidden at once before LanraFen is shown, so the two are never requested to
            // be visible together through this path.
            GetNeCopyForm().HideNeCopyForm(true);
            isVisible = true;
            NativeMethods.SetForegroundWindow(this.Handle);
        }
        /// <summary>
        /// Without isForce, only the request is cleared and timer2_Tick fades the form out. With
        /// isForce, the form disappears at once: setting isHided to true makes timer2_Tick skip its
        /// own label-hiding step, and the next show request repositions the form.
        /// </summary>
        public void HideMainForm(bool isForce = false)
        {
            isVisible = false;
            if (!isForce)
            {
                return;
            }
            // 親フォームをすぐに非表示にしたい場合
            isHided = true;
            Opacity = 0;
            HideContentForm();
            foreach (var label in LauncherLabelArray)
            {
                label.Visible = false;
                label.BackColor = Color.FromArgb(224, 224, 224);
            }
            foreach (var label in PageLabelArray)
            {
                label.Visible = false;
            }
        }
        /// <summary>
        /// Like SwitchMainForm, but it only ever requests showing and does not hide NeCopyForm.
        /// </summary>
        public void ShowMainForm()
        {
            // 親フォーム以外の他画面が表示されていた場合は、メッセージ画面が閉じるのを待つ
            if (Application.OpenForms.FindOne("dialog") != null)
            {
                return;
            }
            isVisible = true;
            NativeMethods.SetForegroundWindow(this.Handle);
        }
        /// <summary>
        /// Puts the form's top-left at the cursor, clamped to the working area. The left and top
        /// checks run first and the right and bottom checks last, so a form larger than the area
        /// ends up aligned right and bottom. With an area 0..1920 wide, a width of 850 and the
        /// cursor at x 1500, x becomes 1070.
        /// </summary>
        private Point AdjustMainFormLocation()
        {
            int x = Cursor.Position.X;
            int y = Cursor.Position.Y;
            Rectangle r = Screen.GetWorkingArea(this);
            if (x<r.Left)
            {
                x = r.Left;
            }
            if (x + Width > r.Right)
            {
                x = r.Right - Width;
            }
            if (y < r.Top)
            {
                y = r.Top;
            }
            if (y + Height > r.Bottom)
            {
                y = r.Bottom - Height;
            }
            Point p = new Point(x, y);
            Location = p;
            return p;
        }
        /// <summary>
        /// When this form is in the foreground, injects a click for each of the left and middle
        /// buttons that is currently held.
        /// </summary>
        private void ClickMainForm()
        {
            if (NativeMethods.GetForegroundWindow() != Handle)
            {
                return;
            }
            if ((MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                DoMouseLeftClick();
            }
            if ((MouseButtons & MouseButtons.Middle) == MouseButtons.Middle)
            {
                DoMouseMiddleClick();
            }
        }
        /// <summary>
        /// Recreates and shows the canvas whenever it is missing or disposed, so callers always get
        /// a live window.
        /// </summary>
        public CanvasForm GetCanvasForm()
        {
            // 初期化済みでないか、すでに破棄されていた場合
            if (canvasForm == null || canvasForm.IsDisposed)
            {
                canvasForm = new CanvasForm();
                canvasForm.Show();
            }
            return canvasForm;
        }
        /// <summary>
        /// Unlike the other two getters, a new ContentForm is not shown here; ShowContentForm makes
        /// it visible.
        /// </summary>
        public ContentForm GetContentForm()
        {
            // 初期化済みでないか、すでに破棄されていた場合
            if (contentForm == null || contentForm.IsDisposed)
            {
                contentForm = new ContentForm();
            }
            return contentForm;
        }
        public NeCopyForm GetNeCopyForm()
        {
            // 初期化済みでないか、すでに破棄されていた場合
            if (neCopyForm == null || neCopyForm.IsDisposed)
            {
                neCopyForm = new NeCopyForm();
                neCopyForm.Show();
            }
            return neCopyForm;
        }
        /// <summary>
        /// p is in this form's client coordinates and is converted to screen coordinates for the
        /// popup.
        /// </summary>
        public void ShowContentForm(Point p, string str)
        {
            var form = GetContentForm();
            form.Location = PointToScreen(p);
            form.SetText(str);
            form.Visible = true;
            // アクティブになっていない場合は、アクティブにする
            if (NativeMethods.GetForegroundWindow() != form.Handle)
            {
                NativeMethods.SetForegroundWindow(form.Handle);
            }
            form.Location = PointToScreen(p);
            form.SetText(str);
            form.Visible = true;
            // アクティブになっていない場合は、アクティブにする
            if (NativeMethods.GetForegroundWindow() != form.Handle)
            {
                NativeMethods.SetForegroundWindow(form.Handle);
            }
        }
        /// <summary>
        /// Goes through GetContentForm, so a disposed popup is replaced by a new hidden one rather
        /// than touched.
        /// </summary>
        public void HideContentForm()
        {
            GetContentForm().Visible = false;
            GetContentForm().Visible = false;
        }
        /// <summary>
        /// ChangePageVisible runs before IsMoving is set because it returns early while IsMoving is
        /// true. The canvas is brought to the foreground and pending messages are processed before
        /// the start point is recorded in screen coordinates.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            ChangePageVisible();
            NativeMethods.SetForegroundWindow(GetCanvasForm().Handle);
            Application.DoEvents();
            firstPoint = panel1.PointToScreen(e.Location);
            isHaveFirstPoint = true;
            IsMoving = true;
        }
        /// <summary>
        /// Runs only while a drag started on panel1 and the form is in the Normal state.
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (isHaveFirstPoint && WindowState == FormWindowState.Normal)
            {
                var secondPoint = panel1.PointToScreen(e.Location);

                // 描画モードに入る場合
                if (isFirstMove && !GenericMethods.IsEqualityPoint(firstPoint, secondPoint, 1))
                {
                    foreach (var label in PageLabelArray)
                    {
                        label.Visible = true;
                    }
                    SelectPage(SelectedPageIndex, true);
                    isFirstMove = false;
                }
                // みねうち描画モード処理
                using (Graphics g = GetCanvasForm().CreateGraphics())
                {
                    g.Clear(Color.Gray);
                    // A drag shorter than the form width draws the line and keeps NeCopyForm
                    // hidden. A longer drag places NeCopyForm at the cursor minus (90,140) design
                    // units; at 120 DPI, a cursor at (1500,600) gives (1410,460).
                    if (GenericMethods.GetDistance(firstPoint, secondPoint) < Width)
                    {
                        g.DrawLine(penLightGray, firstPoint, secondPoint);
                        GetNeCopyForm().HideNeCopyForm(false);
                    }
                    else
                    {
                        GetNeCopyForm().Location = new Point(secondPoint.X - GetDpiSupportedX(90), secondPoint.Y - GetDpiSupportedY(140));
                        GetNeCopyForm().ShowNeCopyForm();
                    }
                }
                // v4フォーカスを全て外す(いまいち)
                var ctrl = GetChildAtPoint(PointToClient(secondPoint));
                if (ctrl == null || !ctrl.GetType().Equals(typeof(LauncherLabel)))
                {
                    ((LauncherLabel)preLauncherLabel)?.ReleaseFocus();
                }
                if (ctrl != null)
                {
                    // v3ページフォーカス
                    if (ctrl.GetType().Equals(typeof(PageLabel)))
                    {
                        // The cast relies on GetPageLabelArray having replaced the designer's
                        // string Tags with int page indexes.
                        SelectPage((int)ctrl.Tag);
                    }
                    // v8ラベルフォーカス
                    if (ctrl.GetType().Equals(typeof(LauncherLabel)))
                    {
                        // Searches only the visible labels, so only labels of the current page can
                        // take the focus.
                        var label = GetLauncherLabelAtPoint(secondPoint);
                        label?.SetFocus("ReasonLineDrawingMode");
                        // v4フォーカスを全て外す(リリースのポイントが非リリースのコントロール上だった場合)
                        if (label != preLauncherLabel)
                        {
                            ((LauncherLabel)preLauncherLabel)?.ReleaseFocus();
                        }
                        preLauncherLabel = label;
                    }
                }
            }
        }
        /// <summary>
        /// Ends drawing mode, launches the visible label under the release point if there is one,
        /// and passes control to NeCopyForm if the drag left it visible.
        /// </summary>
        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            IsMoving = false;
            isFirstMove = true;
            isHaveFirstPoint = false;
            // みねうち描画モードを抜けて通常モードに戻る処理
            using (Graphics g = GetCanvasForm().CreateGraphics())
            {
                g.Clear(Color.Gray);
            }
            var secondPoint = panel1.PointToScreen(e.Location);
            var ctrl = GetChildAtPoint(PointToClient(secondPoint));
            // ラベルフォーカス
            if (ctrl != null && ctrl.GetType().Equals(typeof(LauncherLabel)))
            {
                GetLauncherLabelAtPoint(secondPoint)?.Launch();
            }
            // ねこぴーダイレクトコピー用
            if (GetNeCopyForm().IsVisible)
            {
                isNeCopyActivate = true;
                // Only a fade-out is requested; timer2_Tick activates NeCopyForm once Opacity
                // reaches 0.
                HideMainForm(false);
            }
        }
        /// <summary>
        /// Flips the visibility of every page label. When they come back, the current page's
        /// launcher labels are shown again; when they hide, every launcher label is hidden and its
        /// BackColor set to WhiteSmoke.
        /// </summary>
        private void ChangePageVisible()
        {
            if (IsMoving)
            {
                return;
            }
            // 先頭ページラベル表示状態反転
            foreach (var label in PageLabelArray)
            {
                label.Visible = !label.Visible;
            }
            // ページラベルが表示状態になっているか判定
            if (pageLabelFirst.Visible)
            {
                // 現在のページを表示させる
                SelectPage(SelectedPageIndex, true);
            }
            else
            {
                // 起動ラベルを表示させない
                foreach (var label in LauncherLabelArray)
                {
                    label.BackColor = Color.WhiteSmoke;
                    label.Visible = false;
                }
                HideContentForm();
            }
        }
        /// <summary>
        /// Absolute SendInput coordinates span 0..65535 across the primary screen. The factor is an
        /// integer division done first; on a screen 1920 wide it is 65535/1920 = 34, so x 1000
        /// becomes 34000.
        /// </summary>
        public void DoMouseMove(int x, int y)
        {
            NativeMethods.INPUT[] input = new NativeMethods.INPUT[1];
            input[0] = new NativeMethods.INPUT();
            input[0].type = NativeMethods.INPUT_MOUSE;
            input[0].u.mi.dwFlags = NativeMethods.MOUSEEVENTTF_MOVE | NativeMethods.MOUSEEVENTTF_ABSOLUTE;
            input[0].u.mi.dx = x * (65535 / Screen.PrimaryScreen.Bounds.Width);
            input[0].u.mi.dy = y * (65535 / Screen.PrimaryScreen.Bounds.Height);
            input[0].u.mi.mouseData = 0;
            input[0].u.mi.dwExtraInfo = new IntPtr(141421356); // ここはイベント判別用のためデタラメに決めた値を使う
            input[0].u.mi.time = 0;
            NativeMethods.SendInput((uint)input.Length, input, Marshal.SizeOf(typeof(NativeMethods.INPUT)));
        }
        /// <summary>
        /// Sends a left button up followed by a left button down, with no movement flag, so both
        /// act at the current cursor position and carry the same extra-info tag as DoMouseMove.
        /// </summary>
        private void DoMouseLeftClick()
        {
            NativeMethods.INPUT[] input = new NativeMethods.INPUT[2];
            input[0] = new NativeMethods.INPUT();
            input[1] = new NativeMethods.INPUT();
            input[0].type = NativeMethods.INPUT_MOUSE;
            input[0].u.mi.dwFlags = NativeMethods.MOUSEEVENTTF_LEFTUP;
            input[0].u.mi.dx = 0;
            input[0].u.mi.dy = 0;
            input[0].u.mi.mouseData = 0;
            input[0].u.mi.dwExtraInfo = new IntPtr(141421356); // ここはイベント判別用のためデタラメに決めた値を使う
            input[0].u.mi.time = 0;
            input[1].type = NativeMethods.INPUT_MOUSE;
            input[1].u.mi.dwFlags = NativeMethods.MOUSEEVENTTF_LEFTDOWN;
            input[1].u.mi.dx = 0;
            input[1].u.mi.dy = 0;
            input[1].u.mi.mouseData = 0;
            input[1].u.mi.dwExtraInfo = new IntPtr(141421356); // ここはイベント判別用のためデタラメに決めた値を使う
            input[1].u.mi.time = 0;
            NativeMethods.SendInput((uint)input.Length, input, Marshal.SizeOf(typeof(NativeMethods.INPUT)));
        }
        /// <summary>
        /// The same two-event sequence as DoMouseLeftClick, using the middle button.
        /// </summary>
        private void DoMouseMiddleClick()
        {
            NativeMethods.INPUT[] input = new NativeMethods.INPUT[2];
            input[0] = new NativeMethods.INPUT();
            input[1] = new NativeMethods.INPUT();
            input[0].type = NativeMethods.INPUT_MOUSE;
            input[0].u.mi.dwFlags = NativeMethods.MOUSEEVENTTF_MIDDLEUP;
            input[0].u.mi.dx = 0;
            input[0].u.mi.dy = 0;
            input[0].u.mi.mouseData = 0;
            input[0].u.mi.dwExtraInfo = new IntPtr(141421356); // ここはイベント判別用のためデタラメに決めた値を使う
            input[0].u.mi.time = 0;
            input[1].type = NativeMethods.INPUT_MOUSE;
            input[1].u.mi.dwFlags = NativeMethods.MOUSEEVENTTF_MIDDLEDOWN;
            input[1].u.mi.dx = 0;
            input[1].u.mi.dy = 0;
            input[1].u.mi.mouseData = 0;
            input[1].u.mi.dwExtraInfo = new IntPtr(141421356); // ここはイベント判別用のためデタラメに決めた値を使う
            input[1].u.mi.time = 0;
            NativeMethods.SendInput((uint)input.Length, input, Marshal.SizeOf(typeof(NativeMethods.INPUT)));
        }
        /// <summary>
        /// Each page uses the same 12 positions, given in 120-DPI design units and scaled, so only
        /// the current page's labels are visible at any time. Each label's size is scaled from its
        /// own default, and its Tag is set to its array index.
        /// </summary>
        private void GetLauncherLabelArray()
        {
            LauncherLabel label;
            for (int i = 0; i < 12; i++)
            {
                label = new LauncherLabel(AppSettings.Instance.LauncherLabelSettingsArray[i * 12]);
                label.Size = new Size(GetDpiSupportedX(label.Width), GetDpiSupportedY(label.Height));
                label.Location = new Point(GetDpiSupportedX(375), GetDpiSupportedY(125));
                Controls.Add(label);
                label.Tag = i * 12;
                LauncherLabelArray[i * 12] = label;
                label = new LauncherLabel(AppSettings.Instance.LauncherLabelSettingsArray[i * 12 + 1]);
                label.Size = new Size(GetDpiSupportedX(label.Width), GetDpiSupportedY(label.Height));
                label.Location = new Point(GetDpiSupportedX(480), GetDpiSupportedY(135));
                Controls.Add(label);
                label.Tag = i * 12 + 1;
                LauncherLabelArray[i * 12 + 1] = label;
                label = new LauncherLabel(AppSettings.Instance.LauncherLabelSettingsArray[i * 12 + 2]);
                label.Size = new Size(GetDpiSupportedX(label.Width), GetDpiSupportedY(label.Height));
                label.Location = new Point(GetDpiSupportedX(560), GetDpiSupportedY(240));
                Controls.Add(label);
                label.Tag = i * 12 + 2;
                LauncherLabelArray[i * 12 + 2] = label;
                label = new LauncherLabel(AppSettings.Instance.LauncherLabelSettingsArray[i * 12 + 3]);
                label.Size = new Size(GetDpiSupportedX(label.Width), GetDpiSupportedY(label.Height));
                label.Location = new Point(GetDpiSupportedX(585), GetDpiSupportedY(345));
                Controls.Add(label);
                label.Tag = i * 12 + 3;
                LauncherLabelArray[i * 12 + 3] = label;
                label = new LauncherLabel(AppSettings.Instance.LauncherLabelSettingsArray[i * 12 + 4]);
                label.Size = new Size(GetDpiSupportedX(label.Width), GetDpiSupportedY(label.Height));
                label.Location = new Point(GetDpiSupportedX(585), GetDpiSupportedY(450));
                Controls.Add(label);
                label.Tag = i * 12 + 4;
                LauncherLabelArray[i * 12 + 4] = label;
                label = new LauncherLabel(AppSettings.Instance.LauncherLabelSettingsArray[i * 12 + 5]);
                label.Size = new Size(GetDpiSupportedX(label.Width), GetDpiSupportedY(label.Height));
                label.Location = new Point(GetDpiSupportedX(480), GetDpiSupportedY(480));
                Controls.Add(label);
                label.Tag = i * 12 + 5;
                LauncherLabelArray[i * 12 + 5] = label;
                label = new LauncherLabel(AppSettings.Instance.LauncherLabelSettingsArray[i * 12 + 6]);
                label.Size = new Size(GetDpiSupportedX(label.Width), GetDpiSupportedY(label.Height));
                label.Location = new Point(GetDpiSupportedX(375), GetDpiSupportedY(490));
                Controls.Add(label);
                label.Tag = i * 12 + 6;
                LauncherLabelArray[i * 12 + 6] = label;
                label = new LauncherLabel(AppSettings.Instance.LauncherLabelSettingsArray[i * 12 + 7]);
                label.Size = new Size(GetDpiSupportedX(label.Width), GetDpiSupportedY(label.Height));
                label.Location = new Point(GetDpiSupportedX(270), GetDpiSupportedY(480));
                Controls.Add(label);
                label.Tag = i * 12 + 7;
                LauncherLabelArray[i * 12 + 7] = label;
                label = new LauncherLabel(AppSettings.Instance.LauncherLabelSettingsArray[i * 12 + 8]);
                label.Size = new Size(GetDpiSupportedX(label.Width), GetDpiSupportedY(label.Height));
                label.Location = new Point(GetDpiSupportedX(165), GetDpiSupportedY(450));
                Controls.Add(label);
                label.Tag = i * 12 + 8;
                LauncherLabelArray[i * 12 + 8] = label;
                label = new LauncherLabel(AppSettings.Instance.LauncherLabelSettingsArray[i * 12 + 9]);
                label.Size = new Size(GetDpiSupportedX(label.Width), GetDpiSupportedY(label.Height));
                label.Location = new Point(GetDpiSupportedX(165), GetDpiSupportedY(345));
                Controls.Add(label);
                label.Tag = i * 12 + 9;
                LauncherLabelArray[i * 12 + 9] = label;
                label = new LauncherLabel(AppSettings.Instance.LauncherLabelSettingsArray[i * 12 + 10]);
                label.Size = new Size(GetDpiSupportedX(label.Width), GetDpiSupportedY(label.Height));
                label.Location = new Point(GetDpiSupportedX(195), GetDpiSupportedY(240));
                Controls.Add(label);
                label.Tag = i * 12 + 10;
                LauncherLabelArray[i * 12 + 10] = label;
                label = new LauncherLabel(AppSettings.Instance.LauncherLabelSettingsArray[i * 12 + 11]);
                label.Size = new Size(GetDpiSupportedX(label.Width), GetDpiSupportedY(label.Height));
                label.Location = new Point(GetDpiSupportedX(270), GetDpiSupportedY(135));
                Controls.Add(label);
                label.Tag = i * 12 + 11;
                LauncherLabelArray[i * 12 + 11] = label;
            }
        }
        /// <summary>
        /// SetImage runs for every label on a thread-pool task; any exception ends the loop and is
        /// discarded.
        /// </summary>
        private async void SetLauncherLabelImage()
        {
            try
            {
                await Task.Run(() =>
                {
                    foreach (var label in LauncherLabelArray)
                    {
                        label.SetImage(label.Settings.Path);
                    }
                });
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns the first visible label whose bounds contain the screen point p, or null if
        /// there is none.
        /// </summary>
        private LauncherLabel GetLauncherLabelAtPoint(Point p)
        {
            LauncherLabel launcherLabel = null;
            // 表示されているラベルだけを検索対象とする
            foreach (var label in LauncherLabelArray.Where(l => l.Visible))
            {
                if (label.ClientRectangle.Contains(label.PointToClient(p)))
                {
                    launcherLabel = label;
                    break;
                }
            }
            return launcherLabel;
        }
        /// <summary>
        /// Maps the designer fields to page order. Indices 0 to 5 are the lower row from left to
        /// right, and 6 to 11 the upper row. Each Tag becomes the int index, and the names and
        /// colors come from AppSettings.
        /// </summary>
        private void GetPageLabelArray()
        {
            PageLabelArray[0] = pageLabelFirst;
            PageLabelArray[1] = pageLabel3;
            PageLabelArray[2] = pageLabel5;
            PageLabelArray[3] = pageLabel7;
            PageLabelArray[4] = pageLabel9;
            PageLabelArray[5] = pageLabel11;
            PageLabelArray[6] = pageLabel2;
            PageLabelArray[7] = pageLabel4;
            PageLabelArray[8] = pageLabel6;
            PageLabelArray[9] = pageLabel8;
            PageLabelArray[10] = pageLabel1;
            PageLabelArray[11] = pageLabel12;
            for (int i = 0;i < PageLabelArray.Length;i++)
            {
                PageLabelArray[i].Tag = i;
                PageLabelArray[i].PageText = AppSettings.Instance.PageNames[i];
                PageLabelArray[i].PageColor = Color.FromArgb(AppSettings.Instance.PageColors[i]);
            }
        }
        /// <summary>
        /// Skips the work when idx is already selected unless force is set. Otherwise it highlights
        /// the page label in white and shows only that page's launcher labels: idx 3 shows indices
        /// 36 to 47 with their focus color reset. SelectedPageIndex is updated only after that.
        /// </summary>
        public void SelectPage(int idx, bool force = false)
        {
            if (!force && idx == SelectedPageIndex)
            {
                return;
            }
            // ページ名ラベルの背景色を更新
            foreach (var label in PageLabelArray)
            {
                label.BackColor = Color.FromArgb(224, 224, 224);
            }
            PageLabelArray[idx].BackColor = Color.White;
            // 起動ラベルを非表示にさせる
            foreach (var label in LauncherLabelArray)
            {
                label.Visible = false;
            }            
            // インデックスによって表示する起動ラベル12保を特定
            int start = idx * 12;
            for (int i = 0; i < 12; i++)
            {
                LauncherLabelArray[start + i].BackColor = Color.FromArgb(224, 224, 224);
                LauncherLabelArray[start + i].Visible = true;
            }
            SelectedPageIndex = idx;
            HideContentForm();
        }
        /// <summary>
        /// Copies each label's settings and each page's name and color back into
        /// AppSettings.Instance, creating the settings folder first if it does not exist.
        /// </summary>
        public void SaveAppSettings()
        {
            for (var i = 0; i < LauncherLabelArray.Length;i++)
            {
                AppSettings.Instance.LauncherLabelSettingsArray[i] = LauncherLabelArray[i].Settings;
            }
            for (var i = 0; i < PageLabelArray.Length; i++)
            {
                AppSettings.Instance.PageColors[i] = PageLabelArray[i].PageColor.ToArgb();
                AppSettings.Instance.PageNames[i] = PageLabelArray[i].PageText;
            }
            if (!Directory.Exists(Program.AppDirectory + @"\LanraFenAndNeCopy_Settings"))
            {
                Directory.CreateDirectory(Program.AppDirectory + @"\LanraFenAndNeCopy_Settings");
            }
            settingsManager.SaveSettings(Program.AppDirectory + @"\LanraFenAndNeCopy_Settings\appSettings.config");
        }
        /// <summary>
        /// isShowing stops a second click from opening another confirmation box while one is open.
        /// Close raises FormClosing, which saves the settings.
        /// </summary>
        private void 終了XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (isShowing)
            {
                return;
            }
            isShowing = true;
            var ret = MessageBox.Show("終了しますか？", Program.AppName, MessageBoxButtons.YesNo);
            if (ret == DialogResult.Yes)
            {
                Close();
            }
            isShowing = false;
        }
        /// <summary>
        /// The × label asks for confirmation and then closes the form the same way as the tray
        /// menu.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            var ret = MessageBox.Show("終了しますか？", Program.AppName, MessageBoxButtons.YesNo);
            if (ret == DialogResult.Yes)
            {
                Close();
            }
        }
        private void label2_Click(object sender, EventArgs e)
        {
            // 最小化（非表示）を行う
            // 最小化を行った場合、以前のウィンドウがアクティブにならないので、最小化を行わない
            isVisible = false;
        }
        /// <summary>
        /// The new configuration is applied and saved only when the dialog returns OK.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {
            using (ConfigFormDialog dialog = new ConfigFormDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    dialog.GetConfig();
                    SaveAppSettings();
                }
            }
        }
        /// <summary>
        /// Rewrites help.html from the embedded resource on every click, replacing the old file,
        /// then opens it. A failed write is ignored, so any existing file is still opened; a
        /// failure to open is shown in a message box.
        /// </summary>
        private void label4_Click(object sender, EventArgs e)
        {
            string helpPath = Program.AppDirectory + @"\LanraFenAndNeCopy_Help";
            if (!Directory.Exists(helpPath))
            {
                Directory.CreateDirectory(helpPath);
            }

            string fileName = helpPath + @"\help.html";
            string fileContent = LanraFen.Properties.Resources.help;

            try
            {
                using (StreamWriter sw = new StreamWriter(fileName, false))
                {
                    sw.WriteLine(fileContent);
                }
            }
            catch
            {
            }

            // 既定のプログラムで開く
            try
            {
                System.Diagnostics.Process.Start(fileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Cancels an active drag when the foreground window is neither the canvas nor the content
        /// popup, so a drag interrupted by another window does not leave drawing mode on.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            var fp = NativeMethods.GetForegroundWindow();
            if (IsMoving && fp != GetCanvasForm().Handle && fp != GetContentForm().Handle)
            {
                IsMoving = false;
                isFirstMove = true;
                isHaveFirstPoint = false;
                // みねうち描画モードを抜けて通常モードに戻る処理
                using (Graphics g = GetCanvasForm().CreateGraphics())
                {
                    g.Clear(Color.Gray);
                }
            }
        }

        /// <summary>
        /// Applies isVisible. When showing, it restores Opacity and positions the form only on the
        /// first tick after a hide. When hiding, the first tick hides the labels and the popup, and
        /// Opacity drops by 0.5 per tick, from 1 to 0.5 to 0, which takes two ticks.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (IsMoving)
            {
                return;
            }

            // 親フォーム以外の他画面が表示されていた場合は、メッセージ画面が閉じるのを待つ
            if (Application.OpenForms.FindOne("dialog") != null)
            {
                return;
            }

            // 親フォームを表示させる場合
            if (isVisible)
            {
                // 即非表示の対応
                if (Opacity != 1)
                {
                    Opacity = 1;
                }

                if (isHided)
                {
                    isHided = false;
                    var p = AdjustMainFormLocation();
                    // ねこぴーカーソル自動補正
                    if (AppSettings.Instance.IsAjustCursor)
                    {
                        // Moves the cursor to the design offset (418,386) from the form's corner.
                        // The form is then placed again from the cursor's actual position, so the
                        // offset holds wherever the injected move landed.
                        DoMouseMove(p.X + GetDpiSupportedX(418), p.Y + GetDpiSupportedY(386));
                        Location = new Point(Cursor.Position.X - Instance.GetDpiSupportedX(418), Cursor.Position.Y - Instance.GetDpiSupportedY(386));
                    }
                }
                isHideCompleted = false;
            }
            // 親フォームを非表示にさせる場合
            else
            {
                // ネコピウィンドウをアクティブにさせるより先に非表示にする必要があるのでここで判定
                if (!isHided)
                {
                    isHided = true;
                    // 起動ラベルを非表示にさせる                
                    foreach (var label in LauncherLabelArray)
                    {
                        label.Visible = false;
                        label.BackColor = Color.FromArgb(224, 224, 224);
                    }
                    // ページ名ラベルを非表示にさせる
                    foreach (var label in PageLabelArray)
                    {
                        label.Visible = false;
                    }
                    HideContentForm();
                }
                if (Opacity > 0)
                {
                    Opacity -= 0.5;
                }
                // 通常ここで非表示の処理を行っているが、ネコピウィンドウをアクティブにする場合は親ウィンドウを非表示にしない
                if (!isHideCompleted && Opacity == 0)
                {
                    isHideCompleted = true;
                    if (IsMenuShown)
                    {
                        // メニュー表示時は非表示処理を行わない
                        IsMenuShown = false;
                    }
                    else
                    {
                        // A minimize followed by a restore, allowed only while IsAllowSizeChange
                        // is true; it is skipped once when IsMenuShown is set.
                        IsAllowSizeChange = true;
                        WindowState = FormWindowState.Minimized;
                        WindowState = FormWindowState.Normal;
                        IsAllowSizeChange = false;
                    }
                    if (isNeCopyActivate)
                    {
                        isNeCopyActivate = false;
                        NativeMethods.SetForegroundWindow(GetNeCopyForm().Handle);
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the tray icon, the context menu and both
        /// timers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form starts at Opacity 0, borderless, topmost and out of the taskbar. Its BackColor
        /// and TransparencyKey are both Gray, so gray areas are transparent. The page labels get
        /// string Tags that GetPageLabelArray later replaces with ints.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.終了XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label3 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new CustomPanel();
            this.pageLabel12 = new LanraFen.PageLabel();
            this.pageLabel11 = new LanraFen.PageLabel();
            this.pageLabelFirst = new LanraFen.PageLabel();
            this.pageLabel9 = new LanraFen.PageLabel();
            this.pageLabel8 = new LanraFen.PageLabel();
            this.pageLabel7 = new LanraFen.PageLabel();
            this.pageLabel6 = new LanraFen.PageLabel();
            this.pageLabel5 = new LanraFen.PageLabel();
            this.pageLabel4 = new LanraFen.PageLabel();
            this.pageLabel3 = new LanraFen.PageLabel();
            this.pageLabel2 = new LanraFen.PageLabel();
            this.pageLabel1 = new LanraFen.PageLabel();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Meiryo UI", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(464, 320);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 37);
            this.label1.TabIndex = 2;
            this.label1.Text = "×";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Meiryo UI", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(434, 290);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 30);
            this.label2.TabIndex = 3;
            this.label2.Text = "-";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "NE-Call ＆ NE-Copy";
            this.notifyIcon1.Visible = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(0, 0);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.終了XToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(128, 28);
            // 
            // 終了XToolStripMenuItem
            // 
            this.終了XToolStripMenuItem.Name = "終了XToolStripMenuItem";
            this.終了XToolStripMenuItem.Size = new System.Drawing.Size(127, 24);
            this.終了XToolStripMenuItem.Text = "終了(&X)";
            this.終了XToolStripMenuItem.Click += new System.EventHandler(this.終了XToolStripMenuItem_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Meiryo UI", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Image = global::LanraFen.Properties.Resources.config;
            this.label3.Location = new System.Drawing.Point(348, 323);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 30);
            this.label3.TabIndex = 28;
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Meiryo UI", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Image = global::LanraFen.Properties.Resources.HelpImage;
            this.label4.Location = new System.Drawing.Point(387, 294);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 27);
            this.label4.TabIndex = 29;
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::LanraFen.Properties.Resources.guruguru;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel1.Location = new System.Drawing.Point(387, 350);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(65, 65);
            this.panel1.TabIndex = 4;
            // 
            // pageLabel12
            // 
            this.pageLabel12.AllowDrop = true;
            this.pageLabel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pageLabel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pageLabel12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pageLabel12.ForeColor = System.Drawing.Color.Black;
            this.pageLabel12.Location = new System.Drawing.Point(641, 5);
            this.pageLabel12.Margin = new System.Windows.Forms.Padding(3);
            this.pageLabel12.Name = "pageLabel12";
            this.pageLabel12.Padding = new System.Windows.Forms.Padding(28, 3, 3, 3);
            this.pageLabel12.PageColor = System.Drawing.Color.White;
            this.pageLabel12.PageText = "Page 12";
            this.pageLabel12.Size = new System.Drawing.Size(100, 50);
            this.pageLabel12.TabIndex = 27;
            this.pageLabel12.Tag = "11";
            this.pageLabel12.Text = "Page 12";
            this.pageLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pageLabel11
            // 
            this.pageLabel11.AllowDrop = true;
            this.pageLabel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pageLabel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pageLabel11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pageLabel11.ForeColor = System.Drawing.Color.Black;
            this.pageLabel11.Location = new System.Drawing.Point(641, 61);
            this.pageLabel11.Margin = new System.Windows.Forms.Padding(3);
            this.pageLabel11.Name = "pageLabel11";
            this.pageLabel11.Padding = new System.Windows.Forms.Padding(28, 3, 3, 3);
            this.pageLabel11.PageColor = System.Drawing.Color.White;
            this.pageLabel11.PageText = "Page 6";
            this.pageLabel11.Size = new System.Drawing.Size(100, 50);
            this.pageLabel11.TabIndex = 26;
            this.pageLabel11.Tag = "5";
            this.pageLabel11.Text = "Page 6";
            this.pageLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pageLabelFirst
            // 
            this.pageLabelFirst.AllowDrop = true;
            this.pageLabelFirst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pageLabelFirst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pageLabelFirst.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pageLabelFirst.ForeColor = System.Drawing.Color.Black;
            this.pageLabelFirst.Location = new System.Drawing.Point(112, 61);
            this.pageLabelFirst.Margin = new System.Windows.Forms.Padding(3);
            this.pageLabelFirst.Name = "pageLabelFirst";
            this.pageLabelFirst.Padding = new System.Windows.Forms.Padding(28, 3, 3, 3);
            this.pageLabelFirst.PageColor = System.Drawing.Color.White;
            this.pageLabelFirst.PageText = "Page 1";
            this.pageLabelFirst.Size = new System.Drawing.Size(100, 50);
            this.pageLabelFirst.TabIndex = 25;
            this.pageLabelFirst.Tag = "0";
            this.pageLabelFirst.Text = "Page 1";
            this.pageLabelFirst.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pageLabel9
            // 
            this.pageLabel9.AllowDrop = true;
            this.pageLabel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pageLabel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pageLabel9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pageLabel9.ForeColor = System.Drawing.Color.Black;
            this.pageLabel9.Location = new System.Drawing.Point(535, 61);
            this.pageLabel9.Margin = new System.Windows.Forms.Padding(3);
            this.pageLabel9.Name = "pageLabel9";
            this.pageLabel9.Padding = new System.Windows.Forms.Padding(28, 3, 3, 3);
            this.pageLabel9.PageColor = System.Drawing.Color.White;
            this.pageLabel9.PageText = "Page 5";
            this.pageLabel9.Size = new System.Drawing.Size(100, 50);
            this.pageLabel9.TabIndex = 24;
            this.pageLabel9.Tag = "4";
            this.pageLabel9.Text = "Page 5";
            this.pageLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pageLabel8
            // 
            this.pageLabel8.AllowDrop = true;
            this.pageLabel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pageLabel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pageLabel8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pageLabel8.ForeColor = System.Drawing.Color.Black;
            this.pageLabel8.Location = new System.Drawing.Point(429, 5);
            this.pageLabel8.Margin = new System.Windows.Forms.Padding(3);
            this.pageLabel8.Name = "pageLabel8";
            this.pageLabel8.Padding = new System.Windows.Forms.Padding(28, 3, 3, 3);
            this.pageLabel8.PageColor = System.Drawing.Color.White;
            this.pageLabel8.PageText = "Page 10";
            this.pageLabel8.Size = new System.Drawing.Size(100, 50);
            this.pageLabel8.TabIndex = 23;
            this.pageLabel8.Tag = "9";
            this.pageLabel8.Text = "Page 10";
            this.pageLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pageLabel7
            // 
            this.pageLabel7.AllowDrop = true;
            this.pageLabel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pageLabel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pageLabel7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pageLabel7.ForeColor = System.Drawing.Color.Black;
            this.pageLabel7.Location = new System.Drawing.Point(429, 61);
            this.pageLabel7.Margin = new System.Windows.Forms.Padding(3);
            this.pageLabel7.Name = "pageLabel7";
            this.pageLabel7.Padding = new System.Windows.Forms.Padding(28, 3, 3, 3);
            this.pageLabel7.PageColor = System.Drawing.Color.White;
            this.pageLabel7.PageText = "Page 4";
            this.pageLabel7.Size = new System.Drawing.Size(100, 50);
            this.pageLabel7.TabIndex = 22;
            this.pageLabel7.Tag = "3";
            this.pageLabel7.Text = "Page 4";
            this.pageLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pageLabel6
            // 
            this.pageLabel6.AllowDrop = true;
            this.pageLabel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pageLabel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pageLabel6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pageLabel6.ForeColor = System.Drawing.Color.Black;
            this.pageLabel6.Location = new System.Drawing.Point(323, 5);
            this.pageLabel6.Margin = new System.Windows.Forms.Padding(3);
            this.pageLabel6.Name = "pageLabel6";
            this.pageLabel6.Padding = new System.Windows.Forms.Padding(28, 3, 3, 3);
            this.pageLabel6.PageColor = System.Drawing.Color.White;
            this.pageLabel6.PageText = "Page 9";
            this.pageLabel6.Size = new System.Drawing.Size(100, 50);
            this.pageLabel6.TabIndex = 21;
            this.pageLabel6.Tag = "8";
            this.pageLabel6.Text = "Page 9";
            this.pageLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pageLabel5
            // 
            this.pageLabel5.AllowDrop = true;
            this.pageLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pageLabel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pageLabel5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pageLabel5.ForeColor = System.Drawing.Color.Black;
            this.pageLabel5.Location = new System.Drawing.Point(323, 61);
            this.pageLabel5.Margin = new System.Windows.Forms.Padding(3);
            this.pageLabel5.Name = "pageLabel5";
            this.pageLabel5.Padding = new System.Windows.Forms.Padding(28, 3, 3, 3);
            this.pageLabel5.PageColor = System.Drawing.Color.White;
            this.pageLabel5.PageText = "Page 3";
            this.pageLabel5.Size = new System.Drawing.Size(100, 50);
            this.pageLabel5.TabIndex = 20;
            this.pageLabel5.Tag = "2";
            this.pageLabel5.Text = "Page 3";
            this.pageLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pageLabel4
            // 
            this.pageLabel4.AllowDrop = true;
            this.pageLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pageLabel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pageLabel4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pageLabel4.ForeColor = System.Drawing.Color.Black;
            this.pageLabel4.Location = new System.Drawing.Point(218, 5);
            this.pageLabel4.Margin = new System.Windows.Forms.Padding(3);
            this.pageLabel4.Name = "pageLabel4";
            this.pageLabel4.Padding = new System.Windows.Forms.Padding(28, 3, 3, 3);
            this.pageLabel4.PageColor = System.Drawing.Color.White;
            this.pageLabel4.PageText = "Page 8";
            this.pageLabel4.Size = new System.Drawing.Size(100, 50);
            this.pageLabel4.TabIndex = 19;
            this.pageLabel4.Tag = "7";
            this.pageLabel4.Text = "Page 8";
            this.pageLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pageLabel3
            // 
            this.pageLabel3.AllowDrop = true;
            this.pageLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pageLabel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pageLabel3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pageLabel3.ForeColor = System.Drawing.Color.Black;
            this.pageLabel3.Location = new System.Drawing.Point(218, 61);
            this.pageLabel3.Margin = new System.Windows.Forms.Padding(3);
            this.pageLabel3.Name = "pageLabel3";
            this.pageLabel3.Padding = new System.Windows.Forms.Padding(28, 3, 3, 3);
            this.pageLabel3.PageColor = System.Drawing.Color.White;
            this.pageLabel3.PageText = "Page 2";
            this.pageLabel3.Size = new System.Drawing.Size(100, 50);
            this.pageLabel3.TabIndex = 18;
            this.pageLabel3.Tag = "1";
            this.pageLabel3.Text = "Page 2";
            this.pageLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pageLabel2
            // 
            this.pageLabel2.AllowDrop = true;
            this.pageLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pageLabel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pageLabel2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pageLabel2.ForeColor = System.Drawing.Color.Black;
            this.pageLabel2.Location = new System.Drawing.Point(112, 5);
            this.pageLabel2.Margin = new System.Windows.Forms.Padding(3);
            this.pageLabel2.Name = "pageLabel2";
            this.pageLabel2.Padding = new System.Windows.Forms.Padding(28, 3, 3, 3);
            this.pageLabel2.PageColor = System.Drawing.Color.White;
            this.pageLabel2.PageText = "Page 7";
            this.pageLabel2.Size = new System.Drawing.Size(100, 50);
            this.pageLabel2.TabIndex = 17;
            this.pageLabel2.Tag = "6";
            this.pageLabel2.Text = "Page 7";
            this.pageLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pageLabel1
            // 
            this.pageLabel1.AllowDrop = true;
            this.pageLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pageLabel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pageLabel1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pageLabel1.ForeColor = System.Drawing.Color.Black;
            this.pageLabel1.Location = new System.Drawing.Point(535, 5);
            this.pageLabel1.Margin = new System.Windows.Forms.Padding(3);
            this.pageLabel1.Name = "pageLabel1";
            this.pageLabel1.Padding = new System.Windows.Forms.Padding(28, 3, 3, 3);
            this.pageLabel1.PageColor = System.Drawing.Color.White;
            this.pageLabel1.PageText = "Page 11";
            this.pageLabel1.Size = new System.Drawing.Size(100, 50);
            this.pageLabel1.TabIndex = 16;
            this.pageLabel1.Tag = "10";
            this.pageLabel1.Text = "Page 11";
            this.pageLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Gray;
            this.BackgroundImage = global::LanraFen.Properties.Resources.MainFormImage;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(850, 700);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pageLabel12);
            this.Controls.Add(this.pageLabel11);
            this.Controls.Add(this.pageLabelFirst);
            this.Controls.Add(this.pageLabel9);
            this.Controls.Add(this.pageLabel8);
            this.Controls.Add(this.pageLabel7);
            this.Controls.Add(this.pageLabel6);
            this.Controls.Add(this.pageLabel5);
            this.Controls.Add(this.pageLabel4);
            this.Controls.Add(this.pageLabel3);
            this.Controls.Add(this.pageLabel2);
            this.Controls.Add(this.pageLabel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Opacity = 0D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "s";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Gray;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
