/*
 * Starts the built program as a separate process for a given settings path, then waits for its
 * top-level windows by title. The tests check the defaults written on a first start, how an
 * unreadable settings file is reported, and handing over to a running copy. Window lists always go
 * through Windows, so windows this process had open when the test began are not counted. Every
 * test ends its programs through Stop, in finally where a start could fail, so no copy survives
 * into the next test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace FastnotePlus.Tests
{
	/// <summary>
	/// The built program started as its users start it.
	/// </summary>
	public class StartTests
	{
		// Windows of this process's own forms are left out of what the tests look for.
		private readonly string[] _before = Ui.Windows("to Evernote").Concat(Ui.Windows("FastnotePlus")).ToArray();

		private string[] Windows(string title)
		{
			return Ui.Windows(title).Except(_before).ToArray();
		}

		/// <summary>
		/// Ends a started program and waits until it and its windows are gone, so that the next
		/// start finds no other copy.
		/// </summary>
		private void Stop(Process program)
		{
			if ( !program.HasExited ) program.Kill();
			program.WaitForExit();
			Ui.Pump(() => Windows("to Evernote").Length == 0 && Windows("FastnotePlus").Length == 0);
		}

		[Fact]
		public void FirstStartWritesTheDefaultsAndOpensTheWindow()
		{
			var path = Path.Combine(Ui.TempDir(), "settings.config");
			using ( var program = Ui.StartProgram(path) )
			{
				try
				{
					Ui.Pump(() => Windows("to Evernote").Length == 1);
					var saved = Ui.Settings(path).Data;
					// A start with no settings file writes the defaults, including the "yyyy年のメモ"
					// notebook name and the default template.
					Assert.Equal("yyyy年のメモ", saved.NotebookNameOfEvernote);
					Assert.Equal(Constants.DEFAULT_CUSTOMIZE_FORMAT_TEXT, saved.CustomizeFormatText);
				}
				finally
				{
					Stop(program);
				}
			}
		}

		[Fact]
		public void UnreadableSettingsAreToldAndTheProgramEnds()
		{
			var path = Path.Combine(Ui.TempDir(), "settings.config");
			// "big" is not a number, so the font size field cannot be read.
			File.WriteAllText(path, "<Settings><BaseFontSize>big</BaseFontSize></Settings>");
			using ( var program = Ui.StartProgram(path) )
			{
				string[] box = null;
				// Only a window titled FastnotePlus appears, and no main window opens. xdotool
				// presses Return in it, after which the program must exit within ten seconds.
				Ui.Pump(() => (box = Windows("FastnotePlus")).Length == 1);
				Assert.Empty(Windows("to Evernote"));
				Process.Start("xdotool", "key --window " + box[0] + " Return").WaitForExit();
				Assert.True(program.WaitForExit(10000));
				Stop(program);
				// The unreadable file is left as it was and is not replaced by defaults.
				Assert.Equal("<Settings><BaseFontSize>big</BaseFontSize></Settings>", File.ReadAllText(path));
			}
		}

		[Fact]
		public void SecondStartHandsOverOnlyWithSingleInstanceOn()
		{
			var path = Path.Combine(Ui.TempDir(), "settings.config");
			// The settings are written before the first start, so single instance is on from the
			// beginning.
			Ui.Settings(path, s => s.EnableSingleInstance = true);
			using ( var first = Ui.StartProgram(path) )
			{
				try
				{
					Ui.Pump(() => Windows("to Evernote").Length == 1);
					using ( var second = Ui.StartProgram(path) )
					{
						// The second copy exits with code 0 and writes nothing to standard error,
						// while the first keeps running and keeps a single window.
						Assert.True(second.WaitForExit(10000));
						Assert.Equal(0, second.ExitCode);
						Assert.Equal("", second.StandardError.ReadToEnd());
					}
					Assert.False(first.HasExited);
					Assert.Single(Windows("to Evernote"));

					// With single instance off, a third start opens its own window, giving two. It
					// is killed directly, because Stop in finally only handles the first program.
					Ui.Settings(path, s => s.EnableSingleInstance = false);
					using ( var third = Ui.StartProgram(path) )
					{
						Ui.Pump(() => Windows("to Evernote").Length == 2);
						third.Kill();
						third.WaitForExit();
					}
				}
				finally
				{
					Stop(first);
				}
			}
		}
	}
}
