namespace LanraFen
{
    //ボタンの登録内容を編集するダイアログ
    public partial class PropertyFormDialog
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
            this.titleLabel = new System.Windows.Forms.Label();
            this.titleTextBox = new System.Windows.Forms.TextBox();
            this.pathLabel = new System.Windows.Forms.Label();
            this.pathTextBox = new System.Windows.Forms.TextBox();
            this.argsLabel = new System.Windows.Forms.Label();
            this.argsTextBox = new System.Windows.Forms.TextBox();
            this.workingDirectoryLabel = new System.Windows.Forms.Label();
            this.workingDirectoryTextBox = new System.Windows.Forms.TextBox();
            this.regTypeLabel = new System.Windows.Forms.Label();
            this.regTypeComboBox = new System.Windows.Forms.ComboBox();
            this.textRegTypeLabel = new System.Windows.Forms.Label();
            this.textRegTypeComboBox = new System.Windows.Forms.ComboBox();
            this.windowStyleLabel = new System.Windows.Forms.Label();
            this.windowStyleComboBox = new System.Windows.Forms.ComboBox();
            this.isMessageCheckBox = new System.Windows.Forms.CheckBox();
            this.messageLabel = new System.Windows.Forms.Label();
            this.messageTextBox = new System.Windows.Forms.TextBox();
            this.isMenuCheckBox = new System.Windows.Forms.CheckBox();
            this.iconLabel = new System.Windows.Forms.Label();
            this.iconPictureBox = new System.Windows.Forms.PictureBox();
            this.iconButton = new System.Windows.Forms.Button();
            this.iconClearButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new System.Drawing.Point(12, 18);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(80, 15);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "タイトル";
            // 
            // titleTextBox
            // 
            this.titleTextBox.Location = new System.Drawing.Point(130, 15);
            this.titleTextBox.Name = "titleTextBox";
            this.titleTextBox.Size = new System.Drawing.Size(330, 22);
            this.titleTextBox.TabIndex = 1;
            // 
            // pathLabel
            // 
            this.pathLabel.AutoSize = true;
            this.pathLabel.Location = new System.Drawing.Point(12, 50);
            this.pathLabel.Name = "pathLabel";
            this.pathLabel.Size = new System.Drawing.Size(80, 15);
            this.pathLabel.TabIndex = 2;
            this.pathLabel.Text = "登録内容";
            // 
            // pathTextBox
            // 
            this.pathTextBox.Location = new System.Drawing.Point(130, 47);
            this.pathTextBox.Name = "pathTextBox";
            this.pathTextBox.Size = new System.Drawing.Size(330, 22);
            this.pathTextBox.TabIndex = 3;
            // 
            // argsLabel
            // 
            this.argsLabel.AutoSize = true;
            this.argsLabel.Location = new System.Drawing.Point(12, 82);
            this.argsLabel.Name = "argsLabel";
            this.argsLabel.Size = new System.Drawing.Size(80, 15);
            this.argsLabel.TabIndex = 4;
            this.argsLabel.Text = "引数";
            // 
            // argsTextBox
            // 
            this.argsTextBox.Location = new System.Drawing.Point(130, 79);
            this.argsTextBox.Name = "argsTextBox";
            this.argsTextBox.Size = new System.Drawing.Size(330, 22);
            this.argsTextBox.TabIndex = 5;
            // 
            // workingDirectoryLabel
            // 
            this.workingDirectoryLabel.AutoSize = true;
            this.workingDirectoryLabel.Location = new System.Drawing.Point(12, 114);
            this.workingDirectoryLabel.Name = "workingDirectoryLabel";
            this.workingDirectoryLabel.Size = new System.Drawing.Size(80, 15);
            this.workingDirectoryLabel.TabIndex = 6;
            this.workingDirectoryLabel.Text = "作業フォルダ";
            // 
            // workingDirectoryTextBox
            // 
            this.workingDirectoryTextBox.Location = new System.Drawing.Point(130, 111);
            this.workingDirectoryTextBox.Name = "workingDirectoryTextBox";
            this.workingDirectoryTextBox.Size = new System.Drawing.Size(330, 22);
            this.workingDirectoryTextBox.TabIndex = 7;
            // 
            // regTypeLabel
            // 
            this.regTypeLabel.AutoSize = true;
            this.regTypeLabel.Location = new System.Drawing.Point(12, 146);
            this.regTypeLabel.Name = "regTypeLabel";
            this.regTypeLabel.Size = new System.Drawing.Size(80, 15);
            this.regTypeLabel.TabIndex = 8;
            this.regTypeLabel.Text = "登録の種類";
            // 
            // regTypeComboBox
            // 
            this.regTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.regTypeComboBox.FormattingEnabled = true;
            this.regTypeComboBox.Items.AddRange(new object[] {
            "パス",
            "URL",
            "メールアドレス",
            "テキスト"});
            this.regTypeComboBox.Location = new System.Drawing.Point(130, 143);
            this.regTypeComboBox.Name = "regTypeComboBox";
            this.regTypeComboBox.Size = new System.Drawing.Size(200, 23);
            this.regTypeComboBox.TabIndex = 9;
            // 
            // textRegTypeLabel
            // 
            this.textRegTypeLabel.AutoSize = true;
            this.textRegTypeLabel.Location = new System.Drawing.Point(12, 178);
            this.textRegTypeLabel.Name = "textRegTypeLabel";
            this.textRegTypeLabel.Size = new System.Drawing.Size(80, 15);
            this.textRegTypeLabel.TabIndex = 10;
            this.textRegTypeLabel.Text = "テキストの扱い";
            // 
            // textRegTypeComboBox
            // 
            this.textRegTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.textRegTypeComboBox.FormattingEnabled = true;
            this.textRegTypeComboBox.Items.AddRange(new object[] {
            "コピー",
            "コピー＆ペースト",
            "入力エミュレート"});
            this.textRegTypeComboBox.Location = new System.Drawing.Point(130, 175);
            this.textRegTypeComboBox.Name = "textRegTypeComboBox";
            this.textRegTypeComboBox.Size = new System.Drawing.Size(200, 23);
            this.textRegTypeComboBox.TabIndex = 11;
            // 
            // windowStyleLabel
            // 
            this.windowStyleLabel.AutoSize = true;
            this.windowStyleLabel.Location = new System.Drawing.Point(12, 210);
            this.windowStyleLabel.Name = "windowStyleLabel";
            this.windowStyleLabel.Size = new System.Drawing.Size(80, 15);
            this.windowStyleLabel.TabIndex = 12;
            this.windowStyleLabel.Text = "ウインドウ";
            // 
            // windowStyleComboBox
            // 
            this.windowStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.windowStyleComboBox.FormattingEnabled = true;
            this.windowStyleComboBox.Items.AddRange(new object[] {
            "通常",
            "最小化",
            "最大化"});
            this.windowStyleComboBox.Location = new System.Drawing.Point(130, 207);
            this.windowStyleComboBox.Name = "windowStyleComboBox";
            this.windowStyleComboBox.Size = new System.Drawing.Size(200, 23);
            this.windowStyleComboBox.TabIndex = 13;
            // 
            // isMessageCheckBox
            // 
            this.isMessageCheckBox.AutoSize = true;
            this.isMessageCheckBox.Location = new System.Drawing.Point(15, 239);
            this.isMessageCheckBox.Name = "isMessageCheckBox";
            this.isMessageCheckBox.Size = new System.Drawing.Size(200, 19);
            this.isMessageCheckBox.TabIndex = 14;
            this.isMessageCheckBox.Text = "起動前に確認する";
            this.isMessageCheckBox.UseVisualStyleBackColor = true;
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Location = new System.Drawing.Point(12, 270);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(80, 15);
            this.messageLabel.TabIndex = 15;
            this.messageLabel.Text = "確認メッセージ";
            // 
            // messageTextBox
            // 
            this.messageTextBox.Location = new System.Drawing.Point(130, 267);
            this.messageTextBox.Name = "messageTextBox";
            this.messageTextBox.Size = new System.Drawing.Size(330, 22);
            this.messageTextBox.TabIndex = 16;
            // 
            // isMenuCheckBox
            // 
            this.isMenuCheckBox.AutoSize = true;
            this.isMenuCheckBox.Location = new System.Drawing.Point(15, 299);
            this.isMenuCheckBox.Name = "isMenuCheckBox";
            this.isMenuCheckBox.Size = new System.Drawing.Size(200, 19);
            this.isMenuCheckBox.TabIndex = 17;
            this.isMenuCheckBox.Text = "フォルダをメニュー展開する";
            this.isMenuCheckBox.UseVisualStyleBackColor = true;
            // 
            // iconLabel
            // 
            this.iconLabel.AutoSize = true;
            this.iconLabel.Location = new System.Drawing.Point(12, 337);
            this.iconLabel.Name = "iconLabel";
            this.iconLabel.Size = new System.Drawing.Size(80, 15);
            this.iconLabel.TabIndex = 18;
            this.iconLabel.Text = "アイコン";
            // 
            // iconPictureBox
            // 
            this.iconPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iconPictureBox.Location = new System.Drawing.Point(130, 329);
            this.iconPictureBox.Name = "iconPictureBox";
            this.iconPictureBox.Size = new System.Drawing.Size(34, 34);
            this.iconPictureBox.TabIndex = 19;
            // 
            // iconButton
            // 
            this.iconButton.Location = new System.Drawing.Point(175, 333);
            this.iconButton.Name = "iconButton";
            this.iconButton.Size = new System.Drawing.Size(100, 27);
            this.iconButton.TabIndex = 20;
            this.iconButton.Text = "変更...";
            this.iconButton.UseVisualStyleBackColor = true;
            this.iconButton.Click += new System.EventHandler(this.iconButton_Click);
            // 
            // iconClearButton
            // 
            this.iconClearButton.Location = new System.Drawing.Point(285, 333);
            this.iconClearButton.Name = "iconClearButton";
            this.iconClearButton.Size = new System.Drawing.Size(100, 27);
            this.iconClearButton.TabIndex = 21;
            this.iconClearButton.Text = "クリア";
            this.iconClearButton.UseVisualStyleBackColor = true;
            this.iconClearButton.Click += new System.EventHandler(this.iconClearButton_Click);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(279, 379);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(85, 27);
            this.okButton.TabIndex = 22;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(375, 379);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(85, 27);
            this.cancelButton.TabIndex = 23;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // PropertyFormDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(474, 419);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.titleTextBox);
            this.Controls.Add(this.pathLabel);
            this.Controls.Add(this.pathTextBox);
            this.Controls.Add(this.argsLabel);
            this.Controls.Add(this.argsTextBox);
            this.Controls.Add(this.workingDirectoryLabel);
            this.Controls.Add(this.workingDirectoryTextBox);
            this.Controls.Add(this.regTypeLabel);
            this.Controls.Add(this.regTypeComboBox);
            this.Controls.Add(this.textRegTypeLabel);
            this.Controls.Add(this.textRegTypeComboBox);
            this.Controls.Add(this.windowStyleLabel);
            this.Controls.Add(this.windowStyleComboBox);
            this.Controls.Add(this.isMessageCheckBox);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.messageTextBox);
            this.Controls.Add(this.isMenuCheckBox);
            this.Controls.Add(this.iconLabel);
            this.Controls.Add(this.iconPictureBox);
            this.Controls.Add(this.iconButton);
            this.Controls.Add(this.iconClearButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PropertyFormDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ボタンのプロパティ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.TextBox titleTextBox;
        private System.Windows.Forms.Label pathLabel;
        private System.Windows.Forms.TextBox pathTextBox;
        private System.Windows.Forms.Label argsLabel;
        private System.Windows.Forms.TextBox argsTextBox;
        private System.Windows.Forms.Label workingDirectoryLabel;
        private System.Windows.Forms.TextBox workingDirectoryTextBox;
        private System.Windows.Forms.Label regTypeLabel;
        private System.Windows.Forms.ComboBox regTypeComboBox;
        private System.Windows.Forms.Label textRegTypeLabel;
        private System.Windows.Forms.ComboBox textRegTypeComboBox;
        private System.Windows.Forms.Label windowStyleLabel;
        private System.Windows.Forms.ComboBox windowStyleComboBox;
        private System.Windows.Forms.CheckBox isMessageCheckBox;
        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.TextBox messageTextBox;
        private System.Windows.Forms.CheckBox isMenuCheckBox;
        private System.Windows.Forms.Label iconLabel;
        private System.Windows.Forms.PictureBox iconPictureBox;
        private System.Windows.Forms.Button iconButton;
        private System.Windows.Forms.Button iconClearButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
