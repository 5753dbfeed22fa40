using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using EvernoteOAuthNet;
using EvernoteServer;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace FastnotePlus.Tests
{
	/// <summary>
	/// The service stand-in, run in this process on a free port of 127.0.0.1 with a store of its own;
	/// the sign-in stand-in is pointed at it.
	/// </summary>
	sealed class Service
	{
		public readonly string Url;
		public readonly string StorePath;

		public Service()
		{
			StorePath = Path.Combine(Ui.TempDir(), "store.xml");
			int port = Ui.FreePort();
			Url = "http://127.0.0.1:" + port + "/";
			new Thread(() => global::EvernoteServer.Program.Main(new[] { port.ToString(), StorePath })) { IsBackground = true }.Start();
			Ui.Pump(Answers);
			Environment.SetEnvironmentVariable(EvernoteOAuth.ServiceUrlVariable, Url);
		}

		private bool Answers()
		{
			try
			{
				new WebClient().DownloadString(Url);
			}
			catch ( WebException ex )
			{
				return ex.Status == WebExceptionStatus.ProtocolError;
			}
			return true;
		}

		/// <summary>
		/// Signs in as the settings dialog does and returns what it stores.
		/// </summary>
		public string SignIn()
		{
			var oauth = new EvernoteOAuth();
			oauth.Authorize();
			return EvernoteOAuthUtils.EvernoteOAuthToString(oauth);
		}

		public Store Read()
		{
			using ( var file = File.OpenRead(StorePath) )
			{
				return (Store)new XmlSerializer(typeof(Store)).Deserialize(file);
			}
		}
	}

	static class Ui
	{
		public static string TempDir()
		{
			var dir = Path.Combine(Path.GetTempPath(), "fastnoteplus-tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		public static int FreePort()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		/// <summary>
		/// Loads the settings file as Program does.
		/// </summary>
		public static SettingManager Settings(string path, Action<Settings> change = null)
		{
			var mgr = new SettingManager(path);
			Settings setting;
			if ( !mgr.Load(out setting) )
			{
				throw new InvalidOperationException("settings file unreadable");
			}
			change?.Invoke(setting);
			mgr.Save();
			return mgr;
		}

		public static FormMain Open(SettingManager mgr)
		{
			var form = new FormMain(mgr);
			form.Show();
			Pump(() => form.Visible);
			return form;
		}

		/// <summary>
		/// Starts the built program as the README does, under the Mono runtime named after it.
		/// </summary>
		public static Process StartProgram(string settingsPath)
		{
			var testDir = new DirectoryInfo(Path.GetDirectoryName(new Uri(typeof(Ui).Assembly.CodeBase).LocalPath));
			var exeDir = Path.GetFullPath(Path.Combine(testDir.FullName, "../../../../../src/bin", testDir.Parent.Name, testDir.Name));
			var info = new ProcessStartInfo(Path.Combine(exeDir, "FastnotePlus"), "\"" + Path.Combine(exeDir, "FastnotePlus.exe") + "\" \"" + settingsPath + "\"");
			info.UseShellExecute = false;
			info.RedirectStandardError = true;
			info.EnvironmentVariables["MONO_IOMAP"] = "all";
			return Process.Start(info);
		}

		/// <summary>
		/// The X windows of the display whose title is the given one.
		/// </summary>
		public static string[] Windows(string title)
		{
			var xdotool = Process.Start(new ProcessStartInfo("xdotool", "search --onlyvisible --name \"^" + title + "$\"") { UseShellExecute = false, RedirectStandardOutput = true });
			var ids = xdotool.StandardOutput.ReadToEnd();
			xdotool.WaitForExit();
			return ids.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
		}

		public static T Get<T>(object owner, string field)
		{
			return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		/// <summary>
		/// Types the memo into the visible editor (null keeps what is there), presses Send, waits
		/// for the send to end and returns the message boxes it showed.
		/// </summary>
		public static List<string> Send(FormMain form, string memo)
		{
			var rich = Get<RichTextBox>(form, "richTextBoxBody");
			if ( memo == null ) { }
			else if ( rich.Visible ) rich.Text = memo;
			else Get<TextBox>(form, "textBoxBody").Text = memo;
			var send = Get<Button>(form, "buttonSendToEvernote");
			using ( var dialogs = new Dialogs() )
			{
				send.PerformClick();
				Pump(() => form.IsDisposed || send.Enabled);
				return dialogs.Shown;
			}
		}

		/// <summary>
		/// Opens a modal dialog and, once it shows, does what a user would do in it; the dialog
		/// must be closed by the action.
		/// </summary>
		public static void Modal<T>(Action open, Action<T> act) where T : Form
		{
			Exception failed = null;
			var timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += (sender, e) =>
			{
				var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if ( dialog == null ) return;
				timer.Stop();
				try { act(dialog); }
				catch ( Exception ex ) { failed = ex; dialog.Close(); }
			};
			timer.Start();
			open();
			timer.Dispose();
			if ( failed != null ) throw failed;
		}

		public static void Pump(Func<bool> done, int seconds = 30)
		{
			var end = DateTime.Now.AddSeconds(seconds);
			while ( !done() )
			{
				if ( DateTime.Now > end ) throw new TimeoutException();
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}
	}

	/// <summary>
	/// Closes every message box the program opens and keeps their captions and texts, so that no
	/// test waits on a modal box.
	/// </summary>
	sealed class Dialogs : IDisposable
	{
		public readonly List<string> Shown = new List<string>();
		private volatile bool _stop;
		private readonly Thread _thread;

		public Dialogs()
		{
			_thread = new Thread(Watch) { IsBackground = true };
			_thread.Start();
		}

		private void Watch()
		{
			var seen = new HashSet<Form>();
			while ( !_stop )
			{
				Form[] forms;
				try { forms = Application.OpenForms.Cast<Form>().ToArray(); } catch ( InvalidOperationException ) { continue; }
				foreach ( var box in forms.Where(f => f.GetType().Name == "MessageBoxForm" && seen.Add(f)) )
				{
					lock ( Shown ) Shown.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box));
					box.BeginInvoke((Action)box.Close);
				}
				Thread.Sleep(50);
			}
		}

		public void Dispose()
		{
			_stop = true;
			_thread.Join();
		}
	}

	/// <summary>
	/// An HTTP proxy on 127.0.0.1 that asks for Basic credentials and forwards only the requests
	/// that carry the expected ones, to 127.0.0.1 whatever host they name: the service can then be
	/// named by a host only the proxy knows (Mono's WebProxy never proxies a loopback address).
	/// </summary>
	sealed class Proxy
	{
		public readonly int Port;
		public int Forwarded;
		private readonly string _expected;
		private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);

		public Proxy(string user, string password)
		{
			_expected = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
			_listener.Start();
			Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
			new Thread(() => { while ( true ) Handle(_listener.AcceptTcpClient()); }) { IsBackground = true }.Start();
		}

		private void Handle(TcpClient client)
		{
			using ( client )
			{
				var stream = client.GetStream();
				var head = new List<byte>();
				while ( !Encoding.ASCII.GetString(head.ToArray()).EndsWith("\r\n\r\n") ) head.Add((byte)stream.ReadByte());
				var lines = Encoding.ASCII.GetString(head.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
				Func<string, string> header = name => lines.Skip(1).Where(l => l.StartsWith(name + ":", StringComparison.OrdinalIgnoreCase)).Select(l => l.Substring(name.Length + 1).Trim()).FirstOrDefault();
				string reply;
				byte[] body = new byte[0];
				if ( header("Proxy-Authorization") != _expected )
				{
					reply = "HTTP/1.1 407 Proxy Authentication Required\r\nProxy-Authenticate: Basic realm=\"test\"\r\n";
				}
				else
				{
					if ( header("Expect") != null ) stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"), 0, 25);
					var request = new byte[int.Parse(header("Content-Length"))];
					for ( int read = 0; read < request.Length; ) read += stream.Read(request, read, request.Length - read);
					body = new WebClient { Proxy = null }.UploadData(new UriBuilder(lines[0].Split(' ')[1]) { Host = "127.0.0.1" }.Uri, request);
					Interlocked.Increment(ref Forwarded);
					reply = "HTTP/1.1 200 OK\r\n";
				}
				// Through a proxy, Mono keeps the connection open unless Proxy-Connection says close.
				var bytes = Encoding.ASCII.GetBytes(reply + "Content-Length: " + body.Length + "\r\nConnection: close\r\nProxy-Connection: close\r\n\r\n").Concat(body).ToArray();
				stream.Write(bytes, 0, bytes.Length);
			}
		}
	}
}
