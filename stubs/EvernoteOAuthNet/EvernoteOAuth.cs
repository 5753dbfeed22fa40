// Stand-in for the EvernoteOAuthNet sign-in library, which no registry serves. Authorize asks the
// service stand-in (stubs/EvernoteServer) for a token; the service's address comes from the
// environment variable EVERNOTE_SERVICE_URL, by default http://127.0.0.1:8780/. A service that
// can't be reached is thrown as the WebException that reports it.
using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using Evernote.EDAM.UserStore;

namespace EvernoteOAuthNet
{
	public class EvernoteOAuth
	{
		public const string ServiceUrlVariable = "EVERNOTE_SERVICE_URL";
		public const string DefaultServiceUrl = "http://127.0.0.1:8780/";

		public string Token { get; private set; }
		public long Expires { get; private set; }
		public string NoteStoreUrl { get; private set; }
		public int UserId { get; private set; }
		public string WebApiUrlPrefix { get; private set; }

		/// <summary>
		/// Signs in and keeps the token and the account's addresses.
		/// </summary>
		public void Authorize()
		{
			var serviceUrl = Environment.GetEnvironmentVariable(ServiceUrlVariable);
			if ( string.IsNullOrEmpty(serviceUrl) )
			{
				serviceUrl = DefaultServiceUrl;
			}
			using ( var client = new WebClient() )
			{
				var reply = client.UploadString(new Uri(new Uri(serviceUrl), "oauth"), "");
				var result = (AuthenticationResult)new XmlSerializer(typeof(AuthenticationResult)).Deserialize(new StringReader(reply));
				Token = result.AuthenticationToken;
				Expires = result.Expiration;
				NoteStoreUrl = result.NoteStoreUrl;
				UserId = result.User.Id;
				WebApiUrlPrefix = result.WebApiUrlPrefix;
			}
		}
	}
}
