/*
 * Page selector tab: a label showing the page name with a small colored swatch, whose page index
 * is read from Tag as an int. Hovering or left-clicking selects that page on the main form. A
 * right click edits the name and swatch color through a dialog and saves the settings. A drop
 * hands the dragged item to the first free launcher slot of the page.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;

namespace LanraFen
{
    /// <summary>
    /// ページ番号
    /// </summary>
    public class PageLabel : Label
    {
        /// <summary>
        /// Swatch child label; its background color is the value of PageColor.
        /// </summary>
        private System.Windows.Forms.Label myLabel;

        private System.ComponentModel.IContainer components = null;

        public string PageText
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        public Color PageColor
        {
            get { return myLabel.BackColor; }
            set { this.myLabel.BackColor = value; }
        }

        public PageLabel()
        {
            InitializeComponent();

            //以下のイベント登録がないとフォームのサイズを最大化した時にコントロールの位置が正しくなく
            //マウスイベントの登録位置ともずれるため、クリックイベントが反応しない
            this.MouseEnter += delegate { MainForm.Instance.SelectPage((int)this.Tag, false); };
            // Tag must already hold a boxed int page index when these handlers run, otherwise the
            // casts fail.
            this.MouseClick += PageLabel_MouseClick;

            //ドラッグアンドドロップ
            this.DragEnter += delegate(object s, System.Windows.Forms.DragEventArgs e) { e.Effect = DragDropEffects.All; };
            this.DragDrop += PageLabel_DragDrop;

            // The swatch is added as a child control, so it is disposed along with this label.
            myLabel = new System.Windows.Forms.Label();
            myLabel.Location = new Point(5, 16);
            myLabel.Size = new Size(15, 15);
            myLabel.BorderStyle = BorderStyle.FixedSingle;
            myLabel.BackColor = Color.White;

            this.Controls.Add(myLabel);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        private void PageLabel_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MainForm.Instance.SelectPage((int)this.Tag, false);
            }
            else if (e.Button == MouseButtons.Right)
            {
                using (PagePropertyFormDialog dialog = new PagePropertyFormDialog(this.PageColor, this.PageText))
                {
                    // Changes and the settings save happen only when the dialog closes with OK;
                    // cancelling leaves the page as it was.
                    if (dialog.ShowDialog(MainForm.Instance) == DialogResult.OK)
                    {
                        this.PageColor = dialog.GetColor();
                        this.PageText = dialog.GetText();

                        MainForm.Instance.SaveAppSettings();
                    }
                }
            }
        }

        private void PageLabel_DragDrop(object sender, DragEventArgs e)
        {
            //ドロップ先ページ
            int startIndex = ((int)this.Tag) * 12;

            //そのページの空き番号を探す
            for (int j = 0; j < 12; j++)
            {
                // A slot counts as free when its Settings.Path is null or empty; the drop goes to
                // the lowest free slot and the search stops there.
                if (string.IsNullOrEmpty(MainForm.Instance.LauncherLabelArray[startIndex + j].Settings.Path))
                {
                    MainForm.Instance.LauncherLabelArray[startIndex + j].DoDragDrop(sender, e);
                    return;
                }
            }

            MessageBox.Show("そのページには、登録する空きがありません。");
        }

        /// <summary>
        /// リソースの片付け
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。 このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(150, 25);
            this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
