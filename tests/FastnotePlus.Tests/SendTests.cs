/*
 * Sends memos from the main window and then reads back the notes, notebooks and tags held by the
 * Service object, to check how a memo becomes a note. The notebook name and note title come from
 * the current date, tags are created once, and later memos go above or below earlier ones. Other
 * tests cover ENML escaping and link wrapping, Markdown, rich text and template formats, failure
 * messages, what happens after a send, and use of a proxy. SignedIn writes a settings file that
 * carries a sign-in from _service, and Manager builds an EvernoteManager from those same settings
 * so a test can prepare notes directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Evernote.EDAM.Type;
using Xunit;

namespace FastnotePlus.Tests
{
	/// <summary>
	/// A memo sent from the main window to the service stand-in.
	/// </summary>
	public class SendTests
	{
		/// <summary>
		/// Every test instance gets a new Service, so each test starts with an empty store.
		/// </summary>
		private readonly Service _service = new Service();

		private SettingManager SignedIn(Action<Settings> change)
		{
			// The sign-in string is stored as AuthenticationResult, and EvernoteOAuthUtils parses
			// it back in Manager.
			var auth = _service.SignIn();
			return Ui.Settings(Path.Combine(Ui.TempDir(), "settings.config"), s =>
			{
				s.AuthenticationResult = auth;
				// With exit-after-send off, the form stays open for further sends and checks.
				s.EnableExitApplicationAfterSend = false;
				// change runs last, so a test can override the defaults set above, as the proxy
				// and exit tests do.
				change(s);
			});
		}

		private static EvernoteManager Manager(SettingManager settings)
		{
			var mgr = new EvernoteManager();
			mgr.SetAuthenticationResult(EvernoteOAuthUtils.StringToAuthenticationResult(settings.Data.AuthenticationResult));
			mgr.CreateNoteStore(null);
			return mgr;
		}

		private string SendOne(Action<Settings> change, string memo)
		{
			var form = Ui.Open(SignedIn(change));
			Assert.Empty(Ui.Send(form, memo));
			form.Close();
			// Single requires the send to leave exactly one note, and that note's content is
			// returned.
			return _service.Read().Notes.Single().Content;
		}

		[Fact]
		public void FirstMemoCreatesNotebookTagsAndNoteThenMemosAreAddedToIt()
		{
			// The tag text has an empty middle entry and spaces after the commas. Only "仕事" and
			// "memo" are created, so blank entries are dropped and names are trimmed.
			var mgr = SignedIn(s => s.TagsOfEvernote = "仕事, , memo");
			var form = Ui.Open(mgr);
			var label = Ui.Get<ToolStripLabel>(form, "toolStripLabelSendState");

			Assert.Empty(Ui.Send(form, "first"));
			var store = _service.Read();
			var notebook = store.Notebooks.Single(b => b.Name == DateTime.Now.ToString("yyyy年のメモ"));
			var note = store.Notes.Single();
			// The title is today's date in yyyy/MM/dd.
			Assert.Equal(DateTime.Now.ToString("yyyy/MM/dd"), note.Title);
			Assert.Equal(notebook.Guid, note.NotebookGuid);
			Assert.Equal(new[] { "仕事", "memo" }, store.Tags.Select(t => t.Name));
			// The note carries the created tags' guids in the same order as the tags.
			Assert.Equal(store.Tags.Select(t => t.Guid), note.TagGuids);
			Assert.Equal("投稿成功!", label.Text);

			Assert.Empty(Ui.Send(form, "second"));
			// The change is made on the same SettingManager the form was opened with, and it takes
			// effect on the next send without reopening the form.
			mgr.Data.EnableAddTopOfText = false;
			Assert.Empty(Ui.Send(form, "third"));
			store = _service.Read();
			// Still two tags: later sends reuse the tags made by the first send.
			Assert.Equal(2, store.Tags.Count);
			var content = store.Notes.Single().Content;
			// With adding at the top on, "second" lands above "first". After it is turned off,
			// "third" lands below, giving the order second, first, third.
			Assert.True(content.IndexOf("second") < content.IndexOf("first"));
			Assert.True(content.IndexOf("first") < content.IndexOf("third"));
			Assert.StartsWith("<?xml version=\"1.0\" encoding=\"UTF-8\"?><!DOCTYPE en-note SYSTEM \"http://xml.evernote.com/pub/enml2.dtd\"><en-note><div>", content);
			Assert.EndsWith("</en-note>", content);
			form.Close();
		}

		[Fact]
		public void TheNoteIsFoundByItsExactTitleBehindAPageOfOthersAndKeepsItsOpenTag()
		{
			// Quotes in a .NET date format mark literal text, so the timestamp line reads exactly
			// "stamp".
			var settings = SignedIn(s => s.TimestampFormat = "'stamp'");
			var mgr = Manager(settings);
			var notebook = mgr.CreateNewNotebook(DateTime.Now.ToString("yyyy年のメモ"));
			var title = DateTime.Now.ToString("yyyy/MM/dd");
			// Ten other notes have titles that begin with today's date followed by " 0" to " 9".
			// The send must pick out the one note whose title matches exactly.
			for ( int i = 0; i < 10; i++ )
			{
				mgr.CreateNote(new Note { Title = title + " " + i, NotebookGuid = notebook.Guid, Content = EvernoteManager.MakeENML("<div>other</div>") });
			}
			// The second argument to MakeENML sets the en-note opening tag, here one with a style
			// attribute.
			mgr.CreateNote(new Note { Title = title, NotebookGuid = notebook.Guid, Content = EvernoteManager.MakeENML("<div>old</div>", "<en-note style=\"color:red\">") });

			var form = Ui.Open(settings);
			Assert.Empty(Ui.Send(form, "new"));
			form.Close();
			var notes = _service.Read().Notes;
			// Eleven notes means no new note was created, because the memo went into the existing
			// one.
			Assert.Equal(11, notes.Count);
			// The new text goes right after the kept opening tag: stamp, memo, then an empty <br
			// /> line before the old body.
			Assert.EndsWith("<en-note style=\"color:red\"><div>stamp</div><div>new</div><div><br /></div><div>old</div></en-note>", notes.Single(n => n.Title == title).Content);
		}

		[Fact]
		public void ANoteCreatedByTitleIsUpdatedWithItsLinesEscaped()
		{
			var mgr = Manager(SignedIn(s => { }));
			var note = mgr.CreateNewNote("title");
			// ConvertENMLBody escapes &, < and >, makes each CRLF-separated line a div, and turns
			// an empty line into a div holding <br />.
			note.Content = EvernoteManager.MakeENML(EvernoteManager.ConvertENMLBody("a & <b>\r\n\r\nc"));
			mgr.UpdateNote(note);
			Assert.EndsWith("<en-note><div>a &amp; &lt;b&gt;</div><div><br /></div><div>c</div></en-note>", _service.Read().Notes.Single().Content);
		}

		[Fact]
		public void EmptyNotebookNameSendsToTheDefaultNotebookAndFirstLineNamesTheNote()
		{
			// A bare \n also splits lines. The title is the first line trimmed, while the body
			// keeps that line as typed and wraps the URL in a link.
			SendOne(s => { s.NotebookNameOfEvernote = ""; s.EnableFirstLineToNoteName = true; }, " 題名 \nbody <b> & http://example.com/a?b=1");
			var store = _service.Read();
			var note = store.Notes.Single();
			// With an empty notebook name the note goes to the default notebook, and no notebook
			// is created.
			Assert.Equal(store.DefaultNotebookGuid, note.NotebookGuid);
			Assert.Single(store.Notebooks);
			Assert.Equal("題名", note.Title);
			Assert.Contains("</div><div> 題名 </div><div>body &lt;b&gt; &amp; <a href=\"http://example.com/a?b=1\">http://example.com/a?b=1</a></div>", note.Content);
		}

		[Fact]
		public void EachFailedStepIsToldAndTheMemoIsKept()
		{
			// The sign-in string is split on "<>". with swaps one field by index and keeps the
			// rest, so each case breaks a single part.
			var auth = _service.SignIn().Split(new[] { "<>" }, StringSplitOptions.None);
			Func<int, string, string> with = (index, value) => string.Join("<>", auth.Select((v, i) => i == index ? value : v));
			// with(0, auth[0]) rebuilds the unchanged sign-in, so in the first case only the empty
			// memo can fail.
			var cases = new[]
			{
				new { Memo = "", Auth = with(0, auth[0]), Told = "入力: 投稿内容が入力されていません。" },
				new { Memo = "memo", Auth = "", Told = "Evernote認証: Evernoteの認証設定がされていません。" },
				new { Memo = "memo", Auth = "unreadable", Told = "エラー: 投稿に失敗しました。" },
				new { Memo = "memo", Auth = with(2, "0"), Told = "Evernote認証: OAuth 認証の有効期限がきれました。" },
				new { Memo = "memo", Auth = with(0, "S=s1:U=1:forged"), Told = "Evernote認証: Evernote 認証に失敗しました。" },
				new { Memo = "memo", Auth = with(3, "http://127.0.0.1:" + Ui.FreePort() + "/edam/note"), Told = "接続失敗: 接続に失敗しました。" },
			};
			foreach ( var c in cases )
			{
				var form = Ui.Open(Ui.Settings(Path.Combine(Ui.TempDir(), "settings.config"), s => s.AuthenticationResult = c.Auth));
				// Each failing send gives exactly one message, and it starts with the text for the
				// step that failed.
				Assert.StartsWith(c.Told, Ui.Send(form, c.Memo).Single());
				Assert.False(form.IsDisposed);
				Assert.Equal(c.Memo, Ui.Get<TextBox>(form, "textBoxBody").Text);
				// After a failure the window stays open, the memo is kept, and the status label
				// stays blank.
				Assert.True(string.IsNullOrEmpty(Ui.Get<ToolStripLabel>(form, "toolStripLabelSendState").Text));
				form.Close();
			}
			Assert.Empty(_service.Read().Notes);
		}

		[Fact]
		public void MarkdownBecomesHtmlWithTodoBoxes()
		{
			var content = SendOne(s => { s.NotationOfText = Settings.NOTATION_ID.MARKDOWN; s.TimestampFormat = "'stamp'"; }, "# 見出し\r\n[] todo\r\n[!] done\r\n\r\n*em*");
			Assert.Contains("<p>stamp</p>", content);
			Assert.Contains("<h1>見出し</h1>", content);
			Assert.Contains("<en-todo/>todo<br />\n<en-todo checked=\"true\"/>done", content);
			Assert.Contains("<em>em</em>", content);
		}

		[Fact]
		public void RichTextFormattingArrivesAsHtmlWithoutTheTrialNotice()
		{
			var form = Ui.Open(SignedIn(s => s.NotationOfText = Settings.NOTATION_ID.RTF));
			var rich = Ui.Get<RichTextBox>(form, "richTextBoxBody");
			rich.Text = "plain bold";
			rich.Select(6, 4);
			Ui.Get<ToolStripButton>(form, "toolStripButtonBold").PerformClick();
			Assert.Empty(Ui.Send(form, null));
			form.Close();
			var content = _service.Read().Notes.Single().Content;
			// The bold run arrives as <strong>, and the word "Trial" appears nowhere in the
			// content.
			Assert.Contains("plain <strong>bold</strong>", content);
			Assert.DoesNotContain("Trial", content);
		}

		[Fact]
		public void CustomizedFormatFillsTheTemplate()
		{
			var content = SendOne(s => { s.EnableCustomizeFormat = true; s.TimestampFormat = "'stamp'"; }, "line1\r\nline2");
			// With the template enabled, the stamp and each memo line end in <br/>, with one more
			// <br/> before the closing tag.
			Assert.Contains("<en-note>stamp<br/>line1<br/>line2<br/><br/></en-note>", content);
		}

		[Fact]
		public void AfterSendTheProgramClosesOrClearsTheMemoAndLabel()
		{
			var form = Ui.Open(SignedIn(s => { }));
			var label = Ui.Get<ToolStripLabel>(form, "toolStripLabelSendState");
			Assert.Empty(Ui.Send(form, "memo"));
			// A successful send with exit off clears the memo and shows the success text.
			Assert.Equal("", Ui.Get<TextBox>(form, "textBoxBody").Text);
			Assert.Equal("投稿成功!", label.Text);
			// The success text is cleared again later, and this waits for that to happen.
			Ui.Pump(() => label.Text == "", 5);
			form.Close();

			form = Ui.Open(SignedIn(s => s.EnableExitApplicationAfterSend = true));
			Assert.Empty(Ui.Send(form, "memo"));
			// With exit after send on, a successful send disposes the window.
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void TheServiceIsReachedThroughTheProxyWithItsCredentials()
		{
			var proxy = new Proxy("user", "pass");
			// A host name under .test does not resolve, so the note store can only be reached
			// through the proxy listening on the loopback address.
			var auth = _service.SignIn().Replace("127.0.0.1", "evernote.test");
			SendOne(s =>
			{
				s.AuthenticationResult = auth;
				s.UseProxy = true;
				s.ProxyAddress = "127.0.0.1";
				s.ProxyPort = proxy.Port.ToString();
				s.ProxyUsername = "user";
				s.ProxyPassword = "pass";
			}, "memo");
			// listNotebooks, createNotebook, findNotes and createNote
			Assert.Equal(4, proxy.Forwarded);
		}
	}
}
