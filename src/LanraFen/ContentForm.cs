/*
 * A borderless, topmost tool window that shows a single auto-sized text label, hides itself on
 * first load, and passes its mouse wheel and key input on to MainForm.Instance.
 */
using System;
using System.Windows.Forms;

namespace LanraFen
{
    //テキストを表示するフォーム
    public partial class ContentForm : Form
    {
        public ContentForm()
        {
            InitializeComponent();

            //★メインフォームに処理を渡すイベントハンドラ★
            MouseWheel += (s, e) => MainForm.Instance.DoMouseWheel(e);
            KeyDown += (s, e) => MainForm.Instance.DoKeyDown(e);

            //最大化・最小化を抑止
            SizeChanged += delegate (object sender, EventArgs eventArgs)
            {
                if (WindowState != FormWindowState.Normal)
                {
                    WindowState = FormWindowState.Normal;
                }
            };
            FontInstaller.Instance.Install(this);
        }

        //フォームが初めて表示される時、直ぐに非表示
        private void ContentForm_Load(object sender, EventArgs e)
        {
            Hide();
        }

        //テキストをセット
        public void SetText(string str)
        {
            // Unchanged text returns early; otherwise the form is hidden, updated and shown again,
            // so any new text leaves the form visible.
            if (label3.Text == str) return;
            Visible = false;
            label3.Text = str;
            Visible = true;
        }
    }
}
