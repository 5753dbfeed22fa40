namespace FastnotePlus
{
	partial class FormSetting
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelOAuth;
		private System.Windows.Forms.Button buttonOAuth;
		private System.Windows.Forms.Label labelOAuthState;
		private System.Windows.Forms.Label labelNotebookName;
		private System.Windows.Forms.TextBox textBoxNotebookName;
		private System.Windows.Forms.Label labelNoteName;
		private System.Windows.Forms.TextBox textBoxNoteName;
		private System.Windows.Forms.CheckBox checkBoxFirstLineToNoteName;
		private System.Windows.Forms.Label labelTags;
		private System.Windows.Forms.TextBox textBoxTags;
		private System.Windows.Forms.CheckBox checkBoxTimestamp;
		private System.Windows.Forms.TextBox textBoxTimestampFormat;
		private System.Windows.Forms.CheckBox checkBoxAddTopOfText;
		private System.Windows.Forms.CheckBox checkBoxCustomizeFormat;
		private System.Windows.Forms.TextBox textBoxCustomizeFormat;
		private System.Windows.Forms.Label labelNotation;
		private System.Windows.Forms.ComboBox comboBoxNotation;
		private System.Windows.Forms.Label labelFontSize;
		private System.Windows.Forms.NumericUpDown numericUpDownFontSize;
		private System.Windows.Forms.CheckBox checkBoxAutoIMEOn;
		private System.Windows.Forms.CheckBox checkBoxSingleInstance;
		private System.Windows.Forms.CheckBox checkBoxENUSCulture;
		private System.Windows.Forms.CheckBox checkBoxAutoSaveWindowState;
		private System.Windows.Forms.CheckBox checkBoxExitApplicationAfterSend;
		private System.Windows.Forms.CheckBox checkBoxUseProxy;
		private System.Windows.Forms.Label labelProxyAddress;
		private System.Windows.Forms.TextBox textBoxProxyAddress;
		private System.Windows.Forms.Label labelProxyPort;
		private System.Windows.Forms.TextBox textBoxProxyPort;
		private System.Windows.Forms.Label labelProxyUsername;
		private System.Windows.Forms.TextBox textBoxProxyUsername;
		private System.Windows.Forms.Label labelProxyPassword;
		private System.Windows.Forms.TextBox textBoxProxyPassword;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if ( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.labelOAuth = new System.Windows.Forms.Label();
			this.buttonOAuth = new System.Windows.Forms.Button();
			this.labelOAuthState = new System.Windows.Forms.Label();
			this.labelNotebookName = new System.Windows.Forms.Label();
			this.textBoxNotebookName = new System.Windows.Forms.TextBox();
			this.labelNoteName = new System.Windows.Forms.Label();
			this.textBoxNoteName = new System.Windows.Forms.TextBox();
			this.checkBoxFirstLineToNoteName = new System.Windows.Forms.CheckBox();
			this.labelTags = new System.Windows.Forms.Label();
			this.textBoxTags = new System.Windows.Forms.TextBox();
			this.checkBoxTimestamp = new System.Windows.Forms.CheckBox();
			this.textBoxTimestampFormat = new System.Windows.Forms.TextBox();
			this.checkBoxAddTopOfText = new System.Windows.Forms.CheckBox();
			this.checkBoxCustomizeFormat = new System.Windows.Forms.CheckBox();
			this.textBoxCustomizeFormat = new System.Windows.Forms.TextBox();
			this.labelNotation = new System.Windows.Forms.Label();
			this.comboBoxNotation = new System.Windows.Forms.ComboBox();
			this.labelFontSize = new System.Windows.Forms.Label();
			this.numericUpDownFontSize = new System.Windows.Forms.NumericUpDown();
			this.checkBoxAutoIMEOn = new System.Windows.Forms.CheckBox();
			this.checkBoxSingleInstance = new System.Windows.Forms.CheckBox();
			this.checkBoxENUSCulture = new System.Windows.Forms.CheckBox();
			this.checkBoxAutoSaveWindowState = new System.Windows.Forms.CheckBox();
			this.checkBoxExitApplicationAfterSend = new System.Windows.Forms.CheckBox();
			this.checkBoxUseProxy = new System.Windows.Forms.CheckBox();
			this.labelProxyAddress = new System.Windows.Forms.Label();
			this.textBoxProxyAddress = new System.Windows.Forms.TextBox();
			this.labelProxyPort = new System.Windows.Forms.Label();
			this.textBoxProxyPort = new System.Windows.Forms.TextBox();
			this.labelProxyUsername = new System.Windows.Forms.Label();
			this.textBoxProxyUsername = new System.Windows.Forms.TextBox();
			this.labelProxyPassword = new System.Windows.Forms.Label();
			this.textBoxProxyPassword = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).BeginInit();
			this.SuspendLayout();
			// 
			// labelOAuth
			// 
			this.labelOAuth.AutoSize = true;
			this.labelOAuth.Location = new System.Drawing.Point(12, 17);
			this.labelOAuth.Name = "labelOAuth";
			this.labelOAuth.Size = new System.Drawing.Size(100, 12);
			this.labelOAuth.TabIndex = 0;
			this.labelOAuth.Text = "Evernote 認証";
			// 
			// buttonOAuth
			// 
			this.buttonOAuth.UseVisualStyleBackColor = true;
			this.buttonOAuth.Location = new System.Drawing.Point(130, 12);
			this.buttonOAuth.Name = "buttonOAuth";
			this.buttonOAuth.Size = new System.Drawing.Size(100, 23);
			this.buttonOAuth.TabIndex = 1;
			this.buttonOAuth.Text = "OAuth 認証";
			this.buttonOAuth.Click += new System.EventHandler(this.buttonOAuth_Click);
			// 
			// labelOAuthState
			// 
			this.labelOAuthState.AutoSize = true;
			this.labelOAuthState.Location = new System.Drawing.Point(240, 17);
			this.labelOAuthState.Name = "labelOAuthState";
			this.labelOAuthState.Size = new System.Drawing.Size(160, 12);
			this.labelOAuthState.TabIndex = 2;
			this.labelOAuthState.Text = "";
			// 
			// labelNotebookName
			// 
			this.labelNotebookName.AutoSize = true;
			this.labelNotebookName.Location = new System.Drawing.Point(12, 47);
			this.labelNotebookName.Name = "labelNotebookName";
			this.labelNotebookName.Size = new System.Drawing.Size(100, 12);
			this.labelNotebookName.TabIndex = 3;
			this.labelNotebookName.Text = "ノートブック名";
			// 
			// textBoxNotebookName
			// 
			this.textBoxNotebookName.Location = new System.Drawing.Point(130, 44);
			this.textBoxNotebookName.Name = "textBoxNotebookName";
			this.textBoxNotebookName.Size = new System.Drawing.Size(270, 19);
			this.textBoxNotebookName.TabIndex = 4;
			// 
			// labelNoteName
			// 
			this.labelNoteName.AutoSize = true;
			this.labelNoteName.Location = new System.Drawing.Point(12, 74);
			this.labelNoteName.Name = "labelNoteName";
			this.labelNoteName.Size = new System.Drawing.Size(100, 12);
			this.labelNoteName.TabIndex = 5;
			this.labelNoteName.Text = "ノート名";
			// 
			// textBoxNoteName
			// 
			this.textBoxNoteName.Location = new System.Drawing.Point(130, 71);
			this.textBoxNoteName.Name = "textBoxNoteName";
			this.textBoxNoteName.Size = new System.Drawing.Size(270, 19);
			this.textBoxNoteName.TabIndex = 6;
			// 
			// checkBoxFirstLineToNoteName
			// 
			this.checkBoxFirstLineToNoteName.AutoSize = true;
			this.checkBoxFirstLineToNoteName.Location = new System.Drawing.Point(130, 96);
			this.checkBoxFirstLineToNoteName.Name = "checkBoxFirstLineToNoteName";
			this.checkBoxFirstLineToNoteName.Size = new System.Drawing.Size(270, 16);
			this.checkBoxFirstLineToNoteName.TabIndex = 7;
			this.checkBoxFirstLineToNoteName.Text = "1行目をノート名にする";
			// 
			// labelTags
			// 
			this.labelTags.AutoSize = true;
			this.labelTags.Location = new System.Drawing.Point(12, 121);
			this.labelTags.Name = "labelTags";
			this.labelTags.Size = new System.Drawing.Size(100, 12);
			this.labelTags.TabIndex = 8;
			this.labelTags.Text = "タグ（,区切り）";
			// 
			// textBoxTags
			// 
			this.textBoxTags.Location = new System.Drawing.Point(130, 118);
			this.textBoxTags.Name = "textBoxTags";
			this.textBoxTags.Size = new System.Drawing.Size(270, 19);
			this.textBoxTags.TabIndex = 9;
			// 
			// checkBoxTimestamp
			// 
			this.checkBoxTimestamp.AutoSize = true;
			this.checkBoxTimestamp.Location = new System.Drawing.Point(12, 145);
			this.checkBoxTimestamp.Name = "checkBoxTimestamp";
			this.checkBoxTimestamp.Size = new System.Drawing.Size(112, 16);
			this.checkBoxTimestamp.TabIndex = 10;
			this.checkBoxTimestamp.Text = "タイムスタンプ";
			// 
			// textBoxTimestampFormat
			// 
			this.textBoxTimestampFormat.Location = new System.Drawing.Point(130, 143);
			this.textBoxTimestampFormat.Name = "textBoxTimestampFormat";
			this.textBoxTimestampFormat.Size = new System.Drawing.Size(270, 19);
			this.textBoxTimestampFormat.TabIndex = 11;
			// 
			// checkBoxAddTopOfText
			// 
			this.checkBoxAddTopOfText.AutoSize = true;
			this.checkBoxAddTopOfText.Location = new System.Drawing.Point(130, 168);
			this.checkBoxAddTopOfText.Name = "checkBoxAddTopOfText";
			this.checkBoxAddTopOfText.Size = new System.Drawing.Size(270, 16);
			this.checkBoxAddTopOfText.TabIndex = 12;
			this.checkBoxAddTopOfText.Text = "ノートの先頭に追記する";
			// 
			// checkBoxCustomizeFormat
			// 
			this.checkBoxCustomizeFormat.AutoSize = true;
			this.checkBoxCustomizeFormat.Location = new System.Drawing.Point(12, 192);
			this.checkBoxCustomizeFormat.Name = "checkBoxCustomizeFormat";
			this.checkBoxCustomizeFormat.Size = new System.Drawing.Size(112, 16);
			this.checkBoxCustomizeFormat.TabIndex = 13;
			this.checkBoxCustomizeFormat.Text = "書式を指定する";
			// 
			// textBoxCustomizeFormat
			// 
			this.textBoxCustomizeFormat.Multiline = true;
			this.textBoxCustomizeFormat.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxCustomizeFormat.Location = new System.Drawing.Point(130, 190);
			this.textBoxCustomizeFormat.Name = "textBoxCustomizeFormat";
			this.textBoxCustomizeFormat.Size = new System.Drawing.Size(270, 60);
			this.textBoxCustomizeFormat.TabIndex = 14;
			// 
			// labelNotation
			// 
			this.labelNotation.AutoSize = true;
			this.labelNotation.Location = new System.Drawing.Point(12, 261);
			this.labelNotation.Name = "labelNotation";
			this.labelNotation.Size = new System.Drawing.Size(100, 12);
			this.labelNotation.TabIndex = 15;
			this.labelNotation.Text = "表記形式";
			// 
			// comboBoxNotation
			// 
			this.comboBoxNotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxNotation.Items.AddRange(new object[] {
            "テキスト",
            "RTF",
            "Markdown"});
			this.comboBoxNotation.Location = new System.Drawing.Point(130, 258);
			this.comboBoxNotation.Name = "comboBoxNotation";
			this.comboBoxNotation.Size = new System.Drawing.Size(120, 20);
			this.comboBoxNotation.TabIndex = 16;
			// 
			// labelFontSize
			// 
			this.labelFontSize.AutoSize = true;
			this.labelFontSize.Location = new System.Drawing.Point(12, 287);
			this.labelFontSize.Name = "labelFontSize";
			this.labelFontSize.Size = new System.Drawing.Size(100, 12);
			this.labelFontSize.TabIndex = 17;
			this.labelFontSize.Text = "フォントサイズ";
			// 
			// numericUpDownFontSize
			// 
			this.numericUpDownFontSize.DecimalPlaces = 1;
			this.numericUpDownFontSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownFontSize.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numericUpDownFontSize.Location = new System.Drawing.Point(130, 285);
			this.numericUpDownFontSize.Name = "numericUpDownFontSize";
			this.numericUpDownFontSize.Size = new System.Drawing.Size(60, 19);
			this.numericUpDownFontSize.TabIndex = 18;
			// 
			// checkBoxAutoIMEOn
			// 
			this.checkBoxAutoIMEOn.AutoSize = true;
			this.checkBoxAutoIMEOn.Location = new System.Drawing.Point(12, 312);
			this.checkBoxAutoIMEOn.Name = "checkBoxAutoIMEOn";
			this.checkBoxAutoIMEOn.Size = new System.Drawing.Size(200, 16);
			this.checkBoxAutoIMEOn.TabIndex = 19;
			this.checkBoxAutoIMEOn.Text = "自動的に IME をオンにする";
			// 
			// checkBoxSingleInstance
			// 
			this.checkBoxSingleInstance.AutoSize = true;
			this.checkBoxSingleInstance.Location = new System.Drawing.Point(220, 312);
			this.checkBoxSingleInstance.Name = "checkBoxSingleInstance";
			this.checkBoxSingleInstance.Size = new System.Drawing.Size(180, 16);
			this.checkBoxSingleInstance.TabIndex = 20;
			this.checkBoxSingleInstance.Text = "多重起動を防止する";
			// 
			// checkBoxENUSCulture
			// 
			this.checkBoxENUSCulture.AutoSize = true;
			this.checkBoxENUSCulture.Location = new System.Drawing.Point(12, 334);
			this.checkBoxENUSCulture.Name = "checkBoxENUSCulture";
			this.checkBoxENUSCulture.Size = new System.Drawing.Size(200, 16);
			this.checkBoxENUSCulture.TabIndex = 21;
			this.checkBoxENUSCulture.Text = "英語(en-US)で日付を書式化する";
			// 
			// checkBoxAutoSaveWindowState
			// 
			this.checkBoxAutoSaveWindowState.AutoSize = true;
			this.checkBoxAutoSaveWindowState.Location = new System.Drawing.Point(220, 334);
			this.checkBoxAutoSaveWindowState.Name = "checkBoxAutoSaveWindowState";
			this.checkBoxAutoSaveWindowState.Size = new System.Drawing.Size(180, 16);
			this.checkBoxAutoSaveWindowState.TabIndex = 22;
			this.checkBoxAutoSaveWindowState.Text = "ウィンドウの状態を記憶する";
			// 
			// checkBoxExitApplicationAfterSend
			// 
			this.checkBoxExitApplicationAfterSend.AutoSize = true;
			this.checkBoxExitApplicationAfterSend.Location = new System.Drawing.Point(12, 356);
			this.checkBoxExitApplicationAfterSend.Name = "checkBoxExitApplicationAfterSend";
			this.checkBoxExitApplicationAfterSend.Size = new System.Drawing.Size(200, 16);
			this.checkBoxExitApplicationAfterSend.TabIndex = 23;
			this.checkBoxExitApplicationAfterSend.Text = "投稿後に終了する";
			// 
			// checkBoxUseProxy
			// 
			this.checkBoxUseProxy.AutoSize = true;
			this.checkBoxUseProxy.Location = new System.Drawing.Point(12, 382);
			this.checkBoxUseProxy.Name = "checkBoxUseProxy";
			this.checkBoxUseProxy.Size = new System.Drawing.Size(200, 16);
			this.checkBoxUseProxy.TabIndex = 24;
			this.checkBoxUseProxy.Text = "プロキシサーバを使用する";
			// 
			// labelProxyAddress
			// 
			this.labelProxyAddress.AutoSize = true;
			this.labelProxyAddress.Location = new System.Drawing.Point(12, 407);
			this.labelProxyAddress.Name = "labelProxyAddress";
			this.labelProxyAddress.Size = new System.Drawing.Size(100, 12);
			this.labelProxyAddress.TabIndex = 25;
			this.labelProxyAddress.Text = "アドレス";
			// 
			// textBoxProxyAddress
			// 
			this.textBoxProxyAddress.Location = new System.Drawing.Point(130, 404);
			this.textBoxProxyAddress.Name = "textBoxProxyAddress";
			this.textBoxProxyAddress.Size = new System.Drawing.Size(170, 19);
			this.textBoxProxyAddress.TabIndex = 26;
			// 
			// labelProxyPort
			// 
			this.labelProxyPort.AutoSize = true;
			this.labelProxyPort.Location = new System.Drawing.Point(306, 407);
			this.labelProxyPort.Name = "labelProxyPort";
			this.labelProxyPort.Size = new System.Drawing.Size(36, 12);
			this.labelProxyPort.TabIndex = 27;
			this.labelProxyPort.Text = "ポート";
			// 
			// textBoxProxyPort
			// 
			this.textBoxProxyPort.Location = new System.Drawing.Point(345, 404);
			this.textBoxProxyPort.Name = "textBoxProxyPort";
			this.textBoxProxyPort.Size = new System.Drawing.Size(55, 19);
			this.textBoxProxyPort.TabIndex = 28;
			// 
			// labelProxyUsername
			// 
			this.labelProxyUsername.AutoSize = true;
			this.labelProxyUsername.Location = new System.Drawing.Point(12, 434);
			this.labelProxyUsername.Name = "labelProxyUsername";
			this.labelProxyUsername.Size = new System.Drawing.Size(100, 12);
			this.labelProxyUsername.TabIndex = 29;
			this.labelProxyUsername.Text = "ユーザー名";
			// 
			// textBoxProxyUsername
			// 
			this.textBoxProxyUsername.Location = new System.Drawing.Point(130, 431);
			this.textBoxProxyUsername.Name = "textBoxProxyUsername";
			this.textBoxProxyUsername.Size = new System.Drawing.Size(270, 19);
			this.textBoxProxyUsername.TabIndex = 30;
			// 
			// labelProxyPassword
			// 
			this.labelProxyPassword.AutoSize = true;
			this.labelProxyPassword.Location = new System.Drawing.Point(12, 461);
			this.labelProxyPassword.Name = "labelProxyPassword";
			this.labelProxyPassword.Size = new System.Drawing.Size(100, 12);
			this.labelProxyPassword.TabIndex = 31;
			this.labelProxyPassword.Text = "パスワード";
			// 
			// textBoxProxyPassword
			// 
			this.textBoxProxyPassword.PasswordChar = '*';
			this.textBoxProxyPassword.Location = new System.Drawing.Point(130, 458);
			this.textBoxProxyPassword.Name = "textBoxProxyPassword";
			this.textBoxProxyPassword.Size = new System.Drawing.Size(270, 19);
			this.textBoxProxyPassword.TabIndex = 32;
			// 
			// buttonOK
			// 
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Location = new System.Drawing.Point(244, 496);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 33;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Location = new System.Drawing.Point(325, 496);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 34;
			this.buttonCancel.Text = "キャンセル";
			// 
			// FormSetting
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(412, 531);
			this.Controls.Add(this.labelOAuth);
			this.Controls.Add(this.buttonOAuth);
			this.Controls.Add(this.labelOAuthState);
			this.Controls.Add(this.labelNotebookName);
			this.Controls.Add(this.textBoxNotebookName);
			this.Controls.Add(this.labelNoteName);
			this.Controls.Add(this.textBoxNoteName);
			this.Controls.Add(this.checkBoxFirstLineToNoteName);
			this.Controls.Add(this.labelTags);
			this.Controls.Add(this.textBoxTags);
			this.Controls.Add(this.checkBoxTimestamp);
			this.Controls.Add(this.textBoxTimestampFormat);
			this.Controls.Add(this.checkBoxAddTopOfText);
			this.Controls.Add(this.checkBoxCustomizeFormat);
			this.Controls.Add(this.textBoxCustomizeFormat);
			this.Controls.Add(this.labelNotation);
			this.Controls.Add(this.comboBoxNotation);
			this.Controls.Add(this.labelFontSize);
			this.Controls.Add(this.numericUpDownFontSize);
			this.Controls.Add(this.checkBoxAutoIMEOn);
			this.Controls.Add(this.checkBoxSingleInstance);
			this.Controls.Add(this.checkBoxENUSCulture);
			this.Controls.Add(this.checkBoxAutoSaveWindowState);
			this.Controls.Add(this.checkBoxExitApplicationAfterSend);
			this.Controls.Add(this.checkBoxUseProxy);
			this.Controls.Add(this.labelProxyAddress);
			this.Controls.Add(this.textBoxProxyAddress);
			this.Controls.Add(this.labelProxyPort);
			this.Controls.Add(this.textBoxProxyPort);
			this.Controls.Add(this.labelProxyUsername);
			this.Controls.Add(this.textBoxProxyUsername);
			this.Controls.Add(this.labelProxyPassword);
			this.Controls.Add(this.textBoxProxyPassword);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSetting";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "設定";
			this.Load += new System.EventHandler(this.FormSetting_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
