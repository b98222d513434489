using System.Windows.Forms;

namespace LanraFen
{
    //中央のつまみ（背景透過、背景画像、マウスイベントは Panel のまま使う）
    public class CustomPanel : Panel
    {
    }
}
