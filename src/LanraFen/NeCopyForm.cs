/*
 * Shows and hides a topmost tool window whose real visibility follows the IsVisible flag.
 * SetVisibleCore lets Windows show it only while that flag is true, so ShowNeCopyForm and
 * HideNeCopyForm set the flag before Visible. SwitchNeCopyForm toggles between the two and hides
 * MainForm first when showing.
 */
using System.Windows.Forms;

namespace LanraFen
{
    //ネコピーのウインドウ
    public partial class NeCopyForm : Form
    {
        //表示を求められている状態か
        public bool IsVisible { get; set; } = false;
        public bool IsAllowSizeChange { get; set; } = false;
        public string HotKeyText = "ホットキーは登録されていません";

        public NeCopyForm()
        {
            InitializeComponent();

            //最大化・最小化を抑止（IsAllowSizeChange の間を除く）
            SizeChanged += (s, e) =>
            {
                // While IsAllowSizeChange is true, a maximized or minimized state is kept.
                if (IsAllowSizeChange)
                {
                    return;
                }
                if (WindowState != FormWindowState.Normal)
                {
                    WindowState = FormWindowState.Normal;
                }
            };
        }

        //表示を求められていない間は表示しない（GetNeCopyForm が作成時に Show しても、直ぐに非表示のまま）
        protected override void SetVisibleCore(bool value)
        {
            // Visible = true alone is refused here, so IsVisible must be set first, as
            // ShowNeCopyForm does.
            base.SetVisibleCore(value && IsVisible);
        }

        public void SwitchNeCopyForm()
        {
            // 親フォーム以外の他画面が表示されていた場合は、メッセージ画面が閉じるのを待つ
            if (Application.OpenForms.FindOne("dialog") != null)
            {
                return;
            }
            if (IsVisible)
            {
                HideNeCopyForm(false);
                return;
            }
            // ランチャーはすぐに非表示にしてからネコピーを表示する
            MainForm.Instance.HideMainForm(true);
            ShowNeCopyForm();
        }

        //フェードはないので、isForce に関わらずすぐに非表示にする
        public void HideNeCopyForm(bool isForce = false)
        {
            // isForce is ignored. Clearing the flag keeps any later Visible = true from elsewhere
            // hidden.
            IsVisible = false;
            Visible = false;
        }

        public void ShowNeCopyForm()
        {
            // 親フォーム以外の他画面が表示されていた場合は、メッセージ画面が閉じるのを待つ
            if (Application.OpenForms.FindOne("dialog") != null)
            {
                return;
            }
            IsVisible = true;
            Visible = true;
            NativeMethods.SetForegroundWindow(Handle);
        }
    }
}
