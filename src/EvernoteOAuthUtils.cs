/*
 * Saves an OAuth result as one separator-joined string and parses it back into an
 * AuthenticationResult, storing the save time in the current-time slot.
 */
using System;

namespace FastnotePlus
{
	class EvernoteOAuthUtils
	{
		static string STRING_SEPARATOR = "<>";

		public static string EvernoteOAuthToString(EvernoteOAuthNet.EvernoteOAuth oauth)
		{
			return oauth.Token + STRING_SEPARATOR +
				Utils.GetNowTimeTotalMilliseconds() + STRING_SEPARATOR + 
				oauth.Expires + STRING_SEPARATOR + 
				oauth.NoteStoreUrl + STRING_SEPARATOR + 
				oauth.UserId + STRING_SEPARATOR + 
				oauth.WebApiUrlPrefix + STRING_SEPARATOR;
		}

		public static Evernote.EDAM.UserStore.AuthenticationResult StringToAuthenticationResult(string s)
		{
			Evernote.EDAM.UserStore.AuthenticationResult result = new Evernote.EDAM.UserStore.AuthenticationResult();
			try
			{
				// Splitting on the separator's characters cuts at each '<' and '>' separately, and
				// dropping empty entries removes the gap between them, so no field may contain
				// either character.
				string[] values = s.Split(STRING_SEPARATOR.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
				int index = 0;
				result.AuthenticationToken = values[index++];
				result.CurrentTime = long.Parse(values[index++]);
				result.Expiration = long.Parse(values[index++]);
				result.NoteStoreUrl = values[index++];

				if (result.User == null)
				{
					result.User = new Evernote.EDAM.Type.User();
				}
				result.User.Id = int.Parse(values[index++]);
				result.WebApiUrlPrefix = values[index++];
			}
			catch (Exception)
			{
				// A missing or non-numeric field returns null rather than a partly filled result.
				return null;
			}

			return result;
		}
	}
}
