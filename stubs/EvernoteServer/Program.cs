// Stand-in for the Evernote service, a cloud server that can't be had here. It listens on
// 127.0.0.1 at the port given first on its command line and keeps its store (notebooks, one of
// them the default; tags; notes; the tokens it issued) in the XML file given second, read at start
// and written after each change.
//   POST /oauth       signs in: a new token, its expiry, the note store URL, a user id and a
//                     web API URL prefix.
//   POST /edam/note   the NoteStore calls that stubs/Evernote sends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Serialization;
using Evernote.EDAM.NoteStore;
using Evernote.EDAM.Type;
using Evernote.EDAM.UserStore;

namespace EvernoteServer
{
	public class Store
	{
		public string DefaultNotebookGuid { get; set; }
		public List<Notebook> Notebooks { get; set; } = new List<Notebook>();
		public List<Tag> Tags { get; set; } = new List<Tag>();
		public List<Note> Notes { get; set; } = new List<Note>();
		public List<string> Tokens { get; set; } = new List<string>();
	}

	public class Program
	{
		private const int USER_ID = 1;
		private static readonly XmlSerializer StoreSerializer = new XmlSerializer(typeof(Store));
		private static readonly XmlSerializer RequestSerializer = new XmlSerializer(typeof(NoteStoreRequest));
		private static readonly XmlSerializer ReplySerializer = new XmlSerializer(typeof(NoteStoreReply));
		private static readonly XmlSerializer AuthSerializer = new XmlSerializer(typeof(AuthenticationResult));

		private readonly string _storePath;
		private readonly string _baseUrl;
		private readonly Store _store;

		public static void Main(string[] args)
		{
			if ( args.Length != 2 )
			{
				Console.Error.WriteLine("usage: EvernoteServer.exe PORT STORE.xml");
				Environment.Exit(2);
			}
			new Program(int.Parse(args[0]), args[1]).Serve();
		}

		private Program(int port, string storePath)
		{
			_storePath = storePath;
			_baseUrl = string.Format("http://127.0.0.1:{0}/", port);
			if ( File.Exists(storePath) )
			{
				using ( var file = File.OpenRead(storePath) )
				{
					_store = (Store)StoreSerializer.Deserialize(file);
				}
			}
			else
			{
				var book = new Notebook { Guid = NewGuid(), Name = "Default" };
				_store = new Store { DefaultNotebookGuid = book.Guid };
				_store.Notebooks.Add(book);
				Save();
			}
		}

		private void Serve()
		{
			var listener = new HttpListener();
			listener.Prefixes.Add(_baseUrl);
			listener.Start();
			Console.WriteLine("listening on " + _baseUrl);
			while ( true )
			{
				var context = listener.GetContext();
				try
				{
					var path = context.Request.Url.AbsolutePath;
					if ( path == "/oauth" )
					{
						AuthSerializer.Serialize(context.Response.OutputStream, SignIn());
					}
					else if ( path == "/edam/note" )
					{
						var request = (NoteStoreRequest)RequestSerializer.Deserialize(context.Request.InputStream);
						ReplySerializer.Serialize(context.Response.OutputStream, Answer(request));
					}
					else
					{
						context.Response.StatusCode = 404;
					}
				}
				catch ( Exception ex )
				{
					Console.Error.WriteLine(ex);
					context.Response.StatusCode = 500;
				}
				context.Response.Close();
			}
		}

		private AuthenticationResult SignIn()
		{
			// A token is issued to any request to this path, with no credentials and no user
			// consent step, unlike the Evernote OAuth flow.
			var token = "S=s1:U=" + USER_ID + ":" + NewGuid();
			_store.Tokens.Add(token);
			Save();
			var now = DateTime.UtcNow;
			return new AuthenticationResult
			{
				AuthenticationToken = token,
				CurrentTime = Milliseconds(now),
				Expiration = Milliseconds(now.AddYears(1)),
				NoteStoreUrl = _baseUrl + "edam/note",
				User = new User { Id = USER_ID },
				WebApiUrlPrefix = _baseUrl + "shard/s1/",
			};
		}

		private NoteStoreReply Answer(NoteStoreRequest request)
		{
			// Only checks that the token was issued here. The one-year Expiration handed out is
			// never enforced, unlike the service, which refuses expired tokens.
			if ( !_store.Tokens.Contains(request.Token) )
			{
				return Refuse("authenticationToken: the token was not issued by this service");
			}
			switch ( request.Method )
			{
				case "listNotebooks":
					return new NoteStoreReply { Notebooks = _store.Notebooks };
				case "getDefaultNotebook":
					return new NoteStoreReply { Notebook = _store.Notebooks.First(b => b.Guid == _store.DefaultNotebookGuid) };
				case "createNotebook":
					if ( _store.Notebooks.Any(b => b.Name == request.Notebook.Name) )
					{
						return Refuse("Notebook.name: a notebook with this name exists");
					}
					request.Notebook.Guid = NewGuid();
					_store.Notebooks.Add(request.Notebook);
					Save();
					return new NoteStoreReply { Notebook = request.Notebook };
				case "listTags":
					return new NoteStoreReply { Tags = _store.Tags };
				case "createTag":
					if ( _store.Tags.Any(t => t.Name == request.Tag.Name) )
					{
						return Refuse("Tag.name: a tag with this name exists");
					}
					request.Tag.Guid = NewGuid();
					_store.Tags.Add(request.Tag);
					Save();
					return new NoteStoreReply { Tag = request.Tag };
				case "findNotes":
					return new NoteStoreReply { NoteList = new NoteList { Notes = FindNotes(request.Filter).Skip(request.Offset).Take(request.MaxNotes).Select(n => CopyOf(n, false)).ToList() } };
				case "getNote":
				{
					var note = _store.Notes.FirstOrDefault(n => n.Guid == request.Guid);
					return note == null ? Refuse("Note.guid: no such note") : new NoteStoreReply { Note = CopyOf(note, request.WithContent) };
				}
				// The note is stored as sent. Its title and ENML content are not validated, unlike
				// the service, which rejects invalid ones.
				case "createNote":
					request.Note.Guid = NewGuid();
					if ( request.Note.NotebookGuid == null )
					{
						request.Note.NotebookGuid = _store.DefaultNotebookGuid;
					}
					_store.Notes.Add(request.Note);
					Save();
					return new NoteStoreReply { Note = request.Note };
				case "updateNote":
				{
					var note = _store.Notes.FirstOrDefault(n => n.Guid == request.Note.Guid);
					if ( note == null )
					{
						return Refuse("Note.guid: no such note");
					}
					// A changed NotebookGuid is not copied, so the note stays in its old notebook,
					// unlike the service, which moves it.
					note.Title = request.Note.Title;
					note.Content = request.Note.Content;
					note.TagGuids = request.Note.TagGuids;
					note.TagNames = request.Note.TagNames;
					note.Updated = request.Note.Updated;
					Save();
					return new NoteStoreReply { Note = note };
				}
			}
			return Refuse("no such call: " + request.Method);
		}

		/// <summary>
		/// The notes of the filter's notebook that carry all of its tags and contain every word of
		/// Words in their title or content.
		/// </summary>
		private IEnumerable<Note> FindNotes(NoteFilter filter)
		{
			// Words is matched as plain case-insensitive substrings split on spaces, not through
			// the Evernote search grammar. filter.Ascending is ignored, and notes come back in
			// store order.
			var words = (filter.Words ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			var tags = filter.TagGuids ?? new List<string>();
			return _store.Notes.Where(n =>
				(filter.NotebookGuid == null || n.NotebookGuid == filter.NotebookGuid) &&
				tags.All(t => n.TagGuids != null && n.TagGuids.Contains(t)) &&
				words.All(w => (n.Title + " " + n.Content).IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0));
		}

		private static Note CopyOf(Note note, bool withContent)
		{
			return new Note
			{
				Guid = note.Guid,
				Title = note.Title,
				Content = withContent ? note.Content : null,
				Created = note.Created,
				Updated = note.Updated,
				NotebookGuid = note.NotebookGuid,
				TagGuids = note.TagGuids,
				TagNames = note.TagNames,
			};
		}

		/// <summary>
		/// Milliseconds since 1970 (UTC), as EDAM times are given.
		/// </summary>
		private static long Milliseconds(DateTime utc)
		{
			return (long)(utc - new DateTime(1970, 1, 1)).TotalMilliseconds;
		}

		private static NoteStoreReply Refuse(string message)
		{
			return new NoteStoreReply { Error = message };
		}

		private static string NewGuid()
		{
			return Guid.NewGuid().ToString();
		}

		private void Save()
		{
			using ( var file = File.Create(_storePath) )
			{
				StoreSerializer.Serialize(file, _store);
			}
		}
	}
}
