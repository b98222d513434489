/*
 * Checks the main form's config and help commands, and the values the properties and config
 * dialogs give back. The config tests either swap AppSettings.Instance or reset its edited fields
 * before finishing. The dialogs write into that shared instance, and later tests read it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LanraFen.Tests
{
    // The config dialog and the help; then what each dialog gives back.
    public class ConfigTests
    {
        [Fact]
        public void The_gear_opens_the_config_and_OK_writes_and_saves_it_while_cancel_changes_nothing()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.Form;
                // The settings file that the OK run must write.
                string path = Path.Combine(Program.AppDirectory, "LanraFenAndNeCopy_Settings", "appSettings.config");
                // Both runs make the same edits, so only the dialog result differs between them.
                Action<Form, DialogResult> edit = (d, result) =>
                {
                    Ui.Control<CheckBox>(d, "isAjustCursorCheckBox").Checked = false;
                    Ui.Control<RadioButton>(d, "taskbarLeftNeCopyRadioButton").Checked = true;
                    Ui.Control<CheckBox>(d, "hotKeyAltNeCopyCheckBox").Checked = true;
                    Ui.Control<ComboBox>(d, "hotKeyKeyNeCopyComboBox").SelectedItem = Keys.F5;
                    d.DialogResult = result;
                };
                using (Ui.Answer(d => edit(d, DialogResult.Cancel)))
                {
                    Ui.Call(form, "label3_Click", form, EventArgs.Empty);
                }
                // Cancel leaves the shared settings as they were.
                Assert.True(AppSettings.Instance.IsAjustCursor);

                // Deleting first means the load below can only succeed on a file written by this
                // OK.
                File.Delete(path);
                using (Ui.Answer(d => edit(d, DialogResult.OK)))
                {
                    Ui.Call(form, "label3_Click", form, EventArgs.Empty);
                }
                AppSettings saved = AppSettings.Instance;
                // Loading replaces AppSettings.Instance, so the asserts read what was written to
                // disk. saved still refers to the object the dialog edited.
                Assert.True(new SettingsManager().LoadSettings(path));
                Assert.False(AppSettings.Instance.IsAjustCursor);
                // The taskbar-left choice is stored as one flag per position, and the chosen radio
                // button sets index 1.
                Assert.Equal(new[] { false, true, false }, AppSettings.Instance.SwitchFromsTaskbarLeft);
                Assert.True(AppSettings.Instance.IsHotKeyAltNeCopy);
                // Alt is added to the Control flag, giving Control | Alt.
                Assert.Equal((int)(HotKeyManager.ModifierKeysType.Control | HotKeyManager.ModifierKeysType.Alt), AppSettings.Instance.HotKeyModifierKeysNeCopy);
                Assert.Equal((int)Keys.F5, AppSettings.Instance.HotKeyKeyNeCopy);
                // The dialog wrote into saved as well, so its edited fields are set back after it
                // is restored.
                AppSettings.Instance = saved;
                saved.IsAjustCursor = true;
                saved.SwitchFromsTaskbarLeft = new[] { true, false, false };
                saved.IsHotKeyAltNeCopy = false;
                saved.HotKeyModifierKeysNeCopy = 1;
                saved.HotKeyKeyNeCopy = (int)Keys.Space;
            });
        }

        [Fact]
        public void Help_is_written_from_the_resource_and_opened()
        {
            Ui.Run(() =>
            {
                string path = Path.Combine(Program.AppDirectory, "LanraFenAndNeCopy_Help", "help.html");
                // no program to open an HTML file here: the error is shown
                using (Ui.Answer(f => f.DialogResult = DialogResult.OK))
                {
                    Ui.Call(Ui.Form, "label4_Click", Ui.Form, EventArgs.Empty);
                    // Gives the error message time to appear and be answered.
                    Ui.Pump(200);
                }
                Assert.Contains("<html", File.ReadAllText(path));
                // The written file must match the help resource, compared without surrounding
                // whitespace.
                Assert.Equal(LanraFen.Properties.Resources.help.Trim(), File.ReadAllText(path).Trim());
            });
        }

        [Fact]
        public void The_properties_dialog_gives_back_every_field_and_carries_the_tags_over()
        {
            Ui.Run(() =>
            {
                LauncherLabel.LauncherLabelSettings settings = new LauncherLabel.LauncherLabelSettings("/bin/true", LauncherLabel.RegTypeStruct.Path)
                {
                    MyTag1 = "t1", MyTag2 = "t2", MyTag3 = "t3",
                    IconImageBase64 = new Bitmap(8, 8).Base64Encode()
                };
                using (PropertyFormDialog dialog = new PropertyFormDialog(settings))
                {
                    Ui.Control<TextBox>(dialog, "pathTextBox").Text = "hello";
                    Ui.Control<TextBox>(dialog, "workingDirectoryTextBox").Text = "/tmp";
                    Ui.Control<ComboBox>(dialog, "regTypeComboBox").SelectedIndex = LauncherLabel.RegTypeStruct.Text;
                    Ui.Control<ComboBox>(dialog, "textRegTypeComboBox").SelectedIndex = LauncherLabel.TextRegTypeStruct.Emulate;
                    Ui.Control<TextBox>(dialog, "messageTextBox").Text = "sure?";
                    Ui.Control<CheckBox>(dialog, "isMenuCheckBox").Checked = true;
                    // The input carries an 8 × 8 icon, so a null IconImageBase64 afterwards proves
                    // that clearing worked.
                    Ui.Call(dialog, "iconClearButton_Click", dialog, EventArgs.Empty);
                    LauncherLabel.LauncherLabelSettings result = dialog.GetSettings();
                    Assert.Equal("hello", result.Path);
                    Assert.Equal("/tmp", result.WorkingDirectory);
                    Assert.Equal(LauncherLabel.RegTypeStruct.Text, result.RegType);
                    Assert.Equal(LauncherLabel.TextRegTypeStruct.Emulate, result.TextRegType);
                    Assert.Equal("sure?", result.Message);
                    Assert.True(result.IsMenu);
                    Assert.Null(result.IconImageBase64);
                    // The tags have no controls and come through from the dialog's copy.
                    Assert.Equal(new[] { "t1", "t2", "t3" }, new[] { result.MyTag1, result.MyTag2, result.MyTag3 });
                    // The object passed to the dialog is untouched.
                    Assert.Equal("/bin/true", settings.Path);
                }
            });
        }

        [Fact]
        public void The_config_dialog_keeps_the_modifier_flags_and_one_choice_per_double_click()
        {
            Ui.Run(() =>
            {
                AppSettings saved = AppSettings.Instance;
                // A fresh instance takes GetConfig's writes, and the real one is put back at the
                // end.
                AppSettings.Instance = new AppSettings();
                using (ConfigFormDialog dialog = new ConfigFormDialog())
                {
                    Ui.Control<CheckBox>(dialog, "hotKeyCtrlLanraFenCheckBox").Checked = false;
                    Ui.Control<CheckBox>(dialog, "hotKeyShiftLanraFenCheckBox").Checked = true;
                    Ui.Control<RadioButton>(dialog, "screenMiddleLanraFenRadioButton").Checked = true;
                    // GetConfig writes into AppSettings.Instance rather than returning a value.
                    dialog.GetConfig();
                }
                Assert.False(AppSettings.Instance.IsHotKeyCtrlLanraFen);
                // With Ctrl off and Shift on, only the Shift flag remains in the stored modifiers.
                Assert.Equal((int)HotKeyManager.ModifierKeysType.Shift, AppSettings.Instance.HotKeyModifierKeysLanraFen);
                Assert.Equal(new[] { true, false, false }, AppSettings.Instance.SwitchFromsScreenMiddle);
                // The screen-middle choice sets index 0 of its flags, and the taskbar-middle flags
                // are checked with index 1 set.
                Assert.Equal(new[] { false, true, false }, AppSettings.Instance.SwitchFromsTaskbarMiddle);
                AppSettings.Instance = saved;
            });
        }
    }
}
