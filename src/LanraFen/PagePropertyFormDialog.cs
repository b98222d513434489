/*
 * Edits a page's name and colour. The constructor loads them into textBox1 and label3, the colour
 * button changes label3's background, and callers read GetColor and GetText after the dialog
 * closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanraFen
{
    //ページの名前と色を編集するダイアログ
    public partial class PagePropertyFormDialog : Form
    {
        public PagePropertyFormDialog(Color color, string text)
        {
            InitializeComponent();
            FontInstaller.Instance.Install(this);

            label3.BackColor = color;
            textBox1.Text = text;
        }

        public Color GetColor()
        {
            return label3.BackColor;
        }

        public string GetText()
        {
            return textBox1.Text;
        }

        //色の選択
        private void button3_Click(object sender, EventArgs e)
        {
            using (ColorDialog colorDialog = new ColorDialog())
            {
                // Starts the picker at the current colour; on cancel label3 keeps its old value.
                colorDialog.Color = label3.BackColor;
                if (colorDialog.ShowDialog(this) == DialogResult.OK)
                {
                    label3.BackColor = colorDialog.Color;
                }
            }
        }
    }
}
