/*
 * Runs the main note window, where the user types in either a plain TextBox or a RichTextBox,
 * picked by the notation setting, and sends the text to Evernote. The send button, or Ctrl+Enter,
 * packs the text into a three-string array, disables input and starts the background worker.
 * DoWork goes through a fixed chain: proxy, user store, stored OAuth result, note store, notebook,
 * tags, note and content. It reports each stage to the status label and returns early with a false
 * Result when a step fails in a way it catches. RunWorkerCompleted re-enables input, and on
 * success it either closes the window or clears the text. The remaining handlers keep the
 * formatting toolbar in step with the rich text selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using Evernote.EDAM.Error;
using Evernote.EDAM.Type;
using Evernote.EDAM.NoteStore;
using Evernote.EDAM.UserStore;
using EvernoteOAuthNet;

namespace FastnotePlus
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Shared with FormSetting: the settings dialog edits this same object, so changes made
		/// there are seen here with no copy back.
		/// </summary>
		private SettingManager _settingManager;

		public FormMain(SettingManager mgr)
		{
			InitializeComponent();

			_settingManager = mgr;
		}

		/// <summary>
		/// Restores the saved window geometry before the form is first shown, then applies the
		/// notation and font settings.
		/// </summary>
		private void FormMain_Load(object sender, EventArgs e)
		{
			var setting = _settingManager.Data;

			if (setting.EnableAutoSaveWindowState)
			{
				// A position is restored only when its top-left corner lies inside the primary
				// screen's bounds, so a window saved on a monitor that is now gone does not open
				// off-screen. The size is restored either way.
				if (setting.WindowPosX >= 0 && setting.WindowPosX < Screen.PrimaryScreen.Bounds.Width &&
					setting.WindowPosY >= 0 && setting.WindowPosY < Screen.PrimaryScreen.Bounds.Height)
				{
					this.StartPosition = FormStartPosition.Manual;
					this.Location = new Point(setting.WindowPosX, setting.WindowPosY);
				}
				this.Size = new Size(setting.WindowWidth, setting.WindowHeight);
			}

			// Called with no previous settings, so the notation branch always runs and exactly one
			// of the two editors becomes visible.
			updateSettings();
		}

		private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Writes geometry into the shared settings and saves them, but only when auto-save of
			// the window state is on.
			var setting = _settingManager.Data;

			if ( setting.EnableAutoSaveWindowState )
			{
				// The window's current location is stored only when it is on the primary screen.
				if ( this.Location.X >= 0 && this.Location.X < Screen.PrimaryScreen.Bounds.Width &&
					this.Location.Y >= 0 && this.Location.Y < Screen.PrimaryScreen.Bounds.Height)
				{
					setting.WindowPosX = this.Location.X;
					setting.WindowPosY = this.Location.Y;
				}
				setting.WindowWidth = this.Size.Width;
				setting.WindowHeight = this.Size.Height;

				_settingManager.Save();
			}
		}

		private void FormMain_Activated(object sender, EventArgs e)
		{
			// Gives focus to whichever editor updateSettings made visible each time the window is
			// activated.
			switch (_settingManager.Data.NotationOfText)
			{
				case Settings.NOTATION_ID.NORMAL:
				case Settings.NOTATION_ID.MARKDOWN:
					textBoxBody.Focus();
					break;
				case Settings.NOTATION_ID.RTF:
					richTextBoxBody.Focus();
					break;
			}
		}

		/// <summary>
		/// Applies the settings to the editors. When oldSetting is null, or the notation has
		/// changed, it swaps which editor and toolbar are visible. After that, the base font size
		/// is always applied to both editors.
		/// </summary>
		private void updateSettings(Settings oldSetting = null)
		{
			var setting = _settingManager.Data;

			if ( oldSetting == null || oldSetting.NotationOfText != setting.NotationOfText )
			{
				switch ( setting.NotationOfText )
				{
					case Settings.NOTATION_ID.NORMAL:
					case Settings.NOTATION_ID.MARKDOWN:
						richTextBoxBody.Visible = false;
						textBoxBody.Visible = true;
						toolStripFont.Visible = false;

						// Moving between editors carries only plain text across: RichTextBox.Text
						// has no formatting, so RTF styling is lost on a switch to NORMAL or
						// MARKDOWN.
						textBoxBody.Text = richTextBoxBody.Text;
						if ( setting.EnableAutoIMEOn )
						{
							textBoxBody.ImeMode = ImeMode.Hiragana;
						}
						break;
					case Settings.NOTATION_ID.RTF:
						richTextBoxBody.Visible = true;
						textBoxBody.Visible = false;
						toolStripFont.Visible = true;

						richTextBoxBody.Text = textBoxBody.Text;
						if ( setting.EnableAutoIMEOn )
						{
							richTextBoxBody.ImeMode = ImeMode.Hiragana;
						}
						break;
				}
			}

			// Fonts are rebuilt because a Font's size cannot be changed in place. The family and
			// style are kept and only the size comes from the settings.
			var fontConf = new Font(richTextBoxBody.Font.FontFamily, setting.BaseFontSize, richTextBoxBody.Font.Style);
			richTextBoxBody.Font = fontConf;
			var txtFontConf = new Font(textBoxBody.Font.FontFamily, setting.BaseFontSize, textBoxBody.Font.Style);
			textBoxBody.Font = txtFontConf;
			// The size is cut to a whole number to match the combo items; for example, 10.5
			// selects "10". If nothing ends up selected, toolStripFont_LayoutCompleted falls back
			// to the default size.
			toolStripComboBoxFontSize.SelectedItem = ((Int32)setting.BaseFontSize).ToString();
		}

		/// <summary>
		/// Locks the editors, the send button and the settings button while a send runs, so neither
		/// the text nor the settings change under the worker. RunWorkerCompleted unlocks them.
		/// </summary>
		private void setUIControl(Boolean control)
		{
			richTextBoxBody.Enabled			= control;
			textBoxBody.Enabled				= control;
			buttonSendToEvernote.Enabled	= control;
			toolStripButtonSetting.Enabled	= control;
		}

		/// <summary>
		/// ツールバーのフォントサイズのドロップダウンが見切れて表示できなかったりするので、レイアウト変更完了時に値をセットしておく。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripFont_LayoutCompleted(object sender, EventArgs e)
		{
			if ( toolStripComboBoxFontSize.SelectedItem == null )
			{
				toolStripComboBoxFontSize.SelectedItem = Constants.DEFAULT_FONT_SIZE.ToString();
			}
		}

		private void toolStripButtonSetting_Click(object sender, EventArgs e)
		{
			var fmSetting = new FormSetting(_settingManager);
			// A copy is taken before the dialog runs because the dialog changes the shared
			// settings directly. updateSettings then compares the two to see whether the notation
			// changed.
			var oldSetting = _settingManager.Data.Clone();	//	変更前の情報を保持

			fmSetting.ShowDialog(this);
			fmSetting.Dispose();

			updateSettings(oldSetting);
		}

		private void buttonSendToEvernote_Click(object sender, EventArgs e)
		{
			// The RTF box reports line breaks in Text as "\n" while the multiline TextBox's lines
			// are joined with "\r\n" (Mono's TextBox itself holds "\n"), so the separator travels
			// with the text to find the first line later.
			String text = String.Join("\r\n", textBoxBody.Lines);
			// Worker arguments: [0] plain body, used for the empty check and the first-line title;
			// [1] the RTF markup, or the plain text, that is converted to note content; [2] the
			// line separator found in [0].
			String body = (_settingManager.Data.NotationOfText == Settings.NOTATION_ID.RTF)	? richTextBoxBody.Text : text;
			String rtf  = (_settingManager.Data.NotationOfText == Settings.NOTATION_ID.RTF)	? richTextBoxBody.Rtf  : text;
			String nl   = (_settingManager.Data.NotationOfText == Settings.NOTATION_ID.RTF)	? "\n" : "\r\n";
			String[] args = new String[]{
				body,
				rtf,
				nl
			};
			// An empty body stops the send before any network work, and the UI stays enabled.
			if ( body.Length == 0 )
			{
				MessageBox.Show("投稿内容が入力されていません。", "入力", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			setUIControl(false);
			// Stops any pending clear of the last status, so the label of this send is not wiped
			// halfway through.
			timerClearLabel.Enabled = false;

			backgroundWorkerToEvernote.RunWorkerAsync(args);
		}

		// Ctrl + Enter で投稿
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Ctrl+Enter goes through PerformClick, so it gets the same empty check and UI lock as
			// a mouse click on Send. Returning true keeps the key from also adding a line to the
			// editor.
			if ( keyData == (Keys.Control | Keys.Enter) )
			{
				buttonSendToEvernote.PerformClick();

				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void backgroundWorkerToEvernote_DoWork(object sender, DoWorkEventArgs e)
		{
			var setting = _settingManager.Data;
			// Result starts as false, so each early return below reads as a failed or aborted send
			// in RunWorkerCompleted. Only the end of the method sets it to true.
			e.Result = false;

			var args = (String[])e.Argument;
			String body = args[0];
			String rtf = args[1];
			String newLineStr = args[2];

			// 認証関係
			WebProxy proxy = null;
			// The proxy is built only when it is turned on and has an address. A port gives
			// "host:8080" from host and 8080. Credentials are added only when both the user name
			// and the password are non-empty.
			if ( setting.UseProxy && setting.ProxyAddress.Length > 0 )
			{
				var proxyPath = setting.ProxyAddress;
				if ( setting.ProxyPort.Length > 0 )
					proxyPath = proxyPath + ":" + setting.ProxyPort;
				proxy = new WebProxy(proxyPath);
				if ( setting.ProxyUsername.Length > 0 && setting.ProxyPassword.Length > 0 )
					proxy.Credentials = new NetworkCredential(setting.ProxyUsername, setting.ProxyPassword);
			}

			// 認証情報取得
			var mgr = new EvernoteManager();
			// ReportProgress takes BGWORKER_REPORT as a code in the percentage slot.
			// ProgressChanged then puts the message on the label on the UI thread.
			backgroundWorkerToEvernote.ReportProgress(BGWORKER_REPORT, "接続中...");
			try
			{
				mgr.CreateUserStore(proxy);
			}
			catch ( Exception ex )
			{
				Utils.ShowExceptionDialog("Evernoteサーバへの接続に失敗しました。", "接続失敗", ex);
				return;
			}

			// 認証
			backgroundWorkerToEvernote.ReportProgress(BGWORKER_REPORT, "認証中...");
			// Without a stored OAuth result the send cannot go on, so it stops before asking for a
			// note store.
			if ( _settingManager.Data.AuthenticationResult.Length == 0 )
			{
				MessageBox.Show("Evernoteの認証設定がされていません。\n設定画面で OAuth 認証を行ってください。", "Evernote認証", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			var authResult = EvernoteOAuthUtils.StringToAuthenticationResult(_settingManager.Data.AuthenticationResult);
			mgr.SetAuthenticationResult(authResult);

			//	認可の有効期限をチェック.
			if ( authResult.Expiration < Utils.GetNowTimeTotalMilliseconds() )
			{
				MessageBox.Show("OAuth 認証の有効期限がきれました。\n設定画面からもう一度認証を行ってください。", "Evernote認証", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			try
			{
				mgr.CreateNoteStore(proxy);
			}
			catch ( Exception ex )
			{
				Utils.ShowExceptionDialog("Evernoteの認証に失敗しました。", "認証失敗", ex);
				return;
			}

			//	ノートブック検索
			backgroundWorkerToEvernote.ReportProgress(BGWORKER_REPORT, "ノートブック検索中...");
			Notebook notebook = null;
			try
			{
				// An empty notebook name means the account's default notebook. Otherwise the name
				// is run through the date formatter, so a pattern can give a different notebook
				// per day or month, and a missing notebook is created.
				if ( setting.NotebookNameOfEvernote.Length == 0 )
				{
					notebook = mgr.GetDefaultNotebook();
				}
				else
				{
					var notebookName = "";
					try
					{
						notebookName = Utils.FormatToDateString(setting.NotebookNameOfEvernote, setting.EnableENUSCulture);
					}
					catch ( Exception ex )
					{
						Utils.ShowExceptionDialog("ノートブック名の変換に失敗しました。\n利用できない文字が含まれています。", "エラー", ex);
						return;
					}
					notebook = mgr.FindNotebookByName(notebookName);
					if ( notebook == null )
					{
						backgroundWorkerToEvernote.ReportProgress(BGWORKER_REPORT, "ノートブック作成中...");
						notebook = mgr.CreateNewNotebook(notebookName);
					}
				}

				if ( notebook == null )
				{
					// A null notebook is turned into an exception so that it takes the generic
					// error path below.
					throw new Exception();
				}
			}
			catch ( EDAMUserException )
			{
				MessageBox.Show("Evernote 認証に失敗しました。\n設定画面からもう一度認証を行ってください。", "Evernote認証", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			catch ( Exception ex )
			{
				// Exceptions whose Source is Thrift are shown as connection failures, and all
				// others as notebook errors.
				if ( ex.Source.CompareTo("Thrift") == 0 )
				{
					Utils.ShowExceptionDialog("接続に失敗しました。", "接続失敗", ex);
				}
				else
				{
					Utils.ShowExceptionDialog("ノートブックの処理に失敗しました。", "エラー", ex);
				}
				return;
			}

			//	ノートブック検索 タグチェック・タグ追加
			var tags = new List<String>();
			var tagGuids = new List<String>();
			try
			{
				if ( setting.TagsOfEvernote.Length > 0 )
				{
					backgroundWorkerToEvernote.ReportProgress(BGWORKER_REPORT, "タグ検索中...");

					var sepa = new Char[] { ',' };
					// Tags are comma separated; each name is trimmed and blank entries are
					// dropped, so "a, ,b" yields "a" and "b".
					var tagStr = setting.TagsOfEvernote.Split(sepa, StringSplitOptions.RemoveEmptyEntries);
					// The account's tags are fetched once. Each requested name is matched against
					// that list with String.CompareTo, which is case-sensitive, and a name with no
					// match is created as a new tag.
					var tagList = mgr.GetTagList();
					foreach ( var t in tagStr )
					{
						var tag = t.Trim();
						if ( tag.Length == 0 )
							continue;
						Boolean isExist = false;
						foreach ( var existingTag in tagList )
						{
							if ( existingTag.Name.CompareTo(tag) == 0 )
							{
								isExist = true;
								// The names and GUIDs are kept in parallel lists, used both to
								// filter the note search and to tag a new note.
								tags.Add(existingTag.Name);
								tagGuids.Add(existingTag.Guid);
								break;
							}
						}
						if ( isExist == false )
						{
							backgroundWorkerToEvernote.ReportProgress(BGWORKER_REPORT, "タグ作成中...");
							var newTag = mgr.CreateNewTag(tag);
							tags.Add(newTag.Name);
							tagGuids.Add(newTag.Guid);
						}
					}
				}
			}
			catch ( Exception ex )
			{
				Utils.ShowExceptionDialog("タグの処理に失敗しました。", "エラー", ex);
				return;
			}

			//	ノート検索
			backgroundWorkerToEvernote.ReportProgress(BGWORKER_REPORT, "ノート検索中...");
			Note note = null;
			try
			{
				var noteName = "";
				try
				{
					noteName = Utils.FormatToDateString(setting.NoteNameOfEvernote, setting.EnableENUSCulture);
				}
				catch ( Exception ex )
				{
					Utils.ShowExceptionDialog("ノート名の変換に失敗しました。\n利用できない文字が含まれています。", "変換エラー", ex);
					return;
				}
				// With the first-line option, the title comes from the body's first line.
				// Splitting on the separator's characters cuts at any \r or \n, so
				// "Shopping\r\nmilk" gives "Shopping". A body with no separator is used whole, and
				// the result is trimmed.
				if ( setting.EnableFirstLineToNoteName )
				{
					if ( body.IndexOf(newLineStr) == (-1) )
					{
						noteName = body;
					}
					else
					{
						noteName = body.Split(newLineStr.ToCharArray())[0];
					}
					noteName = noteName.Trim();
				}

				// An empty title falls back to the untitled name and skips the search, so such a
				// send always makes a new note.
				if ( noteName.Length == 0 )
				{
					noteName = Constants.UNTITLED_NOTE_NAME;
				}
				else
				{
					// 対象NoteBook以下から指定の名前のNoteを探します。
					NoteFilter filter = new NoteFilter();
					filter.Words = noteName;
					filter.TagGuids = tagGuids;
					filter.NotebookGuid = notebook.Guid;
					filter.Ascending = true;
					note = mgr.FindNoteWithContents(noteName, filter);
				}

				// When no existing note is found, a new one is built in memory with the chosen
				// title, tags, notebook and creation time. It is saved to the server only further
				// down.
				if ( note == null )
				{
					note = new Note();
					note.Title = noteName;
					note.TagNames = tags;
					note.TagGuids = tagGuids;
					note.NotebookGuid = notebook.Guid;
					note.Created = Utils.GetNowTimeTotalMilliseconds();
				}

				if ( note == null )
				{
					throw new Exception();
				}
				// Updated is set for found and new notes alike.
				note.Updated = Utils.GetNowTimeTotalMilliseconds();
			}
			catch ( Exception ex )
			{
				Utils.ShowExceptionDialog("ノートの処理に失敗しました。", "エラー", ex);
				return;
			}

			String sendText = "";
			String tsStr;
			// With timestamps off, tsStr is empty, so the formats below still build without one.
			if ( setting.EnableTimestamp )
			{
				try
				{
					tsStr = Utils.FormatToDateString(setting.TimestampFormat, setting.EnableENUSCulture);
				}
				catch ( Exception ex )
				{
					Utils.ShowExceptionDialog("タイムスタンプの変換に失敗しました。\n利用できない文字が含まれています。", "変換エラー", ex);
					return;
				}
			}
			else
			{
				tsStr = "";
			}
			if ( setting.EnableCustomizeFormat )
			{
				// The custom template has its CRLFs removed so that only the explicit newline tag
				// makes a line break, which becomes <br/>.
				sendText = setting.CustomizeFormatText;

				//	改行コードを消しておく
				sendText = sendText.Replace("\r\n", "");

				//	カスタマイズ用タグの置換
				sendText = sendText.Replace(Constants.TAG_CUSTOMIZE_FORMAT_NEWLINE, "<br/>");

				// NORMAL and RTF convert the body alone and put it into the template. MARKDOWN
				// puts the raw text in first and then converts the whole template, so the
				// template's own text is parsed as Markdown too.
				switch ( setting.NotationOfText )
				{
					case Settings.NOTATION_ID.NORMAL:
					case Settings.NOTATION_ID.RTF:
						sendText = sendText.Replace(Constants.TAG_CUSTOMIZE_FORMAT_TIMESTAMP, tsStr);
						sendText = sendText.Replace(Constants.TAG_CUSTOMIZE_FORMAT_BODY, Utils.GetConvertedText(setting.NotationOfText, rtf, true));
						break;
					case Settings.NOTATION_ID.MARKDOWN:
						sendText = sendText.Replace(Constants.TAG_CUSTOMIZE_FORMAT_TIMESTAMP, tsStr);
						sendText = sendText.Replace(Constants.TAG_CUSTOMIZE_FORMAT_BODY, rtf);
						sendText = Utils.GetConvertedText(setting.NotationOfText, sendText, true);
						break;
				}
			}
			else
			{
				// With no custom format, NORMAL puts the timestamp in its own div, RTF puts it
				// directly before the converted body and ends with <br/>, and MARKDOWN adds it as
				// the first line of the text it converts.
				switch ( setting.NotationOfText )
				{
					case Settings.NOTATION_ID.NORMAL:
						sendText = sendText + "<div>" + tsStr + "</div>";
						sendText += Utils.GetConvertedText(setting.NotationOfText, rtf + "\r\n", false);
						break;
					case Settings.NOTATION_ID.RTF:
						sendText += tsStr + Utils.GetConvertedText(setting.NotationOfText, rtf, false) + "<br/>";
						break;
					case Settings.NOTATION_ID.MARKDOWN:
						sendText = Utils.GetConvertedText(setting.NotationOfText, tsStr + "\r\n" + rtf, false);
						break;
				}
			}

			String startContentString;
			// GetContent gives null when the note has no content yet. In that case a new note is
			// created; otherwise the new text is joined to the old content.
			var oldContent = EvernoteManager.GetContent(note, out startContentString);
			if ( oldContent == null )
			{
				backgroundWorkerToEvernote.ReportProgress(BGWORKER_REPORT, "ノート作成中...");
				try
				{
					note.Content = EvernoteManager.MakeENML(sendText, "");
					mgr.CreateNote(note);
				}
				catch ( Exception ex )
				{
					Utils.ShowExceptionDialog("ノートの作成に失敗しました。", "エラー", ex);
					return;
				}
			}
			else
			{
				backgroundWorkerToEvernote.ReportProgress(BGWORKER_REPORT, "ノート更新中...");
				try
				{
					// The top-of-text option puts the new entry before the old content; otherwise
					// it is appended at the end.
					if ( setting.EnableAddTopOfText )
					{
						sendText = sendText + oldContent;
					}
					else
					{
						sendText = oldContent + sendText;
					}
					// The note's own en-note open tag is passed along with the combined text when
					// building the ENML, so its attributes are kept.
					note.Content = EvernoteManager.MakeENML(sendText, startContentString);

					mgr.UpdateNote(note);
				}
				catch ( Exception ex )
				{
					Utils.ShowExceptionDialog("ノートの作成に失敗しました。", "エラー", ex);
					return;
				}
			}
			e.Result = true;
			backgroundWorkerToEvernote.ReportProgress(BGWORKER_REPORT, "投稿成功!");
		}

		/// <summary>
		/// Runs on the UI thread. BGWORKER_REPORT shows the message passed as UserState, and
		/// BGWORKER_REPORT_CLEAR empties the label.
		/// </summary>
		private void backgroundWorkerToEvernote_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			switch ( e.ProgressPercentage )
			{
				case BGWORKER_REPORT:
					toolStripLabelSendState.Text = e.UserState.ToString();
					break;
				case BGWORKER_REPORT_CLEAR:
					toolStripLabelSendState.Text = "";
					break;
			}
		}

		private void backgroundWorkerToEvernote_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// DoWork sets Result first thing, so it is a Boolean unless DoWork threw; then reading
			// it would throw, and the error is told instead.
			if ( e.Error != null )
			{
				Utils.ShowExceptionDialog("投稿に失敗しました。", "エラー", e.Error);
			}
			// On success the window either closes, when set to exit after sending, or clears both
			// editors and starts the 3000 ms timer that removes "投稿成功!". On failure the stage
			// label is cleared at once.
			if ( e.Error == null && (Boolean)e.Result == true )
			{
				//	送信成功後の動作
				if ( _settingManager.Data.EnableExitApplicationAfterSend )
				{
					this.Close();
					return;
				}
				else
				{
					richTextBoxBody.Text = "";
					textBoxBody.Text = "";
					//	投稿成功メッセージを消去するためのタイマー
					timerClearLabel.Enabled = true;
				}
			}
			else
			{
				//	投稿を中断した場合... 投稿成功のラベルを消去。
				toolStripLabelSendState.Text = "";
			}
			// Reached on every path but the close-after-send one, so the controls locked by
			// buttonSendToEvernote_Click are unlocked again.
			setUIControl(true);
		}

		//	テキストへのコンテキストメニュー表示
		private void toolStripMenuItemUndo_Click(object sender, EventArgs e)
		{
			// The context menu is attached only to the rich text box, so these edit commands work
			// on it alone.
			if ( richTextBoxBody.CanUndo )
				richTextBoxBody.Undo();
		}

		private void toolStripMenuItemRedo_Click(object sender, EventArgs e)
		{
			if ( richTextBoxBody.CanRedo )
				richTextBoxBody.Redo();
		}

		private void ToolStripMenuItemCut_Click(object sender, EventArgs e)
		{
			richTextBoxBody.Cut();
		}

		private void toolStripMenuItemCopy_Click(object sender, EventArgs e)
		{
			richTextBoxBody.Copy();
		}

		private void toolStripMenuItemPaste_Click(object sender, EventArgs e)
		{
			richTextBoxBody.Paste();
		}

		private void toolStripMenuItemDelete_Click(object sender, EventArgs e)
		{
			// An empty selection does nothing. Otherwise the selected text is replaced with an
			// empty string.
			if ( richTextBoxBody.SelectionLength == 0 )
				return;
			richTextBoxBody.SelectedText = "";
		}

		private void toolStripMenuItemSelectAll_Click(object sender, EventArgs e)
		{
			richTextBoxBody.SelectAll();
		}

		//	フォント変更系メソッド
		private void richTextBoxBody_SelectionChanged(object sender, EventArgs e)
		{
			// SelectionFont is null when the selection mixes fonts. Bold, italic and underline are
			// then left as they are, while bullets, offset and alignment are still read.
			if ( richTextBoxBody.SelectionFont != null )
			{
				toolStripButtonBold.Checked = richTextBoxBody.SelectionFont.Bold;
				toolStripButtonItalic.Checked = richTextBoxBody.SelectionFont.Italic;
				toolStripButtonUnderLine.Checked = richTextBoxBody.SelectionFont.Underline;
			}
			toolStripButtonListBullets.Checked = richTextBoxBody.SelectionBullet;

			// The sign of the character offset picks the button: negative checks subscript,
			// positive checks superscript, and zero clears both.
			if ( richTextBoxBody.SelectionCharOffset == 0 )
			{
				toolStripButtonSubscript.Checked = false;
				toolStripButtonSuperscript.Checked = false;
			}
			else if ( richTextBoxBody.SelectionCharOffset < 0 )
			{
				toolStripButtonSubscript.Checked = true;
				toolStripButtonSuperscript.Checked = false;
			}
			else if ( richTextBoxBody.SelectionCharOffset > 0 )
			{
				toolStripButtonSubscript.Checked = false;
				toolStripButtonSuperscript.Checked = true;
			}

			switch ( richTextBoxBody.SelectionAlignment )
			{
				case HorizontalAlignment.Left:
					toolStripButtonAlignLeft.Checked = false;
					toolStripButtonAlignCenter.Checked = false;
					toolStripButtonAlignRight.Checked = false;
					break;
				case HorizontalAlignment.Center:
					toolStripButtonAlignLeft.Checked = false;
					toolStripButtonAlignCenter.Checked = true;
					toolStripButtonAlignRight.Checked = false;
					break;
				case HorizontalAlignment.Right:
					toolStripButtonAlignLeft.Checked = false;
					toolStripButtonAlignCenter.Checked = false;
					toolStripButtonAlignRight.Checked = true;
					break;
			}
		}

		private void toolStripButtonBold_Click(object sender, EventArgs e)
		{
			if ( richTextBoxBody.SelectionFont == null )
			{
				toolStripButtonBold.Checked = false;
				return;
			}
			// CheckOnClick has already flipped Checked before Click fires, so Checked is the
			// wanted state. When checked, Bold is ORed in; when unchecked, the Bold bit is flipped
			// with XOR. A mixed-font selection only resets the button.
			var newFontStyle = (toolStripButtonBold.Checked) ? (richTextBoxBody.SelectionFont.Style | FontStyle.Bold) : (richTextBoxBody.SelectionFont.Style ^ FontStyle.Bold);
			var newFont = new Font(richTextBoxBody.SelectionFont.FontFamily, richTextBoxBody.SelectionFont.Size, newFontStyle);
			richTextBoxBody.SelectionFont = newFont;
		}

		private void toolStripButtonItalic_Click(object sender, EventArgs e)
		{
			if ( richTextBoxBody.SelectionFont == null )
			{
				toolStripButtonItalic.Checked = false;
				return;
			}
			// Same as bold, for the Italic flag.
			var newFontStyle = (toolStripButtonItalic.Checked) ? (richTextBoxBody.SelectionFont.Style | FontStyle.Italic) : (richTextBoxBody.SelectionFont.Style ^ FontStyle.Italic);
			var newFont = new Font(richTextBoxBody.SelectionFont.FontFamily, richTextBoxBody.SelectionFont.Size, newFontStyle);
			richTextBoxBody.SelectionFont = newFont;
		}

		private void toolStripButtonUnderLine_Click(object sender, EventArgs e)
		{
			if ( richTextBoxBody.SelectionFont == null )
			{
				toolStripButtonUnderLine.Checked = false;
				return;
			}
			// Same as bold, for the Underline flag.
			var newFontStyle = (toolStripButtonUnderLine.Checked) ? (richTextBoxBody.SelectionFont.Style | FontStyle.Underline) : (richTextBoxBody.SelectionFont.Style ^ FontStyle.Underline);
			var newFont = new Font(richTextBoxBody.SelectionFont.FontFamily, richTextBoxBody.SelectionFont.Size, newFontStyle);
			richTextBoxBody.SelectionFont = newFont;
		}

		private void toolStripButtonListBullets_Click(object sender, EventArgs e)
		{
			richTextBoxBody.SelectionBullet = toolStripButtonListBullets.Checked;
		}

		private void toolStripButtonStrikethrough_Click(object sender, EventArgs e)
		{
			// Unlike bold, strikethrough also needs a non-empty selection. With only a caret, the
			// button just unchecks itself.
			if ( (richTextBoxBody.SelectionLength == 0) || (richTextBoxBody.SelectionFont == null) )
			{
				toolStripButtonStrikethrough.Checked = false;
				return;
			}
			var newFontStyle = (toolStripButtonStrikethrough.Checked) ? (richTextBoxBody.SelectionFont.Style | FontStyle.Strikeout) : (richTextBoxBody.SelectionFont.Style ^ FontStyle.Strikeout);
			var newFont = new Font(richTextBoxBody.SelectionFont.FontFamily, richTextBoxBody.SelectionFont.Size, newFontStyle);
			richTextBoxBody.SelectionFont = newFont;
		}

		private void toolStripButtonAlignLeft_Click(object sender, EventArgs e)
		{
			// Left is applied whatever the button state, and the other two alignment buttons are
			// unchecked.
			richTextBoxBody.SelectionAlignment = HorizontalAlignment.Left;
			toolStripButtonAlignCenter.Checked = false;
			toolStripButtonAlignRight.Checked = false;
		}

		private void toolStripButtonAlignCenter_Click(object sender, EventArgs e)
		{
			// Unchecking center or right puts the paragraph back to left alignment.
			if ( toolStripButtonAlignCenter.Checked )
			{
				richTextBoxBody.SelectionAlignment = HorizontalAlignment.Center;
				toolStripButtonAlignLeft.Checked = false;
				toolStripButtonAlignRight.Checked = false;
			}
			else
				richTextBoxBody.SelectionAlignment = HorizontalAlignment.Left;
		}

		private void toolStripButtonAlignRight_Click(object sender, EventArgs e)
		{
			if ( toolStripButtonAlignRight.Checked )
			{
				richTextBoxBody.SelectionAlignment = HorizontalAlignment.Right;
				toolStripButtonAlignLeft.Checked = false;
				toolStripButtonAlignCenter.Checked = false;
			}
			else
				richTextBoxBody.SelectionAlignment = HorizontalAlignment.Left;
		}

		private void toolStripButtonTextColor_Click(object sender, EventArgs e)
		{
			var dlg = new ColorDialog();
			// The dialog starts on the selection's current color, and the selection changes only
			// when the user confirms with OK.
			dlg.Color = richTextBoxBody.SelectionColor;
			dlg.AllowFullOpen = true;
			dlg.SolidColorOnly = false;
			if ( dlg.ShowDialog() == DialogResult.OK )
			{
				richTextBoxBody.SelectionColor = dlg.Color;
			}
			dlg.Dispose();
		}

		private void toolStripButtonSubscript_Click(object sender, EventArgs e)
		{
			if ( toolStripButtonSubscript.Checked )
			{
				// The offset is 60% of the base font size, cut to an int and made negative. For
				// example, size 11 gives 6.6, then 6, then -6. Superscript is unchecked because
				// the two cannot both be set.
				richTextBoxBody.SelectionCharOffset = (-(Int32)(_settingManager.Data.BaseFontSize * 0.6f));
				toolStripButtonSuperscript.Checked = false;
			}
			else
			{
				richTextBoxBody.SelectionCharOffset = 0;
			}
		}

		private void toolStripButtonSuperscript_Click(object sender, EventArgs e)
		{
			if ( toolStripButtonSuperscript.Checked )
			{
				// Same as subscript but positive: size 10 gives an offset of 6.
				richTextBoxBody.SelectionCharOffset = ((Int32)(_settingManager.Data.BaseFontSize * 0.6f));
				toolStripButtonSubscript.Checked = false;
			}
			else
			{
				richTextBoxBody.SelectionCharOffset = 0;
			}
		}

		private void toolStripComboBoxFontSize_DropDownClosed(object sender, EventArgs e)
		{
			// With a mixed-font selection, the chosen size is not applied. The selection is reset
			// to the control's base font instead.
			if ( richTextBoxBody.SelectionFont == null )
			{
				richTextBoxBody.SelectionFont = new Font(richTextBoxBody.Font.FontFamily, richTextBoxBody.Font.Size, richTextBoxBody.Font.Style);
				return;
			}
			// The combo items are whole-number strings, so "12" parses to 12.0. Family and style
			// come from the selection and only the size changes.
			var newFont = new Font(richTextBoxBody.SelectionFont.FontFamily, Single.Parse(toolStripComboBoxFontSize.SelectedItem.ToString()), richTextBoxBody.SelectionFont.Style);
			richTextBoxBody.SelectionFont = newFont;
		}

		private void timerClearLabel_Tick(object sender, EventArgs e)
		{
			// Runs once after a successful send: it clears the success message and stops the timer
			// so that it does not fire again.
			toolStripLabelSendState.Text = "";
			timerClearLabel.Enabled = false;
		}
	}
}
