/*
 * Lets the user edit the application settings in a modal dialog. On load it copies each field of
 * the SettingManager's Data into a matching control. On OK it copies every control back into that
 * same Data object, marks the manager modified and asks it to save. The OAuth button runs the
 * Evernote authorization and holds the result in a field until OK, and the status label is
 * refreshed from that field after loading and after each attempt.
 */
using System;
using System.Windows.Forms;
using EvernoteOAuthNet;

namespace FastnotePlus
{
	public partial class FormSetting : Form
	{
		/// <summary>
		/// Owned by the caller. OK writes into its Data object in place, so anyone holding the same
		/// instance sees the new values at once.
		/// </summary>
		private SettingManager _settingManager;
		// OK を押すまでは認証結果を設定に書き込まない
		private String _authenticationResult;

		/// <summary>
		/// mgr and its Data must be non-null by the time the form loads, because FormSetting_Load
		/// dereferences both without a check.
		/// </summary>
		public FormSetting(SettingManager mgr)
		{
			InitializeComponent();

			_settingManager = mgr;
		}

		private void FormSetting_Load(object sender, EventArgs e)
		{
			var setting = _settingManager.Data;

			// The stored result is copied into the field so that a new OAuth result can replace it
			// without touching the settings until OK is pressed.
			_authenticationResult = setting.AuthenticationResult;
			textBoxNotebookName.Text				= setting.NotebookNameOfEvernote;
			textBoxNoteName.Text					= setting.NoteNameOfEvernote;
			checkBoxFirstLineToNoteName.Checked		= setting.EnableFirstLineToNoteName;
			textBoxTags.Text						= setting.TagsOfEvernote;
			checkBoxTimestamp.Checked				= setting.EnableTimestamp;
			textBoxTimestampFormat.Text				= setting.TimestampFormat;
			checkBoxAddTopOfText.Checked			= setting.EnableAddTopOfText;
			checkBoxCustomizeFormat.Checked			= setting.EnableCustomizeFormat;
			textBoxCustomizeFormat.Text				= setting.CustomizeFormatText;
			// The enum value is used directly as the item index, so NOTATION_ID must follow the
			// combo's item order (text 0, RTF 1, Markdown 2). A stored value beyond the three
			// items makes this assignment throw.
			comboBoxNotation.SelectedIndex			= (Int32)setting.NotationOfText;
			// NumericUpDown.Value throws outside its Minimum and Maximum, which the designer sets
			// to 1 and 100. A stored size of 0 or 120, for example, fails the load.
			numericUpDownFontSize.Value				= (Decimal)setting.BaseFontSize;
			checkBoxAutoIMEOn.Checked				= setting.EnableAutoIMEOn;
			checkBoxSingleInstance.Checked			= setting.EnableSingleInstance;
			checkBoxENUSCulture.Checked				= setting.EnableENUSCulture;
			checkBoxAutoSaveWindowState.Checked		= setting.EnableAutoSaveWindowState;
			checkBoxExitApplicationAfterSend.Checked	= setting.EnableExitApplicationAfterSend;
			checkBoxUseProxy.Checked				= setting.UseProxy;
			textBoxProxyAddress.Text				= setting.ProxyAddress;
			textBoxProxyPort.Text					= setting.ProxyPort;
			textBoxProxyUsername.Text				= setting.ProxyUsername;
			textBoxProxyPassword.Text				= setting.ProxyPassword;

			updateOAuthState();
		}

		private void updateOAuthState()
		{
			// The label only shows whether the held string converts back to a non-null result, not
			// whether the token is still accepted by the service.
			labelOAuthState.Text = (EvernoteOAuthUtils.StringToAuthenticationResult(_authenticationResult) != null) ? "認証済み" : "未認証";
		}

		private void buttonOAuth_Click(object sender, EventArgs e)
		{
			try
			{
				var oauth = new EvernoteOAuth();
				oauth.Authorize();
				_authenticationResult = EvernoteOAuthUtils.EvernoteOAuthToString(oauth);
			}
			catch ( Exception ex )
			{
				Utils.ShowExceptionDialog("OAuth 認証に失敗しました。", "Evernote認証", ex);
			}
			// Runs after both success and failure. On failure the previous result stays in the
			// field, so the label keeps its earlier state.
			updateOAuthState();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// FormMain が変更前の複製を持っているので、設定は直接書き換える
			var setting = _settingManager.Data;

			setting.AuthenticationResult			= _authenticationResult;
			setting.NotebookNameOfEvernote			= textBoxNotebookName.Text;
			setting.NoteNameOfEvernote				= textBoxNoteName.Text;
			setting.EnableFirstLineToNoteName		= checkBoxFirstLineToNoteName.Checked;
			setting.TagsOfEvernote					= textBoxTags.Text;
			setting.EnableTimestamp					= checkBoxTimestamp.Checked;
			setting.TimestampFormat					= textBoxTimestampFormat.Text;
			setting.EnableAddTopOfText				= checkBoxAddTopOfText.Checked;
			setting.EnableCustomizeFormat			= checkBoxCustomizeFormat.Checked;
			setting.CustomizeFormatText				= textBoxCustomizeFormat.Text;
			// This is the inverse of the cast in FormSetting_Load, so the same index-to-enum order
			// applies.
			setting.NotationOfText					= (Settings.NOTATION_ID)comboBoxNotation.SelectedIndex;
			setting.BaseFontSize					= (float)numericUpDownFontSize.Value;
			setting.EnableAutoIMEOn					= checkBoxAutoIMEOn.Checked;
			setting.EnableSingleInstance			= checkBoxSingleInstance.Checked;
			setting.EnableENUSCulture				= checkBoxENUSCulture.Checked;
			setting.EnableAutoSaveWindowState		= checkBoxAutoSaveWindowState.Checked;
			setting.EnableExitApplicationAfterSend	= checkBoxExitApplicationAfterSend.Checked;
			setting.UseProxy						= checkBoxUseProxy.Checked;
			setting.ProxyAddress					= textBoxProxyAddress.Text;
			setting.ProxyPort						= textBoxProxyPort.Text;
			setting.ProxyUsername					= textBoxProxyUsername.Text;
			setting.ProxyPassword					= textBoxProxyPassword.Text;

			// Modified marks the data so that SaveIfNeed writes the file. If the save fails, the
			// user is only told, and the in-memory settings keep the new values.
			_settingManager.Modified();
			if ( !_settingManager.SaveIfNeed() )
			{
				MessageBox.Show("設定ファイルの保存に失敗しました。", "FastnotePlus", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			// Setting DialogResult closes the modal dialog. Cancel closes through the DialogResult
			// set in the designer and never writes to the settings.
			this.DialogResult = DialogResult.OK;
		}
	}
}
