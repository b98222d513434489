/*
 * Borderless, topmost form sized to the primary screen, whose gray background shows through as
 * transparent.
 */
using System.Windows.Forms;

namespace LanraFen
{
    //みねうち描画モードの線を描くフォーム（画面全体を覆い、Gray は透過する）
    public partial class CanvasForm : Form
    {
        public CanvasForm()
        {
            InitializeComponent();

            //プライマリスクリーン全体を覆う
            Bounds = Screen.PrimaryScreen.Bounds;
        }
    }
}
