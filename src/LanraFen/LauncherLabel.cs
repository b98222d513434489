/*
 * Turns a Label into a launcher button that starts, copies or types whatever is registered on it.
 * The constructor wires the mouse, drag-and-drop and context-menu events, then stores the initial
 * settings through Register without saving. A left click launches the registration, and a right
 * click opens a context menu whose items are shown or hidden for the registration type each time
 * it opens. Dragging starts a file drop carrying the registered path. A drop from outside
 * registers one dropped file, while a drop from another button copies that button's settings and
 * clears the source unless Shift is held. The static dragDropLauncherLabel and isShownMenu are
 * shared by every button, so one drag source and one open menu are tracked at a time.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WPFControls;
using LanraFen.Properties;
using System.ComponentModel;

namespace LanraFen
{
    public partial class LauncherLabel : Label
    {
        /// <summary>
        /// Per-button registration. Register replaces it with a fresh copy rather than editing it,
        /// so an object passed in or read earlier is not changed afterwards.
        /// </summary>
        public LauncherLabelSettings Settings = new LauncherLabelSettings();

        /// <summary>
        /// Holds the icons of the send-to submenu, keyed by shortcut path; it is cleared and
        /// refilled each time that submenu opens.
        /// </summary>
        ImageList imageList = new ImageList();

        /// <summary>
        /// Static, so the folder menu is shared by all buttons; LaunchMenu closes the one any
        /// button opened before creating a new one.
        /// </summary>
        private static MyMenu myMenu;
        /// <summary>
        /// Non-null only while a drag started by one of these buttons is in progress; the drop
        /// handler uses it to tell a drop from another button from a drop coming from outside.
        /// </summary>
        private static LauncherLabel dragDropLauncherLabel = null;
        /// <summary>
        /// Press position saved on MouseDown, so MouseMove can compare against it before starting a
        /// drag.
        /// </summary>
        private Point mouseDownPoint = new Point(0, 0);
        /// <summary>
        /// Shared by all buttons: true while a context menu is open, which makes SetFocus do
        /// nothing and lets ReleaseFocus keep the highlight while the cursor stays over the button.
        /// </summary>
        private static bool isShownMenu = false;

        private ToolStripItem copyTextItem;
        private ToolStripItem copyAndPasteItem;
        private ToolStripItem emulateItem;
        private ToolStripItem locationItem;
        private ToolStripItem launchMenuItem;
        private ToolStripItem copyPathItem;
        private ToolStripMenuItem sendItem;
        private ToolStripItem clearItem;
        private ToolStripItem buttonPropertyItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;

        /// <summary>
        /// One static instance used by EmulateText to type the registered text.
        /// </summary>
        private static SendString sendString = new SendString();

        /// <summary>
        /// Events are wired first; Register with isInitialize true then sets only Settings and the
        /// caption, leaving the icon unset and nothing saved.
        /// </summary>
        public LauncherLabel(LauncherLabelSettings lls)
        {
            this.InitializeComponent();
            this.InitializeContextMenuStrip();

            // イベントハンドラの登録

            DragEnter += (s, e) => e.Effect = DragDropEffects.All;
            // Handles drops from outside and from other buttons; see LauncherLabel_DragDrop.
            DragDrop += LauncherLabel_DragDrop;
            MouseDown += (s, e) =>
            {
                mouseDownPoint = e.Location;
                // A right press hides the content form, and the right click that follows opens the
                // menu.
                if (e.Button != MouseButtons.Right) return;
                MainForm.Instance.HideContentForm();
            };
            MouseClick += (s, e) =>
            {
                if (e.Button == MouseButtons.Left) Launch();
                else if (e.Button == MouseButtons.Right) ShowMenu(Cursor.Position);
            };
            MouseMove += (s, e) =>
            {
                // Runs only while MainForm reports IsApplicationIdle and clears that flag at once,
                // so further move events do nothing until the flag is set true again elsewhere.
                if (!MainForm.Instance.IsApplicationIdle) return;
                MainForm.Instance.IsApplicationIdle = false;
                // No drag starts while IsEqualityPoint, given the press point, this point and 10,
                // returns true.
                if (GenericMethods.IsEqualityPoint(mouseDownPoint, e.Location, 10)) return;
                if ((MouseButtons & MouseButtons.Left) == MouseButtons.Left)
                {
                    // An empty button has nothing to drag, so the static source is left unset.
                    if (string.IsNullOrEmpty(((LauncherLabel)s).Settings.Path)) return;
                    // The source is recorded before the drag so the target's drop handler can read
                    // it.
                    dragDropLauncherLabel = (LauncherLabel)s;
                    string[] path = { dragDropLauncherLabel.Settings.Path };
                    DataObject dragData = new DataObject(DataFormats.FileDrop, path);
                    // Control.DoDragDrop blocks until the drop finishes, so the target's DragDrop
                    // handler runs while dragDropLauncherLabel still names this button; it is
                    // reset to null right after.
                    dragDropLauncherLabel.DoDragDrop(dragData, DragDropEffects.Copy);
                    dragDropLauncherLabel.ReleaseFocus();
                    dragDropLauncherLabel = null;
                }
            };

            // Hover highlights the button and, for a registered one, shows its content form.
            MouseEnter += (s, e) => SetFocus();
            MouseLeave += (s, e) => ReleaseFocus();

            Register(lls, true);
        }

        private void InitializeContextMenuStrip()
        {
            // Clears the shared menu flag before ReleaseFocus; in the other order ReleaseFocus
            // would return early while the cursor is over the button and the highlight would stay.
            contextMenuStrip1.Closing += (s, e) =>
            {
                isShownMenu = false;
                ReleaseFocus();
            };

            // Items are created once here; contextMenuStrip1_Opening decides on each opening which
            // of them are visible.
            copyTextItem = contextMenuStrip1.Items.Add("テキストのコピー(&C)");
            copyTextItem.Click += (s, e) => CopyText();

            copyAndPasteItem = contextMenuStrip1.Items.Add("テキストのコピー＆ペースト(&V)");
            copyAndPasteItem.Click += (s, e) => CopyAndPasteText();

            emulateItem = contextMenuStrip1.Items.Add("テキストの入力エミュレート(&E)");
            emulateItem.Click += (s, e) => EmulateText();

            locationItem = contextMenuStrip1.Items.Add("場所を開く(&L)");
            locationItem.Click += (s, e) => LaunchExplorer();

            launchMenuItem = contextMenuStrip1.Items.Add("メニュー展開(&M)");
            launchMenuItem.Click += (s, e) => LaunchMenu();

            copyPathItem = contextMenuStrip1.Items.Add("登録内容のコピー(&C)");
            copyPathItem.Click += (s, e) => CopyPath();

            toolStripSeparator1 = new ToolStripSeparator();
            contextMenuStrip1.Items.Add(toolStripSeparator1);

            sendItem = new ToolStripMenuItem();
            sendItem.Text = "送る(&S)";
            // Placeholder so the item shows a drop-down before its first opening; DropDownOpening
            // replaces it with the real list.
            sendItem.DropDownItems.Add(new ToolStripMenuItem());
            sendItem.DropDownOpening += (s, e) =>
            {
                // The list and its icons are rebuilt on every opening, so shortcuts added to or
                // removed from the folder show up without a restart.
                sendItem.DropDownItems.Clear();

                imageList.Images.Clear();
                // The send-to folder under AppDirectory is created on demand so GetFiles below
                // does not fail on a first run.
                if (!Directory.Exists(Program.AppDirectory + "\\LanraFenAndNeCopy_SendTo"))
                {
                    Directory.CreateDirectory(Program.AppDirectory + "\\LanraFenAndNeCopy_SendTo");
                }

                string[] sendToFileArray = Directory.GetFiles(Program.AppDirectory + "\\LanraFenAndNeCopy_SendTo");
                foreach (string sendToFilePath in sendToFileArray)
                {
                    // Only .lnk files count, compared case-insensitively; for example Editor.LNK
                    // becomes an item titled Editor, with its full path kept in Tag.
                    if (string.Compare(Path.GetExtension(sendToFilePath), ".lnk", true) == 0)
                    {
                        // サブメニュー項目の作成
                        ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                        toolStripMenuItem.Text = Path.GetFileNameWithoutExtension(sendToFilePath);
                        toolStripMenuItem.Tag = sendToFilePath;
                        toolStripMenuItem.Click += (sender, eventArgs) =>
                        {
                            try
                            {
                                // Starts the shortcut with the registered path as its one quoted
                                // argument; a failure is shown as a message box and the
                                // invisible-state restore still runs.
                                Process.Start("\"" + (toolStripMenuItem.Tag as string) + "\"", "\"" + Settings.Path + "\"");
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                            // インビジブル状態なら元に戻す
                            if (AppSettings.Instance.IsInvisible == true) MainForm.Instance.HideMainForm(false);
                        };
                        // サブメニュー項目にアイコンを追加
                        imageList.Images.Add(sendToFilePath, GetIconImageFromPath(sendToFilePath));
                        toolStripMenuItem.Image = imageList.Images[sendToFilePath];

                        sendItem.DropDownItems.Add(toolStripMenuItem);
                    }
                }
                // With no shortcuts found the placeholder is added back, so the item keeps its
                // drop-down.
                if (sendItem.DropDownItems.Count == 0) sendItem.DropDownItems.Add(new ToolStripMenuItem());
            };

            contextMenuStrip1.Items.Add(sendItem);

            toolStripSeparator2 = new ToolStripSeparator();
            contextMenuStrip1.Items.Add(toolStripSeparator2);

            clearItem = contextMenuStrip1.Items.Add("クリア(&D)");
            clearItem.Click += (s, e) =>
            {
                SetFocus();
                // SetFocus before the dialog keeps this button highlighted while the question is
                // on screen; Yes stores empty settings, which also saves.
                DialogResult dr = MessageBox.Show("このボタンの登録をクリアしますか？", "", MessageBoxButtons.YesNo);
                ReleaseFocus();
                if (dr == DialogResult.Yes)
                    Register(new LauncherLabelSettings(), false);
            };

            buttonPropertyItem = contextMenuStrip1.Items.Add("ボタンのプロパティ(&B)");
            buttonPropertyItem.Click += (s, e) =>
            {
                // Edits run on the dialog's settings; only OK applies them through Register.
                using (PropertyFormDialog pfd = new PropertyFormDialog(Settings))
                {
                    SetFocus();
                    DialogResult result = pfd.ShowDialog(MainForm.Instance);
                    ReleaseFocus();
                    if (result != DialogResult.OK) return;
                    LauncherLabelSettings pts = pfd.GetSettings();
                    // A blank title is filled by GetTitle only if the user agrees; otherwise it is
                    // stored blank.
                    if (string.IsNullOrEmpty(pts.Title))
                        if (MessageBox.Show("タイトルが空欄です。\n自動で決定してよろしいですか？", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            pts.Title = GetTitle(pts.Path, pts.RegType);
                    Register(pts, false);
                }
            };
        }

        /// <summary>
        /// Hides every item, then shows a set by registration: empty path shows only the properties
        /// item; Path adds location, menu, copy, send-to and both separators; Text adds the three
        /// text actions; any other type, such as Url or MailTo, adds the copy item. Clear and its
        /// separator appear for any registered path.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            foreach (ToolStripItem item in contextMenuStrip1.Items)
                item.Visible = false;

            buttonPropertyItem.Visible = true;

            if (string.IsNullOrEmpty(Settings.Path))
                return;

            clearItem.Visible = true;
            toolStripSeparator2.Visible = true;

            if (Settings.RegType == RegTypeStruct.Path)
            {
                locationItem.Visible = true;
                launchMenuItem.Visible = true;
                copyPathItem.Visible = true;
                sendItem.Visible = true;
                toolStripSeparator1.Visible = true;
            }
            else if (Settings.RegType == RegTypeStruct.Text)
            {
                copyTextItem.Visible = true;
                copyAndPasteItem.Visible = true;
                emulateItem.Visible = true;
            }
            else
            {
                copyPathItem.Visible = true;
            }
        }

        /// <summary>
        /// Overload that raises DragDrop on this button with another control's event data, so a
        /// drop received elsewhere runs LauncherLabel_DragDrop here.
        /// </summary>
        public void DoDragDrop(object sender, DragEventArgs e)
        {
            this.OnDragDrop(e);
        }

        private void LauncherLabel_DragDrop(object sender, DragEventArgs e)
        {
            // ドロップされたデータがファイルでない場合
            if (e.Data.GetDataPresent(DataFormats.FileDrop) == false) return;
            // 外部からのドロップなら
            if (dragDropLauncherLabel == null)
            {
                // ドロップされたのが複数の場合は処理終了
                string[] str = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                // Only a single dropped item is registered; two or more are ignored.
                if (str.Length != 1) return;
                string path = str[0];

                // A cleared button has a null path and takes the drop without asking; a registered
                // one asks first.
                if (Settings.Path != null)
                {
                    SetFocus();
                    DialogResult result = MessageBox.Show("このボタンの登録を上書きしますか？", "", MessageBoxButtons.YesNo);
                    ReleaseFocus();
                    if (result == DialogResult.Yes)
                        Register(new LauncherLabelSettings(path, RegTypeStruct.Path, AppSettings.Instance.IsDefaultOpenMenu), false);
                }
                else
                {
                    Register(new LauncherLabelSettings(path, RegTypeStruct.Path, AppSettings.Instance.IsDefaultOpenMenu), false);
                }
            }
            // 別のボタンからのドロップの場合、上書きの可否を求めた後上書きする（シフトキーが押された場合はボタンを空にしない）
            else if (dragDropLauncherLabel != this)
            {
                // Register copies the source settings, so clearing the source right after leaves
                // this button's copy intact.
                if (Settings.Path != null)
                {
                    SetFocus();
                    DialogResult result = MessageBox.Show("このボタンの登録を上書きしますか？", "", MessageBoxButtons.YesNo);
                    ReleaseFocus();
                    if (result == DialogResult.Yes)
                    {
                        Register(dragDropLauncherLabel.Settings, false);
                        // Without Shift the registration moves and the source is emptied; with
                        // Shift held it is copied.
                        if ((ModifierKeys & Keys.Shift) != Keys.Shift) dragDropLauncherLabel.Register(new LauncherLabelSettings(), false);
                    }
                }
                else
                {
                    Register(dragDropLauncherLabel.Settings, false);
                    if ((ModifierKeys & Keys.Shift) != Keys.Shift) dragDropLauncherLabel.Register(new LauncherLabelSettings(), false);
                }
            }
        }
    }
}
