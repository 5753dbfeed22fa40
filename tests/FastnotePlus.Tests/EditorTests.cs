/*
 * Drives the main window's rich text editing by clicking its toolbar buttons and edit menu items,
 * then reads the result back from the RichTextBox. It also checks that the window's position and
 * size survive a close and reopen through the settings file. Each test instance builds its own
 * form on a fresh settings file with RTF notation and closes it in Dispose, so no window is shared
 * between tests. The window-state test opens and closes several forms on one settings path, and
 * each open reads what the previous close wrote.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace FastnotePlus.Tests
{
	/// <summary>
	/// The rich text box's toolbar and edit menu, and the window state.
	/// </summary>
	public class EditorTests : IDisposable
	{
		/// <summary>
		/// RTF notation makes the rich text box the body in use. Field initializers run before the
		/// constructor, so the form exists when the constructor looks the box up.
		/// </summary>
		private readonly FormMain _form = Ui.Open(Ui.Settings(Path.Combine(Ui.TempDir(), "settings.config"), s => s.NotationOfText = Settings.NOTATION_ID.RTF));
		private readonly RichTextBox _rich;

		public EditorTests()
		{
			_rich = Ui.Get<RichTextBox>(_form, "richTextBoxBody");
		}

		public void Dispose()
		{
			_form.Close();
		}

		/// <summary>
		/// PerformClick runs the form's own click handlers, the same as a user's click.
		/// </summary>
		private void Click(string item)
		{
			Ui.Get<ToolStripItem>(_form, item).PerformClick();
		}

		[Fact]
		public void ToolbarFormatsTheSelection()
		{
			_rich.Text = "abc def";
			_rich.Select(0, 3);
			Click("toolStripButtonBold");
			Click("toolStripButtonItalic");
			Click("toolStripButtonUnderLine");
			Click("toolStripButtonStrikethrough");
			// All four toggles stack on the same three characters. The second Bold click below
			// removes only Bold, so each button flips its own flag and leaves the rest of the
			// style alone.
			Assert.Equal(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout, _rich.SelectionFont.Style);
			Click("toolStripButtonBold");
			Assert.Equal(FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout, _rich.SelectionFont.Style);

			// Mono's RichTextBox keeps no character offset and no bullets, so for those only the
			// buttons' rule is seen here.
			Click("toolStripButtonSubscript");
			Click("toolStripButtonSuperscript");
			// Subscript and superscript exclude each other: turning superscript on leaves the
			// subscript button unchecked.
			Assert.False(Ui.Get<ToolStripButton>(_form, "toolStripButtonSubscript").Checked);

			Click("toolStripButtonAlignCenter");
			Assert.Equal(HorizontalAlignment.Center, _rich.SelectionAlignment);
			Click("toolStripButtonAlignRight");
			Assert.Equal(HorizontalAlignment.Right, _rich.SelectionAlignment);
			// The alignment buttons behave as a group, so choosing Right unchecks Center.
			Assert.False(Ui.Get<ToolStripButton>(_form, "toolStripButtonAlignCenter").Checked);
			Click("toolStripButtonAlignLeft");
			Assert.Equal(HorizontalAlignment.Left, _rich.SelectionAlignment);

			Ui.Get<ToolStripComboBox>(_form, "toolStripComboBoxFontSize").SelectedItem = "20";
			// Setting SelectedItem alone does not apply the size. The handler for the drop-down
			// closing is invoked by reflection, with a null sender, to apply 20 to the selection.
			typeof(FormMain).GetMethod("toolStripComboBoxFontSize_DropDownClosed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_form, new object[] { null, EventArgs.Empty });
			Assert.Equal(20f, _rich.SelectionFont.Size);

			// Strikethrough needs a selection.
			_rich.Select(7, 0);
			Click("toolStripButtonStrikethrough");
			Assert.False(Ui.Get<ToolStripButton>(_form, "toolStripButtonStrikethrough").Checked);
		}

		[Fact]
		public void EditMenuWorksOnTheRichTextBox()
		{
			_rich.Text = "hello world";
			_rich.Select(0, 5);
			Click("toolStripMenuItemCopy");
			// Copy puts only the five selected characters on the clipboard.
			Assert.Equal("hello", Clipboard.GetText());
			_rich.Select(11, 0);
			// Offset 11 is the end of "hello world", so the paste appends.
			Click("toolStripMenuItemPaste");
			// Mono's RichTextBox pastes rich text with a paragraph end.
			Assert.Equal("hello worldhello", _rich.Text.TrimEnd('\n'));
			_rich.Text = "hello world";
			_rich.Select(0, 6);
			// The cut item's name starts with a capital T, unlike the other menu items, and the
			// lookup uses it as it stands.
			Click("ToolStripMenuItemCut");
			Assert.Equal("world", _rich.Text);
			Assert.Equal("hello ", Clipboard.GetText());
			_rich.Text = "worldhello";
			_rich.Select(5, 5);
			// "hello" is made bold before "world" is deleted, so the test can check that the
			// delete leaves the remaining text's formatting intact.
			_rich.SelectionFont = new Font(_rich.Font, FontStyle.Bold);
			_rich.Select(0, 5);
			Click("toolStripMenuItemDelete");
			Assert.Equal("hello", _rich.Text);
			_rich.Select(0, 5);
			Assert.True(_rich.SelectionFont.Bold);

			// Clearing undo first makes the typed "!" the only undoable step, so a single Undo
			// brings back exactly "hello".
			_rich.ClearUndo();
			_rich.Select(5, 0);
			_rich.SelectedText = "!";
			Click("toolStripMenuItemUndo");
			Assert.Equal("hello", _rich.Text);
			Click("toolStripMenuItemRedo");
			Assert.Equal("hello!", _rich.Text);
			Click("toolStripMenuItemSelectAll");
			// Select all covers the six characters of "hello!".
			Assert.Equal(6, _rich.SelectionLength);
		}

		[Fact]
		public void WindowStateIsSavedOnCloseAndRestoredAtTheNextStart()
		{
			var path = Path.Combine(Ui.TempDir(), "settings.config");
			// Closing writes position and size only when auto-save of the window state is on.
			var form = Ui.Open(Ui.Settings(path, s => s.EnableAutoSaveWindowState = true));
			form.Location = new Point(120, 80);
			form.Size = new Size(500, 300);
			form.Close();
			// The settings are reread from the same path to see what the close wrote.
			var saved = Ui.Settings(path).Data;
			Assert.Equal(new[] { 120, 80, 500, 300 }, new[] { saved.WindowPosX, saved.WindowPosY, saved.WindowWidth, saved.WindowHeight });

			form = Ui.Open(Ui.Settings(path));
			Assert.Equal(new Point(120, 80), form.Location);
			Assert.Equal(new Size(500, 300), form.Size);
			form.Close();

			// A saved position off the screen is not applied, and the window's position on close
			// replaces it; a position off the screen on close is not stored. The size always is.
			form = Ui.Open(Ui.Settings(path, s => s.WindowPosX = 50000));
			// X = 50000 lies beyond the screen, so the stored X is not applied, while the stored
			// size of 500×300 is.
			Assert.NotEqual(50000, form.Location.X);
			Assert.Equal(new Size(500, 300), form.Size);
			form.Location = new Point(60, 40);
			form.Size = new Size(450, 250);
			form.Close();
			saved = Ui.Settings(path).Data;
			// The position set on the open window replaces the off-screen X that had been stored.
			Assert.Equal(new[] { 60, 40, 450, 250 }, new[] { saved.WindowPosX, saved.WindowPosY, saved.WindowWidth, saved.WindowHeight });
			form = Ui.Open(Ui.Settings(path));
			form.Location = new Point(-100, 40);
			form.Close();
			saved = Ui.Settings(path).Data;
			// With the left edge at -100 the window is off the screen, so 60,40 stays stored. The
			// size 450×250 also stays the same, because it was restored and never changed.
			Assert.Equal(new[] { 60, 40, 450, 250 }, new[] { saved.WindowPosX, saved.WindowPosY, saved.WindowWidth, saved.WindowHeight });
		}
	}
}
