/*
 * Lets the user edit one launcher button's registration. The constructor takes a copy of the given
 * settings and loads its values into the form controls. The icon handlers change only the held
 * Base64 string and its preview. GetSettings starts from the kept copy and overwrites every field
 * the form shows, so fields with no control, such as MyTag1 to MyTag3, pass through unchanged. The
 * caller's object is not written to; callers read the edit back through GetSettings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanraFen
{
    //ボタンの登録内容を編集するダイアログ
    public partial class PropertyFormDialog : Form
    {
        //編集前の登録内容（MyTag1 ～ MyTag3 はそのまま引き継ぐ）
        private LauncherLabel.LauncherLabelSettings settings;
        /// <summary>
        /// The icon exactly as GetSettings will return it. Null means no custom icon, and the
        /// picture box only displays this value.
        /// </summary>
        private string iconImageBase64;

        public PropertyFormDialog(LauncherLabel.LauncherLabelSettings settings)
        {
            InitializeComponent();
            FontInstaller.Instance.Install(this);

            // The settings are held as a new instance built from the passed one, so edits stay off
            // the caller's object. ConfigTests checks that the passed Path is unchanged after the
            // dialog is used.
            this.settings = new LauncherLabel.LauncherLabelSettings(settings);
            titleTextBox.Text = settings.Title;
            pathTextBox.Text = settings.Path;
            argsTextBox.Text = settings.Args;
            workingDirectoryTextBox.Text = settings.WorkingDirectory;
            // コンボボックスの並びは RegTypeStruct、TextRegTypeStruct、WindowStyleStruct の値の順
            regTypeComboBox.SelectedIndex = settings.RegType;
            // The stored ints are used directly as indexes, so each must be a valid item index of
            // its combo box.
            textRegTypeComboBox.SelectedIndex = settings.TextRegType;
            windowStyleComboBox.SelectedIndex = settings.WindowStyle;
            isMessageCheckBox.Checked = settings.IsMessage;
            messageTextBox.Text = settings.Message;
            isMenuCheckBox.Checked = settings.IsMenu;
            // Going through SetIcon keeps the string and the preview in step from the start.
            SetIcon(settings.IconImageBase64);
        }

        public LauncherLabel.LauncherLabelSettings GetSettings()
        {
            // Starting from the kept copy and then overwriting only the shown fields is what
            // carries the other fields over. Building from a fresh object would drop them.
            return new LauncherLabel.LauncherLabelSettings(settings)
            {
                Title = titleTextBox.Text,
                Path = pathTextBox.Text,
                Args = argsTextBox.Text,
                WorkingDirectory = workingDirectoryTextBox.Text,
                RegType = regTypeComboBox.SelectedIndex,
                TextRegType = textRegTypeComboBox.SelectedIndex,
                WindowStyle = windowStyleComboBox.SelectedIndex,
                IsMessage = isMessageCheckBox.Checked,
                Message = messageTextBox.Text,
                IsMenu = isMenuCheckBox.Checked,
                IconImageBase64 = iconImageBase64
            };
        }

        private void SetIcon(string base64)
        {
            iconImageBase64 = base64;
            // Null clears the preview instead of being decoded.
            iconPictureBox.Image = base64 == null ? null : base64.Base64Decode();
        }

        //画像ファイルを 32 × 32 にドローし直してアイコンにする
        private void iconButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "画像ファイル|*.png;*.bmp;*.jpg;*.jpeg;*.gif;*.ico|すべてのファイル|*.*";
                // Cancelling the file dialog leaves the icon as it was.
                if (openFileDialog.ShowDialog(this) != DialogResult.OK) return;
                try
                {
                    using (Image image = Image.FromFile(openFileDialog.FileName))
                    {
                        // The Bitmap constructor scales the image. Only the Base64 of the scaled
                        // 32 × 32 copy is kept, so the size of the source file does not reach the
                        // stored settings.
                        SetIcon(new Bitmap(image, new Size(32, 32)).Base64Encode());
                    }
                }
                catch (Exception ex)
                {
                    // A file that cannot be read as an image ends up here, and the icon stays as
                    // it was.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        //カスタムアイコンをやめて、種類とパスから決まるアイコンに戻す
        private void iconClearButton_Click(object sender, EventArgs e)
        {
            // Clears both the string and the preview, so GetSettings then returns a null
            // IconImageBase64.
            SetIcon(null);
        }
    }
}
