/*
 * Wraps the Evernote Thrift API for notebooks, tags and notes, and converts plain text to and from
 * ENML note bodies. A caller builds a user store to authenticate, passes the result to
 * SetAuthenticationResult, and then calls CreateNoteStore. Every notebook, tag and note method
 * reuses that note store and its token, so this order is required. The static helpers keep no
 * state: ConvertENMLBody turns text into divs, MakeENML wraps a body in the ENML header and
 * en-note element, and GetContent pulls the body and its opening tag back out.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;

using Thrift.Protocol;
using Thrift.Transport;

using Evernote.EDAM.UserStore;
using Evernote.EDAM.NoteStore;
using Evernote.EDAM.Type;
using Evernote.EDAM.Error;
using Evernote.EDAM.Limits;

namespace FastnotePlus
{
	class EvernoteManager
	{
		static String START_CONTENT_STRING = "<en-note>";
		/// <summary>
		/// Lazily matches the opening en-note tag with any attributes, so a tag such as &lt;en-note
		/// style="..."&gt; is captured whole.
		/// </summary>
		static String START_CONTENT_STRING_REG_EX = "<en-note.*?>";
		static String END_CONTENT_STRING = "</en-note>";
		AuthenticationResult _authenticationResult;
		/// <summary>
		/// Set only by CreateNoteStore; every notebook, tag and note call goes through it.
		/// </summary>
		NoteStore.Client _noteStore;

		public EvernoteManager()
		{
		}

		public UserStore.Client CreateUserStore(System.Net.IWebProxy proxy)
		{
			string host = "https://www.evernote.com";
			// The user-store endpoint is the fixed host plus /edam/user, reached over HTTP through
			// the given proxy using the Thrift binary protocol.
			TProtocol userStoreProtocol = new TBinaryProtocol(new THttpClient(new Uri(string.Format("{0}/edam/user", host)), proxy));
			UserStore.Client userStore = new UserStore.Client(userStoreProtocol);

			return userStore;
		}

		public void SetAuthenticationResult(AuthenticationResult result)
		{
			_authenticationResult = result;
		}


		public NoteStore.Client CreateNoteStore(System.Net.IWebProxy proxy)
		{
			// Needs SetAuthenticationResult first, because the note store URL comes from the
			// stored result.
			TProtocol noteStoreProtocol = new TBinaryProtocol(new THttpClient(new System.Uri(_authenticationResult.NoteStoreUrl), proxy));
			_noteStore = new NoteStore.Client(noteStoreProtocol);

			return _noteStore;
		}


		public Notebook GetDefaultNotebook()
		{
			return _noteStore.getDefaultNotebook(_authenticationResult.AuthenticationToken);
		}

		public Notebook FindNotebookByName(String notebookName)
		{
			foreach (Notebook book in _noteStore.listNotebooks(_authenticationResult.AuthenticationToken))
			{
				// Returns the first notebook whose name compares equal under the current culture,
				// or null when none match.
				if (book.Name.CompareTo(notebookName) == 0)
				{
					return book;
				}
			}
			return null;
		}

		public Notebook CreateNewNotebook(String notebookName)
		{
			Notebook newBook = new Notebook();
			newBook.Name = notebookName;
			return _noteStore.createNotebook(_authenticationResult.AuthenticationToken, newBook);
		}

		public List<Tag> GetTagList()
		{
			return _noteStore.listTags(_authenticationResult.AuthenticationToken);
		}

		public Tag CreateNewTag(String tagName)
		{
			Tag newTag = new Tag();
			newTag.Name = tagName;
			return _noteStore.createTag(_authenticationResult.AuthenticationToken, newTag);
		}

		const int PAGE_SIZE = 10;
		/// <summary>
		/// Pages through the filter's matches ten at a time and stops at an empty page or when the
		/// offset reaches the account note limit. The first exact title match is fetched again with
		/// its content and resource data.
		/// </summary>
		public Note FindNoteWithContents(String noteTitle, NoteFilter filter)
		{
			int offset = 0;
			do
			{
				List<Note> notes = _noteStore.findNotes(_authenticationResult.AuthenticationToken, filter, offset, PAGE_SIZE).Notes;
				if (notes.Count == 0)
				{
					return null;
				}

				foreach (Note note in notes)
				{
					if (note.Title.CompareTo(noteTitle) == 0)
					{
						return _noteStore.getNote(_authenticationResult.AuthenticationToken, note.Guid, true, true, false, false);
					}

				}

				offset += PAGE_SIZE;
			}
			while (offset < Evernote.EDAM.Limits.Constants.EDAM_USER_NOTES_MAX);
			return null;
		}


		public Note CreateNewNote(String noteTitle) 
		{
			Note newNote = new Note();
			newNote.Title = noteTitle;
			return _noteStore.createNote(_authenticationResult.AuthenticationToken, newNote);
		}

		public Note CreateNote(Note note)
		{
			return _noteStore.createNote(_authenticationResult.AuthenticationToken, note);
		}

		public Note UpdateNote(Note note)
		{
			return _noteStore.updateNote(_authenticationResult.AuthenticationToken, note);
		}

		/// <summary>
		/// Returns the text between the opening tag and &lt;/en-note&gt;, and hands the opening tag
		/// back so MakeENML can restore its attributes. For "&lt;en-note
		/// a="1"&gt;hi&lt;/en-note&gt;" it returns "hi" and sets the tag to "&lt;en-note
		/// a="1"&gt;". Null content or a missing opening tag gives null.
		/// </summary>
		public static string GetContent(Note note, out String startContentString)
		{
			Regex regStartContent = new Regex(START_CONTENT_STRING_REG_EX, RegexOptions.ECMAScript);
			startContentString = "";

			String content = note.Content;
			if (content == null)
			{
				return null;
			}
			Match matchStartContent = regStartContent.Match(content);
			if (matchStartContent.Success)
			{
				int startPos = matchStartContent.Index + matchStartContent.Length;
				startContentString = matchStartContent.Value;

				int endPos =  content.IndexOf(END_CONTENT_STRING) + END_CONTENT_STRING.Length;
				return content.Substring(startPos, endPos - startPos - END_CONTENT_STRING.Length);
			}
			else
			{
				return null;
			}
		}

		public static string MakeENML(String content, string startContentString = "")
		{
			String tmpStartContentString = startContentString;
			// An empty start tag falls back to a bare <en-note>, so bodies with no saved tag still
			// form the element.
			if(tmpStartContentString.Length == 0){
				tmpStartContentString = START_CONTENT_STRING;
			}
			return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><!DOCTYPE en-note SYSTEM \"http://xml.evernote.com/pub/enml2.dtd\">" + tmpStartContentString + content + END_CONTENT_STRING;
		}

		/// <summary>
		/// Each input line becomes one div; an empty line becomes a div holding a br so the blank
		/// line keeps its height. Line text is escaped.
		/// </summary>
		public static string ConvertENMLBody(string text)
		{
			string eveText = "";

			StringReader reader = new StringReader(text);
			// Peek ends the loop at the end of the text, so a trailing newline adds no extra div;
			// "a\n\nb" gives three divs, the middle one holding a br.
			while (reader.Peek() > -1)
			{
				string line = Utils.EscapeString(reader.ReadLine());

				if(line.Length == 0)
				{
					line = "<br />";
				}
				line = "<div>" + line + "</div>";
				eveText += line;
			}
			reader.Close();

			return eveText;
		}

	}
}
