// Stand-in for the Evernote SDK's NoteStore service client and UserStore client. Each NoteStore
// call sends its name, the token and its arguments to the service as XML through the Thrift
// transport, and returns the service's answer; an error answer is thrown as EDAMUserException.
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Evernote.EDAM.Error;
using Evernote.EDAM.Type;
using Thrift.Protocol;

namespace Evernote.EDAM.NoteStore
{
	public class NoteFilter
	{
		public string NotebookGuid { get; set; }
		public List<string> TagGuids { get; set; }
		public string Words { get; set; }
		public bool Ascending { get; set; }
	}

	public class NoteList
	{
		public List<Note> Notes { get; set; }
	}

	/// <summary>
	/// One call as it travels to the service.
	/// </summary>
	public class NoteStoreRequest
	{
		public string Method { get; set; }
		public string Token { get; set; }
		public Notebook Notebook { get; set; }
		public Tag Tag { get; set; }
		public Note Note { get; set; }
		public NoteFilter Filter { get; set; }
		public int Offset { get; set; }
		public int MaxNotes { get; set; }
		public string Guid { get; set; }
		public bool WithContent { get; set; }
	}

	/// <summary>
	/// The service's answer to one call; Error is set when the call was refused.
	/// </summary>
	public class NoteStoreReply
	{
		public string Error { get; set; }
		public List<Notebook> Notebooks { get; set; }
		public Notebook Notebook { get; set; }
		public List<Tag> Tags { get; set; }
		public Tag Tag { get; set; }
		public Note Note { get; set; }
		public NoteList NoteList { get; set; }
	}

	public class NoteStore
	{
		public class Client
		{
			private static readonly XmlSerializer RequestSerializer = new XmlSerializer(typeof(NoteStoreRequest));
			private static readonly XmlSerializer ReplySerializer = new XmlSerializer(typeof(NoteStoreReply));
			private readonly TProtocol _protocol;

			public Client(TProtocol protocol)
			{
				_protocol = protocol;
			}

			public List<Notebook> listNotebooks(string authenticationToken)
			{
				return Call(new NoteStoreRequest { Method = "listNotebooks", Token = authenticationToken }).Notebooks;
			}

			public Notebook getDefaultNotebook(string authenticationToken)
			{
				return Call(new NoteStoreRequest { Method = "getDefaultNotebook", Token = authenticationToken }).Notebook;
			}

			public Notebook createNotebook(string authenticationToken, Notebook notebook)
			{
				return Call(new NoteStoreRequest { Method = "createNotebook", Token = authenticationToken, Notebook = notebook }).Notebook;
			}

			public List<Tag> listTags(string authenticationToken)
			{
				return Call(new NoteStoreRequest { Method = "listTags", Token = authenticationToken }).Tags;
			}

			public Tag createTag(string authenticationToken, Tag tag)
			{
				return Call(new NoteStoreRequest { Method = "createTag", Token = authenticationToken, Tag = tag }).Tag;
			}

			public NoteList findNotes(string authenticationToken, NoteFilter filter, int offset, int maxNotes)
			{
				return Call(new NoteStoreRequest { Method = "findNotes", Token = authenticationToken, Filter = filter, Offset = offset, MaxNotes = maxNotes }).NoteList;
			}

			public Note getNote(string authenticationToken, string guid, bool withContent, bool withResourcesData, bool withResourcesRecognition, bool withResourcesAlternateData)
			{
				// Only the guid and withContent are sent. The three withResources flags are
				// ignored here, unlike the SDK, where they decide whether resource data,
				// recognition data and alternate data are returned.
				return Call(new NoteStoreRequest { Method = "getNote", Token = authenticationToken, Guid = guid, WithContent = withContent }).Note;
			}

			public Note createNote(string authenticationToken, Note note)
			{
				return Call(new NoteStoreRequest { Method = "createNote", Token = authenticationToken, Note = note }).Note;
			}

			public Note updateNote(string authenticationToken, Note note)
			{
				return Call(new NoteStoreRequest { Method = "updateNote", Token = authenticationToken, Note = note }).Note;
			}

			private NoteStoreReply Call(NoteStoreRequest request)
			{
				var body = new MemoryStream();
				RequestSerializer.Serialize(body, request);
				var reply = (NoteStoreReply)ReplySerializer.Deserialize(new MemoryStream(_protocol.Transport.Send(body.ToArray())));
				if ( reply.Error != null )
				{
					// Every error answer becomes an EDAMUserException in this stub. The SDK client
					// also throws EDAMSystemException and EDAMNotFoundException, for example for
					// an unknown GUID.
					throw new EDAMUserException(reply.Error);
				}
				return reply;
			}
		}
	}
}

namespace Evernote.EDAM.UserStore
{
	public class UserStore
	{
		/// <summary>
		/// FastnotePlus only constructs it; sign-in goes through EvernoteOAuthNet.
		/// </summary>
		public class Client
		{
			/// <summary>
			/// The protocol is ignored and the client has no calls, unlike the SDK's UserStore
			/// client.
			/// </summary>
			public Client(TProtocol protocol)
			{
			}
		}
	}
}
