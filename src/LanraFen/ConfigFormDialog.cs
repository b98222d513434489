/*
 * Loads every option from the AppSettings singleton into its controls when constructed, and copies
 * them back only when GetConfig is called. Each double-click action is a group of three radio
 * buttons held in an array whose index matches the matching bool array in the settings, so loading
 * and saving pair the same positions. Each hot key is three modifier check boxes plus a drop-down
 * of Keys values that always has an item selected, which GetConfig relies on.
 */
using System.Linq;
using System.Windows.Forms;

namespace LanraFen
{
    //アプリケーションの設定を編集するダイアログ
    public partial class ConfigFormDialog : Form
    {
        //ホットキーに選べるキー
        private static readonly Keys[] HotKeyKeys = new[] { Keys.Enter, Keys.Space, Keys.Tab }
            .Concat(Enumerable.Range((int)Keys.A, 26).Select(k => (Keys)k))
            .Concat(Enumerable.Range((int)Keys.D0, 10).Select(k => (Keys)k))
            .Concat(Enumerable.Range((int)Keys.F1, 12).Select(k => (Keys)k)).ToArray();

        //ラジオボタンの並びは AppSettings.LanraFen、NeCopy、None の順
        private RadioButton[] taskbarLeftRadioButtons;
        private RadioButton[] taskbarMiddleRadioButtons;
        private RadioButton[] screenMiddleRadioButtons;

        public ConfigFormDialog()
        {
            InitializeComponent();
            FontInstaller.Instance.Install(this);

            // Order inside each array must match the settings' bool arrays, because the loop below
            // and GetConfig both pair them by index.
            taskbarLeftRadioButtons = new[] { taskbarLeftLanraFenRadioButton, taskbarLeftNeCopyRadioButton, taskbarLeftNoneRadioButton };
            taskbarMiddleRadioButtons = new[] { taskbarMiddleLanraFenRadioButton, taskbarMiddleNeCopyRadioButton, taskbarMiddleNoneRadioButton };
            screenMiddleRadioButtons = new[] { screenMiddleLanraFenRadioButton, screenMiddleNeCopyRadioButton, screenMiddleNoneRadioButton };
            // Each combo box gets its own array of 51 boxed Keys: Enter, Space, Tab, A–Z, D0–D9
            // and F1–F12.
            hotKeyKeyLanraFenComboBox.Items.AddRange(HotKeyKeys.Cast<object>().ToArray());
            hotKeyKeyNeCopyComboBox.Items.AddRange(HotKeyKeys.Cast<object>().ToArray());

            AppSettings settings = AppSettings.Instance;
            isInvisibleCheckBox.Checked = settings.IsInvisible;
            isAjustCursorCheckBox.Checked = settings.IsAjustCursor;
            isQuoteCheckBox.Checked = settings.IsQuote;
            isDefaultOpenMenuCheckBox.Checked = settings.IsDefaultOpenMenu;

            // Each SwitchFroms array must hold at least three entries. Setting a radio button to
            // true unchecks the others in its group, so if several entries are true the last one
            // wins, and if all are false none starts checked.
            for (int i = 0; i < 3; i++)
            {
                taskbarLeftRadioButtons[i].Checked = settings.SwitchFromsTaskbarLeft[i];
                taskbarMiddleRadioButtons[i].Checked = settings.SwitchFromsTaskbarMiddle[i];
                screenMiddleRadioButtons[i].Checked = settings.SwitchFromsScreenMiddle[i];
            }

            isUseHotKeyLanraFenCheckBox.Checked = settings.IsUseHotKeyLanraFen;
            hotKeyCtrlLanraFenCheckBox.Checked = settings.IsHotKeyCtrlLanraFen;
            hotKeyShiftLanraFenCheckBox.Checked = settings.IsHotKeyShiftLanraFen;
            hotKeyAltLanraFenCheckBox.Checked = settings.IsHotKeyAltLanraFen;
            // Runs after the items are added, so that a stored key outside the list can be
            // appended and then selected.
            SelectKey(hotKeyKeyLanraFenComboBox, settings.HotKeyKeyLanraFen);

            isUseHotKeyNeCopyCheckBox.Checked = settings.IsUseHotKeyNeCopy;
            hotKeyCtrlNeCopyCheckBox.Checked = settings.IsHotKeyCtrlNeCopy;
            hotKeyShiftNeCopyCheckBox.Checked = settings.IsHotKeyShiftNeCopy;
            hotKeyAltNeCopyCheckBox.Checked = settings.IsHotKeyAltNeCopy;
            SelectKey(hotKeyKeyNeCopyComboBox, settings.HotKeyKeyNeCopy);
        }

        //編集した内容を AppSettings.Instance に書き戻す
        public void GetConfig()
        {
            AppSettings settings = AppSettings.Instance;
            settings.IsInvisible = isInvisibleCheckBox.Checked;
            settings.IsAjustCursor = isAjustCursorCheckBox.Checked;
            settings.IsQuote = isQuoteCheckBox.Checked;
            settings.IsDefaultOpenMenu = isDefaultOpenMenuCheckBox.Checked;

            // Writes a fresh three-element array in button order, holding at most one true, or
            // none if the group was never checked.
            settings.SwitchFromsTaskbarLeft = taskbarLeftRadioButtons.Select(r => r.Checked).ToArray();
            settings.SwitchFromsTaskbarMiddle = taskbarMiddleRadioButtons.Select(r => r.Checked).ToArray();
            settings.SwitchFromsScreenMiddle = screenMiddleRadioButtons.Select(r => r.Checked).ToArray();

            settings.IsUseHotKeyLanraFen = isUseHotKeyLanraFenCheckBox.Checked;
            settings.IsHotKeyCtrlLanraFen = hotKeyCtrlLanraFenCheckBox.Checked;
            settings.IsHotKeyShiftLanraFen = hotKeyShiftLanraFenCheckBox.Checked;
            settings.IsHotKeyAltLanraFen = hotKeyAltLanraFenCheckBox.Checked;
            // SelectedItem is a boxed Keys, unboxed here to its int value; SelectKey in the
            // constructor ensures it is not null.
            settings.HotKeyKeyLanraFen = (int)hotKeyKeyLanraFenComboBox.SelectedItem;
            // The mask comes from the same three check boxes as the flags above, so the two agree;
            // for example, Ctrl and Alt checked give Control | Alt, and none checked gives None.
            settings.HotKeyModifierKeysLanraFen = (int)GetModifierKeys(hotKeyCtrlLanraFenCheckBox, hotKeyShiftLanraFenCheckBox, hotKeyAltLanraFenCheckBox);

            settings.IsUseHotKeyNeCopy = isUseHotKeyNeCopyCheckBox.Checked;
            settings.IsHotKeyCtrlNeCopy = hotKeyCtrlNeCopyCheckBox.Checked;
            settings.IsHotKeyShiftNeCopy = hotKeyShiftNeCopyCheckBox.Checked;
            settings.IsHotKeyAltNeCopy = hotKeyAltNeCopyCheckBox.Checked;
            settings.HotKeyKeyNeCopy = (int)hotKeyKeyNeCopyComboBox.SelectedItem;
            settings.HotKeyModifierKeysNeCopy = (int)GetModifierKeys(hotKeyCtrlNeCopyCheckBox, hotKeyShiftNeCopyCheckBox, hotKeyAltNeCopyCheckBox);
        }

        //一覧にないキーが設定されていた場合は一覧に加える
        private static void SelectKey(ComboBox comboBox, int key)
        {
            // Contains compares boxed Keys by value, so a listed key is never added twice, while a
            // stored Escape would be appended as a 52nd item.
            if (!comboBox.Items.Contains((Keys)key)) comboBox.Items.Add((Keys)key);
            comboBox.SelectedItem = (Keys)key;
        }

        private static HotKeyManager.ModifierKeysType GetModifierKeys(CheckBox ctrl, CheckBox shift, CheckBox alt)
        {
            HotKeyManager.ModifierKeysType modifierKeys = HotKeyManager.ModifierKeysType.None;
            if (ctrl.Checked) modifierKeys |= HotKeyManager.ModifierKeysType.Control;
            if (shift.Checked) modifierKeys |= HotKeyManager.ModifierKeysType.Shift;
            if (alt.Checked) modifierKeys |= HotKeyManager.ModifierKeysType.Alt;
            return modifierKeys;
        }
    }
}
