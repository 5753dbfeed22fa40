/*
 * Opens the settings dialog from the main window's cog button, fills in or reads its controls, and
 * presses its buttons. It then checks what the main window, the in-memory settings and the
 * settings file hold. OK saves every field and applies the notation and font size to the open
 * window at once. Cancel leaves the file, the memory and the window as they were, even after a new
 * sign-in inside the dialog. The second test points the sign-in at the URL held in
 * EvernoteOAuth.ServiceUrlVariable: first at a port with no listener, then at _service.
 */
using System;
using System.IO;
using System.Windows.Forms;
using EvernoteOAuthNet;
using Xunit;

namespace FastnotePlus.Tests
{
	/// <summary>
	/// The settings dialog opened with the main window's cog button.
	/// </summary>
	public class SettingTests
	{
		/// <summary>
		/// The token produced by clicking buttonOAuth is checked against this Service's tokens.
		/// </summary>
		private readonly Service _service = new Service();

		private static void OpenSettings(FormMain form, Action<FormSetting> act)
		{
			Ui.Modal(Ui.Get<ToolStripButton>(form, "toolStripButtonSetting").PerformClick, act);
		}

		private static void Click(FormSetting dialog, string button)
		{
			Ui.Get<Button>(dialog, button).PerformClick();
		}

		[Fact]
		public void OkSavesEverySettingAndCancelChangesNothing()
		{
			var path = Path.Combine(Ui.TempDir(), "settings.config");
			var form = Ui.Open(Ui.Settings(path));
			OpenSettings(form, dialog =>
			{
				Click(dialog, "buttonOAuth");
				Ui.Get<TextBox>(dialog, "textBoxNotebookName").Text = "本";
				Ui.Get<TextBox>(dialog, "textBoxNoteName").Text = "ノート";
				Ui.Get<CheckBox>(dialog, "checkBoxFirstLineToNoteName").Checked = true;
				Ui.Get<TextBox>(dialog, "textBoxTags").Text = "a,b";
				Ui.Get<CheckBox>(dialog, "checkBoxTimestamp").Checked = false;
				Ui.Get<TextBox>(dialog, "textBoxTimestampFormat").Text = "HH";
				Ui.Get<CheckBox>(dialog, "checkBoxAddTopOfText").Checked = false;
				Ui.Get<CheckBox>(dialog, "checkBoxCustomizeFormat").Checked = true;
				Ui.Get<TextBox>(dialog, "textBoxCustomizeFormat").Text = "<本文>\r\n<改行>";
				// Index 1 of the notation combo is saved as RTF, as the expected values below
				// show.
				Ui.Get<ComboBox>(dialog, "comboBoxNotation").SelectedIndex = 1;
				Ui.Get<NumericUpDown>(dialog, "numericUpDownFontSize").Value = 12;
				Ui.Get<CheckBox>(dialog, "checkBoxAutoIMEOn").Checked = true;
				Ui.Get<CheckBox>(dialog, "checkBoxSingleInstance").Checked = true;
				Ui.Get<CheckBox>(dialog, "checkBoxENUSCulture").Checked = true;
				Ui.Get<CheckBox>(dialog, "checkBoxAutoSaveWindowState").Checked = true;
				Ui.Get<CheckBox>(dialog, "checkBoxExitApplicationAfterSend").Checked = false;
				Ui.Get<CheckBox>(dialog, "checkBoxUseProxy").Checked = true;
				Ui.Get<TextBox>(dialog, "textBoxProxyAddress").Text = "proxy.local";
				Ui.Get<TextBox>(dialog, "textBoxProxyPort").Text = "3128";
				Ui.Get<TextBox>(dialog, "textBoxProxyUsername").Text = "user";
				Ui.Get<TextBox>(dialog, "textBoxProxyPassword").Text = "secret";
				Click(dialog, "buttonOK");
			});

			// The main window follows the notation and the font size at once.
			Assert.True(Ui.Get<RichTextBox>(form, "richTextBoxBody").Visible);
			// Choosing RTF swaps the body: the rich text box is shown, the plain box is hidden,
			// and the 12-point size is applied straight away.
			Assert.False(Ui.Get<TextBox>(form, "textBoxBody").Visible);
			Assert.Equal(12f, Ui.Get<RichTextBox>(form, "richTextBoxBody").Font.Size);
			form.Close();

			// The raw file text is kept for two checks: that secrets are not stored in plain text,
			// and that Cancel later leaves the file exactly as it is.
			var file = File.ReadAllText(path);
			var saved = new SettingManager(path);
			Settings s;
			// Load returns true for a readable file and gives the settings that OK saved.
			Assert.True(saved.Load(out s));
			var token = EvernoteOAuthUtils.StringToAuthenticationResult(s.AuthenticationResult).AuthenticationToken;
			Assert.Contains(token, _service.Read().Tokens);
			// The token is a real one from _service, yet neither it nor the proxy password appears
			// in the file text. Load still returns both, so they are stored in a form that Load
			// turns back into the original values.
			Assert.DoesNotContain(token, file);
			Assert.DoesNotContain("secret", file);
			// The expected values follow the same order as the properties listed below. The font
			// size compares as the float 12f.
			Assert.Equal(new object[] { "本", "ノート", true, "a,b", false, "HH", false, true, "<本文>\r\n<改行>", Settings.NOTATION_ID.RTF, 12f, true, true, true, true, false, true, "proxy.local", "3128", "user", "secret" },
				new object[] { s.NotebookNameOfEvernote, s.NoteNameOfEvernote, s.EnableFirstLineToNoteName, s.TagsOfEvernote, s.EnableTimestamp, s.TimestampFormat, s.EnableAddTopOfText, s.EnableCustomizeFormat, s.CustomizeFormatText, s.NotationOfText, s.BaseFontSize, s.EnableAutoIMEOn, s.EnableSingleInstance, s.EnableENUSCulture, s.EnableAutoSaveWindowState, s.EnableExitApplicationAfterSend, s.UseProxy, s.ProxyAddress, s.ProxyPort, s.ProxyUsername, s.ProxyPassword });

			// After a restart the dialog shows them again; Cancel keeps everything, a new sign-in too.
			var mgr = Ui.Settings(path);
			form = Ui.Open(mgr);
			OpenSettings(form, dialog =>
			{
				// After a restart the dialog shows the signed-in state from the saved sign-in.
				Assert.Equal("認証済み", Ui.Get<Label>(dialog, "labelOAuthState").Text);
				Assert.Equal("本", Ui.Get<TextBox>(dialog, "textBoxNotebookName").Text);
				Assert.Equal(1, Ui.Get<ComboBox>(dialog, "comboBoxNotation").SelectedIndex);
				Assert.Equal(12m, Ui.Get<NumericUpDown>(dialog, "numericUpDownFontSize").Value);
				Assert.Equal("secret", Ui.Get<TextBox>(dialog, "textBoxProxyPassword").Text);
				// A new sign-in, a changed notebook name and a changed notation are all made
				// before Cancel, so each one can be checked as discarded.
				Click(dialog, "buttonOAuth");
				Ui.Get<TextBox>(dialog, "textBoxNotebookName").Text = "別";
				Ui.Get<ComboBox>(dialog, "comboBoxNotation").SelectedIndex = 0;
				Click(dialog, "buttonCancel");
			});
			Assert.Equal(file, File.ReadAllText(path));
			Assert.Equal("本", mgr.Data.NotebookNameOfEvernote);
			// The new sign-in is discarded too, and the settings keep the one saved by OK.
			Assert.Equal(s.AuthenticationResult, mgr.Data.AuthenticationResult);
			// The window keeps the RTF body, because Cancel does not apply the notation change.
			Assert.True(Ui.Get<RichTextBox>(form, "richTextBoxBody").Visible);
			form.Close();
		}

		[Fact]
		public void SignInInTheDialogLetsTheNextSendReachTheService()
		{
			var path = Path.Combine(Ui.TempDir(), "settings.config");
			var form = Ui.Open(Ui.Settings(path, s => s.EnableExitApplicationAfterSend = false));
			OpenSettings(form, dialog =>
			{
				// Nothing listens on this URL, so the first sign-in fails, and the first message
				// shown must start with the OAuth failure text.
				Environment.SetEnvironmentVariable(EvernoteOAuth.ServiceUrlVariable, "http://127.0.0.1:" + Ui.FreePort() + "/");
				using ( var dialogs = new Dialogs() )
				{
					Click(dialog, "buttonOAuth");
					Ui.Pump(() => dialogs.Shown.Count > 0);
					Assert.StartsWith("Evernote認証: OAuth 認証に失敗しました。", dialogs.Shown[0]);
				}
				// A failed sign-in leaves the state label at the not-signed-in text.
				Assert.Equal("未認証", Ui.Get<Label>(dialog, "labelOAuthState").Text);

				// Pointing the variable at _service.Url lets the next click sign in.
				Environment.SetEnvironmentVariable(EvernoteOAuth.ServiceUrlVariable, _service.Url);
				Click(dialog, "buttonOAuth");
				Assert.Equal("認証済み", Ui.Get<Label>(dialog, "labelOAuthState").Text);
				Click(dialog, "buttonOK");
			});
			// The sign-in made in the dialog and kept by OK lets the next send reach _service.
			Assert.Empty(Ui.Send(form, "signed in"));
			form.Close();
			Assert.Contains("signed in", _service.Read().Notes[0].Content);
		}
	}
}
