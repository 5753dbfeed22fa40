// Stand-in for the Evernote SDK for C# (Evernote.EDAM.*), which no registry serves: the EDAM types
// with the members that FastnotePlus reads and sets, kept plain so that XmlSerializer carries them
// between NoteStore.Client and the service stand-in (stubs/EvernoteServer).
using System;
using System.Collections.Generic;

namespace Evernote.EDAM.Type
{
	public class Note
	{
		public string Guid { get; set; }
		public string Title { get; set; }
		public string Content { get; set; }
		public long Created { get; set; }
		public long Updated { get; set; }
		public string NotebookGuid { get; set; }
		public List<string> TagGuids { get; set; }
		public List<string> TagNames { get; set; }
	}

	public class Notebook
	{
		public string Guid { get; set; }
		public string Name { get; set; }
	}

	public class Tag
	{
		public string Guid { get; set; }
		public string Name { get; set; }
	}

	public class User
	{
		public int Id { get; set; }
	}
}

namespace Evernote.EDAM.UserStore
{
	public class AuthenticationResult
	{
		public long CurrentTime { get; set; }
		public string AuthenticationToken { get; set; }
		public long Expiration { get; set; }
		public Evernote.EDAM.Type.User User { get; set; }
		public string NoteStoreUrl { get; set; }
		public string WebApiUrlPrefix { get; set; }
	}
}

namespace Evernote.EDAM.Error
{
	/// <summary>
	/// The service refused a call, e.g. for a token it did not issue or a name that exists.
	/// </summary>
	public class EDAMUserException : Exception
	{
		public EDAMUserException(string message)
			: base(message)
		{
		}
	}
}

namespace Evernote.EDAM.Limits
{
	public class Constants
	{
		public const int EDAM_USER_NOTES_MAX = 100000;
	}
}
