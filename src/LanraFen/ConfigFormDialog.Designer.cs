namespace LanraFen
{
    //アプリケーションの設定を編集するダイアログ
    public partial class ConfigFormDialog
    {
        private System.ComponentModel.IContainer components = null;

        //後処理
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.isInvisibleCheckBox = new System.Windows.Forms.CheckBox();
            this.isAjustCursorCheckBox = new System.Windows.Forms.CheckBox();
            this.isQuoteCheckBox = new System.Windows.Forms.CheckBox();
            this.isDefaultOpenMenuCheckBox = new System.Windows.Forms.CheckBox();
            this.taskbarLeftGroupBox = new System.Windows.Forms.GroupBox();
            this.taskbarLeftLanraFenRadioButton = new System.Windows.Forms.RadioButton();
            this.taskbarLeftNeCopyRadioButton = new System.Windows.Forms.RadioButton();
            this.taskbarLeftNoneRadioButton = new System.Windows.Forms.RadioButton();
            this.taskbarMiddleGroupBox = new System.Windows.Forms.GroupBox();
            this.taskbarMiddleLanraFenRadioButton = new System.Windows.Forms.RadioButton();
            this.taskbarMiddleNeCopyRadioButton = new System.Windows.Forms.RadioButton();
            this.taskbarMiddleNoneRadioButton = new System.Windows.Forms.RadioButton();
            this.screenMiddleGroupBox = new System.Windows.Forms.GroupBox();
            this.screenMiddleLanraFenRadioButton = new System.Windows.Forms.RadioButton();
            this.screenMiddleNeCopyRadioButton = new System.Windows.Forms.RadioButton();
            this.screenMiddleNoneRadioButton = new System.Windows.Forms.RadioButton();
            this.hotKeyLanraFenGroupBox = new System.Windows.Forms.GroupBox();
            this.isUseHotKeyLanraFenCheckBox = new System.Windows.Forms.CheckBox();
            this.hotKeyCtrlLanraFenCheckBox = new System.Windows.Forms.CheckBox();
            this.hotKeyShiftLanraFenCheckBox = new System.Windows.Forms.CheckBox();
            this.hotKeyAltLanraFenCheckBox = new System.Windows.Forms.CheckBox();
            this.hotKeyKeyLanraFenComboBox = new System.Windows.Forms.ComboBox();
            this.hotKeyNeCopyGroupBox = new System.Windows.Forms.GroupBox();
            this.isUseHotKeyNeCopyCheckBox = new System.Windows.Forms.CheckBox();
            this.hotKeyCtrlNeCopyCheckBox = new System.Windows.Forms.CheckBox();
            this.hotKeyShiftNeCopyCheckBox = new System.Windows.Forms.CheckBox();
            this.hotKeyAltNeCopyCheckBox = new System.Windows.Forms.CheckBox();
            this.hotKeyKeyNeCopyComboBox = new System.Windows.Forms.ComboBox();
            this.noteLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.taskbarLeftGroupBox.SuspendLayout();
            this.taskbarMiddleGroupBox.SuspendLayout();
            this.screenMiddleGroupBox.SuspendLayout();
            this.hotKeyLanraFenGroupBox.SuspendLayout();
            this.hotKeyNeCopyGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // isInvisibleCheckBox
            // 
            this.isInvisibleCheckBox.AutoSize = true;
            this.isInvisibleCheckBox.Location = new System.Drawing.Point(15, 12);
            this.isInvisibleCheckBox.Name = "isInvisibleCheckBox";
            this.isInvisibleCheckBox.Size = new System.Drawing.Size(300, 19);
            this.isInvisibleCheckBox.TabIndex = 0;
            this.isInvisibleCheckBox.Text = "起動後、ランチャーを隠す";
            this.isInvisibleCheckBox.UseVisualStyleBackColor = true;
            // 
            // isAjustCursorCheckBox
            // 
            this.isAjustCursorCheckBox.AutoSize = true;
            this.isAjustCursorCheckBox.Location = new System.Drawing.Point(15, 38);
            this.isAjustCursorCheckBox.Name = "isAjustCursorCheckBox";
            this.isAjustCursorCheckBox.Size = new System.Drawing.Size(300, 19);
            this.isAjustCursorCheckBox.TabIndex = 1;
            this.isAjustCursorCheckBox.Text = "表示時、カーソルをランチャーの中央に移す";
            this.isAjustCursorCheckBox.UseVisualStyleBackColor = true;
            // 
            // isQuoteCheckBox
            // 
            this.isQuoteCheckBox.AutoSize = true;
            this.isQuoteCheckBox.Location = new System.Drawing.Point(15, 64);
            this.isQuoteCheckBox.Name = "isQuoteCheckBox";
            this.isQuoteCheckBox.Size = new System.Drawing.Size(300, 19);
            this.isQuoteCheckBox.TabIndex = 2;
            this.isQuoteCheckBox.Text = "登録内容のコピーを引用符で囲む";
            this.isQuoteCheckBox.UseVisualStyleBackColor = true;
            // 
            // isDefaultOpenMenuCheckBox
            // 
            this.isDefaultOpenMenuCheckBox.AutoSize = true;
            this.isDefaultOpenMenuCheckBox.Location = new System.Drawing.Point(15, 90);
            this.isDefaultOpenMenuCheckBox.Name = "isDefaultOpenMenuCheckBox";
            this.isDefaultOpenMenuCheckBox.Size = new System.Drawing.Size(300, 19);
            this.isDefaultOpenMenuCheckBox.TabIndex = 3;
            this.isDefaultOpenMenuCheckBox.Text = "フォルダの登録時、メニュー展開にする";
            this.isDefaultOpenMenuCheckBox.UseVisualStyleBackColor = true;
            // 
            // taskbarLeftGroupBox
            // 
            this.taskbarLeftGroupBox.Controls.Add(this.taskbarLeftLanraFenRadioButton);
            this.taskbarLeftGroupBox.Controls.Add(this.taskbarLeftNeCopyRadioButton);
            this.taskbarLeftGroupBox.Controls.Add(this.taskbarLeftNoneRadioButton);
            this.taskbarLeftGroupBox.Location = new System.Drawing.Point(12, 122);
            this.taskbarLeftGroupBox.Name = "taskbarLeftGroupBox";
            this.taskbarLeftGroupBox.Size = new System.Drawing.Size(440, 55);
            this.taskbarLeftGroupBox.TabIndex = 4;
            this.taskbarLeftGroupBox.TabStop = false;
            this.taskbarLeftGroupBox.Text = "タスクバーの左ダブルクリック";
            // 
            // taskbarLeftLanraFenRadioButton
            // 
            this.taskbarLeftLanraFenRadioButton.AutoSize = true;
            this.taskbarLeftLanraFenRadioButton.Location = new System.Drawing.Point(15, 22);
            this.taskbarLeftLanraFenRadioButton.Name = "taskbarLeftLanraFenRadioButton";
            this.taskbarLeftLanraFenRadioButton.Size = new System.Drawing.Size(120, 19);
            this.taskbarLeftLanraFenRadioButton.TabIndex = 5;
            this.taskbarLeftLanraFenRadioButton.Text = "ランチャー";
            this.taskbarLeftLanraFenRadioButton.UseVisualStyleBackColor = true;
            // 
            // taskbarLeftNeCopyRadioButton
            // 
            this.taskbarLeftNeCopyRadioButton.AutoSize = true;
            this.taskbarLeftNeCopyRadioButton.Location = new System.Drawing.Point(145, 22);
            this.taskbarLeftNeCopyRadioButton.Name = "taskbarLeftNeCopyRadioButton";
            this.taskbarLeftNeCopyRadioButton.Size = new System.Drawing.Size(120, 19);
            this.taskbarLeftNeCopyRadioButton.TabIndex = 6;
            this.taskbarLeftNeCopyRadioButton.Text = "ネコピー";
            this.taskbarLeftNeCopyRadioButton.UseVisualStyleBackColor = true;
            // 
            // taskbarLeftNoneRadioButton
            // 
            this.taskbarLeftNoneRadioButton.AutoSize = true;
            this.taskbarLeftNoneRadioButton.Location = new System.Drawing.Point(275, 22);
            this.taskbarLeftNoneRadioButton.Name = "taskbarLeftNoneRadioButton";
            this.taskbarLeftNoneRadioButton.Size = new System.Drawing.Size(120, 19);
            this.taskbarLeftNoneRadioButton.TabIndex = 7;
            this.taskbarLeftNoneRadioButton.Text = "なにもしない";
            this.taskbarLeftNoneRadioButton.UseVisualStyleBackColor = true;
            // 
            // taskbarMiddleGroupBox
            // 
            this.taskbarMiddleGroupBox.Controls.Add(this.taskbarMiddleLanraFenRadioButton);
            this.taskbarMiddleGroupBox.Controls.Add(this.taskbarMiddleNeCopyRadioButton);
            this.taskbarMiddleGroupBox.Controls.Add(this.taskbarMiddleNoneRadioButton);
            this.taskbarMiddleGroupBox.Location = new System.Drawing.Point(12, 185);
            this.taskbarMiddleGroupBox.Name = "taskbarMiddleGroupBox";
            this.taskbarMiddleGroupBox.Size = new System.Drawing.Size(440, 55);
            this.taskbarMiddleGroupBox.TabIndex = 8;
            this.taskbarMiddleGroupBox.TabStop = false;
            this.taskbarMiddleGroupBox.Text = "タスクバーの中ダブルクリック";
            // 
            // taskbarMiddleLanraFenRadioButton
            // 
            this.taskbarMiddleLanraFenRadioButton.AutoSize = true;
            this.taskbarMiddleLanraFenRadioButton.Location = new System.Drawing.Point(15, 22);
            this.taskbarMiddleLanraFenRadioButton.Name = "taskbarMiddleLanraFenRadioButton";
            this.taskbarMiddleLanraFenRadioButton.Size = new System.Drawing.Size(120, 19);
            this.taskbarMiddleLanraFenRadioButton.TabIndex = 9;
            this.taskbarMiddleLanraFenRadioButton.Text = "ランチャー";
            this.taskbarMiddleLanraFenRadioButton.UseVisualStyleBackColor = true;
            // 
            // taskbarMiddleNeCopyRadioButton
            // 
            this.taskbarMiddleNeCopyRadioButton.AutoSize = true;
            this.taskbarMiddleNeCopyRadioButton.Location = new System.Drawing.Point(145, 22);
            this.taskbarMiddleNeCopyRadioButton.Name = "taskbarMiddleNeCopyRadioButton";
            this.taskbarMiddleNeCopyRadioButton.Size = new System.Drawing.Size(120, 19);
            this.taskbarMiddleNeCopyRadioButton.TabIndex = 10;
            this.taskbarMiddleNeCopyRadioButton.Text = "ネコピー";
            this.taskbarMiddleNeCopyRadioButton.UseVisualStyleBackColor = true;
            // 
            // taskbarMiddleNoneRadioButton
            // 
            this.taskbarMiddleNoneRadioButton.AutoSize = true;
            this.taskbarMiddleNoneRadioButton.Location = new System.Drawing.Point(275, 22);
            this.taskbarMiddleNoneRadioButton.Name = "taskbarMiddleNoneRadioButton";
            this.taskbarMiddleNoneRadioButton.Size = new System.Drawing.Size(120, 19);
            this.taskbarMiddleNoneRadioButton.TabIndex = 11;
            this.taskbarMiddleNoneRadioButton.Text = "なにもしない";
            this.taskbarMiddleNoneRadioButton.UseVisualStyleBackColor = true;
            // 
            // screenMiddleGroupBox
            // 
            this.screenMiddleGroupBox.Controls.Add(this.screenMiddleLanraFenRadioButton);
            this.screenMiddleGroupBox.Controls.Add(this.screenMiddleNeCopyRadioButton);
            this.screenMiddleGroupBox.Controls.Add(this.screenMiddleNoneRadioButton);
            this.screenMiddleGroupBox.Location = new System.Drawing.Point(12, 248);
            this.screenMiddleGroupBox.Name = "screenMiddleGroupBox";
            this.screenMiddleGroupBox.Size = new System.Drawing.Size(440, 55);
            this.screenMiddleGroupBox.TabIndex = 12;
            this.screenMiddleGroupBox.TabStop = false;
            this.screenMiddleGroupBox.Text = "スクリーンの中ダブルクリック";
            // 
            // screenMiddleLanraFenRadioButton
            // 
            this.screenMiddleLanraFenRadioButton.AutoSize = true;
            this.screenMiddleLanraFenRadioButton.Location = new System.Drawing.Point(15, 22);
            this.screenMiddleLanraFenRadioButton.Name = "screenMiddleLanraFenRadioButton";
            this.screenMiddleLanraFenRadioButton.Size = new System.Drawing.Size(120, 19);
            this.screenMiddleLanraFenRadioButton.TabIndex = 13;
            this.screenMiddleLanraFenRadioButton.Text = "ランチャー";
            this.screenMiddleLanraFenRadioButton.UseVisualStyleBackColor = true;
            // 
            // screenMiddleNeCopyRadioButton
            // 
            this.screenMiddleNeCopyRadioButton.AutoSize = true;
            this.screenMiddleNeCopyRadioButton.Location = new System.Drawing.Point(145, 22);
            this.screenMiddleNeCopyRadioButton.Name = "screenMiddleNeCopyRadioButton";
            this.screenMiddleNeCopyRadioButton.Size = new System.Drawing.Size(120, 19);
            this.screenMiddleNeCopyRadioButton.TabIndex = 14;
            this.screenMiddleNeCopyRadioButton.Text = "ネコピー";
            this.screenMiddleNeCopyRadioButton.UseVisualStyleBackColor = true;
            // 
            // screenMiddleNoneRadioButton
            // 
            this.screenMiddleNoneRadioButton.AutoSize = true;
            this.screenMiddleNoneRadioButton.Location = new System.Drawing.Point(275, 22);
            this.screenMiddleNoneRadioButton.Name = "screenMiddleNoneRadioButton";
            this.screenMiddleNoneRadioButton.Size = new System.Drawing.Size(120, 19);
            this.screenMiddleNoneRadioButton.TabIndex = 15;
            this.screenMiddleNoneRadioButton.Text = "なにもしない";
            this.screenMiddleNoneRadioButton.UseVisualStyleBackColor = true;
            // 
            // hotKeyLanraFenGroupBox
            // 
            this.hotKeyLanraFenGroupBox.Controls.Add(this.isUseHotKeyLanraFenCheckBox);
            this.hotKeyLanraFenGroupBox.Controls.Add(this.hotKeyCtrlLanraFenCheckBox);
            this.hotKeyLanraFenGroupBox.Controls.Add(this.hotKeyShiftLanraFenCheckBox);
            this.hotKeyLanraFenGroupBox.Controls.Add(this.hotKeyAltLanraFenCheckBox);
            this.hotKeyLanraFenGroupBox.Controls.Add(this.hotKeyKeyLanraFenComboBox);
            this.hotKeyLanraFenGroupBox.Location = new System.Drawing.Point(12, 311);
            this.hotKeyLanraFenGroupBox.Name = "hotKeyLanraFenGroupBox";
            this.hotKeyLanraFenGroupBox.Size = new System.Drawing.Size(440, 85);
            this.hotKeyLanraFenGroupBox.TabIndex = 16;
            this.hotKeyLanraFenGroupBox.TabStop = false;
            this.hotKeyLanraFenGroupBox.Text = "ランチャーのホットキー";
            // 
            // isUseHotKeyLanraFenCheckBox
            // 
            this.isUseHotKeyLanraFenCheckBox.AutoSize = true;
            this.isUseHotKeyLanraFenCheckBox.Location = new System.Drawing.Point(15, 22);
            this.isUseHotKeyLanraFenCheckBox.Name = "isUseHotKeyLanraFenCheckBox";
            this.isUseHotKeyLanraFenCheckBox.Size = new System.Drawing.Size(200, 19);
            this.isUseHotKeyLanraFenCheckBox.TabIndex = 17;
            this.isUseHotKeyLanraFenCheckBox.Text = "ホットキーを使う";
            this.isUseHotKeyLanraFenCheckBox.UseVisualStyleBackColor = true;
            // 
            // hotKeyCtrlLanraFenCheckBox
            // 
            this.hotKeyCtrlLanraFenCheckBox.AutoSize = true;
            this.hotKeyCtrlLanraFenCheckBox.Location = new System.Drawing.Point(15, 50);
            this.hotKeyCtrlLanraFenCheckBox.Name = "hotKeyCtrlLanraFenCheckBox";
            this.hotKeyCtrlLanraFenCheckBox.Size = new System.Drawing.Size(70, 19);
            this.hotKeyCtrlLanraFenCheckBox.TabIndex = 18;
            this.hotKeyCtrlLanraFenCheckBox.Text = "Ctrl";
            this.hotKeyCtrlLanraFenCheckBox.UseVisualStyleBackColor = true;
            // 
            // hotKeyShiftLanraFenCheckBox
            // 
            this.hotKeyShiftLanraFenCheckBox.AutoSize = true;
            this.hotKeyShiftLanraFenCheckBox.Location = new System.Drawing.Point(95, 50);
            this.hotKeyShiftLanraFenCheckBox.Name = "hotKeyShiftLanraFenCheckBox";
            this.hotKeyShiftLanraFenCheckBox.Size = new System.Drawing.Size(70, 19);
            this.hotKeyShiftLanraFenCheckBox.TabIndex = 19;
            this.hotKeyShiftLanraFenCheckBox.Text = "Shift";
            this.hotKeyShiftLanraFenCheckBox.UseVisualStyleBackColor = true;
            // 
            // hotKeyAltLanraFenCheckBox
            // 
            this.hotKeyAltLanraFenCheckBox.AutoSize = true;
            this.hotKeyAltLanraFenCheckBox.Location = new System.Drawing.Point(175, 50);
            this.hotKeyAltLanraFenCheckBox.Name = "hotKeyAltLanraFenCheckBox";
            this.hotKeyAltLanraFenCheckBox.Size = new System.Drawing.Size(70, 19);
            this.hotKeyAltLanraFenCheckBox.TabIndex = 20;
            this.hotKeyAltLanraFenCheckBox.Text = "Alt";
            this.hotKeyAltLanraFenCheckBox.UseVisualStyleBackColor = true;
            // 
            // hotKeyKeyLanraFenComboBox
            // 
            this.hotKeyKeyLanraFenComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.hotKeyKeyLanraFenComboBox.FormattingEnabled = true;
            this.hotKeyKeyLanraFenComboBox.Location = new System.Drawing.Point(265, 48);
            this.hotKeyKeyLanraFenComboBox.Name = "hotKeyKeyLanraFenComboBox";
            this.hotKeyKeyLanraFenComboBox.Size = new System.Drawing.Size(150, 23);
            this.hotKeyKeyLanraFenComboBox.TabIndex = 21;
            // 
            // hotKeyNeCopyGroupBox
            // 
            this.hotKeyNeCopyGroupBox.Controls.Add(this.isUseHotKeyNeCopyCheckBox);
            this.hotKeyNeCopyGroupBox.Controls.Add(this.hotKeyCtrlNeCopyCheckBox);
            this.hotKeyNeCopyGroupBox.Controls.Add(this.hotKeyShiftNeCopyCheckBox);
            this.hotKeyNeCopyGroupBox.Controls.Add(this.hotKeyAltNeCopyCheckBox);
            this.hotKeyNeCopyGroupBox.Controls.Add(this.hotKeyKeyNeCopyComboBox);
            this.hotKeyNeCopyGroupBox.Location = new System.Drawing.Point(12, 404);
            this.hotKeyNeCopyGroupBox.Name = "hotKeyNeCopyGroupBox";
            this.hotKeyNeCopyGroupBox.Size = new System.Drawing.Size(440, 85);
            this.hotKeyNeCopyGroupBox.TabIndex = 22;
            this.hotKeyNeCopyGroupBox.TabStop = false;
            this.hotKeyNeCopyGroupBox.Text = "ネコピーのホットキー";
            // 
            // isUseHotKeyNeCopyCheckBox
            // 
            this.isUseHotKeyNeCopyCheckBox.AutoSize = true;
            this.isUseHotKeyNeCopyCheckBox.Location = new System.Drawing.Point(15, 22);
            this.isUseHotKeyNeCopyCheckBox.Name = "isUseHotKeyNeCopyCheckBox";
            this.isUseHotKeyNeCopyCheckBox.Size = new System.Drawing.Size(200, 19);
            this.isUseHotKeyNeCopyCheckBox.TabIndex = 23;
            this.isUseHotKeyNeCopyCheckBox.Text = "ホットキーを使う";
            this.isUseHotKeyNeCopyCheckBox.UseVisualStyleBackColor = true;
            // 
            // hotKeyCtrlNeCopyCheckBox
            // 
            this.hotKeyCtrlNeCopyCheckBox.AutoSize = true;
            this.hotKeyCtrlNeCopyCheckBox.Location = new System.Drawing.Point(15, 50);
            this.hotKeyCtrlNeCopyCheckBox.Name = "hotKeyCtrlNeCopyCheckBox";
            this.hotKeyCtrlNeCopyCheckBox.Size = new System.Drawing.Size(70, 19);
            this.hotKeyCtrlNeCopyCheckBox.TabIndex = 24;
            this.hotKeyCtrlNeCopyCheckBox.Text = "Ctrl";
            this.hotKeyCtrlNeCopyCheckBox.UseVisualStyleBackColor = true;
            // 
            // hotKeyShiftNeCopyCheckBox
            // 
            this.hotKeyShiftNeCopyCheckBox.AutoSize = true;
            this.hotKeyShiftNeCopyCheckBox.Location = new System.Drawing.Point(95, 50);
            this.hotKeyShiftNeCopyCheckBox.Name = "hotKeyShiftNeCopyCheckBox";
            this.hotKeyShiftNeCopyCheckBox.Size = new System.Drawing.Size(70, 19);
            this.hotKeyShiftNeCopyCheckBox.TabIndex = 25;
            this.hotKeyShiftNeCopyCheckBox.Text = "Shift";
            this.hotKeyShiftNeCopyCheckBox.UseVisualStyleBackColor = true;
            // 
            // hotKeyAltNeCopyCheckBox
            // 
            this.hotKeyAltNeCopyCheckBox.AutoSize = true;
            this.hotKeyAltNeCopyCheckBox.Location = new System.Drawing.Point(175, 50);
            this.hotKeyAltNeCopyCheckBox.Name = "hotKeyAltNeCopyCheckBox";
            this.hotKeyAltNeCopyCheckBox.Size = new System.Drawing.Size(70, 19);
            this.hotKeyAltNeCopyCheckBox.TabIndex = 26;
            this.hotKeyAltNeCopyCheckBox.Text = "Alt";
            this.hotKeyAltNeCopyCheckBox.UseVisualStyleBackColor = true;
            // 
            // hotKeyKeyNeCopyComboBox
            // 
            this.hotKeyKeyNeCopyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.hotKeyKeyNeCopyComboBox.FormattingEnabled = true;
            this.hotKeyKeyNeCopyComboBox.Location = new System.Drawing.Point(265, 48);
            this.hotKeyKeyNeCopyComboBox.Name = "hotKeyKeyNeCopyComboBox";
            this.hotKeyKeyNeCopyComboBox.Size = new System.Drawing.Size(150, 23);
            this.hotKeyKeyNeCopyComboBox.TabIndex = 27;
            // 
            // noteLabel
            // 
            this.noteLabel.AutoSize = true;
            this.noteLabel.Location = new System.Drawing.Point(12, 497);
            this.noteLabel.Name = "noteLabel";
            this.noteLabel.Size = new System.Drawing.Size(300, 15);
            this.noteLabel.TabIndex = 28;
            this.noteLabel.Text = "ホットキーの変更は、次回の起動から有効です。";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(271, 527);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(85, 27);
            this.okButton.TabIndex = 29;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(367, 527);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(85, 27);
            this.cancelButton.TabIndex = 30;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // ConfigFormDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(466, 567);
            this.Controls.Add(this.isInvisibleCheckBox);
            this.Controls.Add(this.isAjustCursorCheckBox);
            this.Controls.Add(this.isQuoteCheckBox);
            this.Controls.Add(this.isDefaultOpenMenuCheckBox);
            this.Controls.Add(this.taskbarLeftGroupBox);
            this.Controls.Add(this.taskbarMiddleGroupBox);
            this.Controls.Add(this.screenMiddleGroupBox);
            this.Controls.Add(this.hotKeyLanraFenGroupBox);
            this.Controls.Add(this.hotKeyNeCopyGroupBox);
            this.Controls.Add(this.noteLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigFormDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定";
            this.taskbarLeftGroupBox.ResumeLayout(false);
            this.taskbarLeftGroupBox.PerformLayout();
            this.taskbarMiddleGroupBox.ResumeLayout(false);
            this.taskbarMiddleGroupBox.PerformLayout();
            this.screenMiddleGroupBox.ResumeLayout(false);
            this.screenMiddleGroupBox.PerformLayout();
            this.hotKeyLanraFenGroupBox.ResumeLayout(false);
            this.hotKeyLanraFenGroupBox.PerformLayout();
            this.hotKeyNeCopyGroupBox.ResumeLayout(false);
            this.hotKeyNeCopyGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox isInvisibleCheckBox;
        private System.Windows.Forms.CheckBox isAjustCursorCheckBox;
        private System.Windows.Forms.CheckBox isQuoteCheckBox;
        private System.Windows.Forms.CheckBox isDefaultOpenMenuCheckBox;
        private System.Windows.Forms.GroupBox taskbarLeftGroupBox;
        private System.Windows.Forms.RadioButton taskbarLeftLanraFenRadioButton;
        private System.Windows.Forms.RadioButton taskbarLeftNeCopyRadioButton;
        private System.Windows.Forms.RadioButton taskbarLeftNoneRadioButton;
        private System.Windows.Forms.GroupBox taskbarMiddleGroupBox;
        private System.Windows.Forms.RadioButton taskbarMiddleLanraFenRadioButton;
        private System.Windows.Forms.RadioButton taskbarMiddleNeCopyRadioButton;
        private System.Windows.Forms.RadioButton taskbarMiddleNoneRadioButton;
        private System.Windows.Forms.GroupBox screenMiddleGroupBox;
        private System.Windows.Forms.RadioButton screenMiddleLanraFenRadioButton;
        private System.Windows.Forms.RadioButton screenMiddleNeCopyRadioButton;
        private System.Windows.Forms.RadioButton screenMiddleNoneRadioButton;
        private System.Windows.Forms.GroupBox hotKeyLanraFenGroupBox;
        private System.Windows.Forms.CheckBox isUseHotKeyLanraFenCheckBox;
        private System.Windows.Forms.CheckBox hotKeyCtrlLanraFenCheckBox;
        private System.Windows.Forms.CheckBox hotKeyShiftLanraFenCheckBox;
        private System.Windows.Forms.CheckBox hotKeyAltLanraFenCheckBox;
        private System.Windows.Forms.ComboBox hotKeyKeyLanraFenComboBox;
        private System.Windows.Forms.GroupBox hotKeyNeCopyGroupBox;
        private System.Windows.Forms.CheckBox isUseHotKeyNeCopyCheckBox;
        private System.Windows.Forms.CheckBox hotKeyCtrlNeCopyCheckBox;
        private System.Windows.Forms.CheckBox hotKeyShiftNeCopyCheckBox;
        private System.Windows.Forms.CheckBox hotKeyAltNeCopyCheckBox;
        private System.Windows.Forms.ComboBox hotKeyKeyNeCopyComboBox;
        private System.Windows.Forms.Label noteLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
