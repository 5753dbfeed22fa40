using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace FastnotePlus.Tests
{
	/// <summary>
	/// Jobs 1 and 2: the built program started as its users start it.
	/// </summary>
	public class StartTests
	{
		[Fact]
		public void FirstStartWritesTheDefaultsAndOpensTheWindow()
		{
			var path = Path.Combine(Ui.TempDir(), "settings.config");
			using ( var program = Ui.StartProgram(path) )
			{
				try
				{
					Ui.Pump(() => Ui.Windows("to Evernote").Length == 1);
					var saved = Ui.Settings(path).Data;
					Assert.Equal("yyyy年のメモ", saved.NotebookNameOfEvernote);
					Assert.Equal(Constants.DEFAULT_CUSTOMIZE_FORMAT_TEXT, saved.CustomizeFormatText);
				}
				finally
				{
					program.Kill();
				}
			}
		}

		[Fact]
		public void UnreadableSettingsAreToldAndTheProgramEnds()
		{
			var path = Path.Combine(Ui.TempDir(), "settings.config");
			File.WriteAllText(path, "<Settings><BaseFontSize>big</BaseFontSize></Settings>");
			using ( var program = Ui.StartProgram(path) )
			{
				string[] box = null;
				Ui.Pump(() => (box = Ui.Windows("FastnotePlus")).Length == 1);
				Assert.Empty(Ui.Windows("to Evernote"));
				Process.Start("xdotool", "key --window " + box[0] + " Return").WaitForExit();
				Assert.True(program.WaitForExit(10000));
				Assert.Equal("<Settings><BaseFontSize>big</BaseFontSize></Settings>", File.ReadAllText(path));
			}
		}

		[Fact]
		public void SecondStartHandsOverOnlyWithSingleInstanceOn()
		{
			var path = Path.Combine(Ui.TempDir(), "settings.config");
			Ui.Settings(path, s => s.EnableSingleInstance = true);
			using ( var first = Ui.StartProgram(path) )
			{
				try
				{
					Ui.Pump(() => Ui.Windows("to Evernote").Length == 1);
					using ( var second = Ui.StartProgram(path) )
					{
						Assert.True(second.WaitForExit(10000));
						Assert.Equal(0, second.ExitCode);
						Assert.Equal("", second.StandardError.ReadToEnd());
					}
					Assert.False(first.HasExited);
					Assert.Single(Ui.Windows("to Evernote"));

					Ui.Settings(path, s => s.EnableSingleInstance = false);
					using ( var third = Ui.StartProgram(path) )
					{
						Ui.Pump(() => Ui.Windows("to Evernote").Length == 2);
						third.Kill();
					}
				}
				finally
				{
					first.Kill();
				}
			}
		}
	}
}
