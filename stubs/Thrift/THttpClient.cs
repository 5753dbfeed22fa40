// Stand-in for the Thrift runtime's HTTP transport (Thrift.Transport), which no registry serves
// in the form the Evernote SDK uses. It posts each request to its Uri through the given proxy and
// reads the reply. A failed connection is thrown as TTransportException from this assembly, so the
// exception's Source is "Thrift".
using System;
using System.IO;
using System.Net;

namespace Thrift.Transport
{
	public class THttpClient
	{
		private readonly Uri _uri;
		private readonly IWebProxy _proxy;

		public THttpClient(Uri uri, IWebProxy proxy)
		{
			_uri = uri;
			_proxy = proxy;
		}

		/// <summary>
		/// Posts the request and returns the reply's body.
		/// </summary>
		public byte[] Send(byte[] request)
		{
			try
			{
				var http = (HttpWebRequest)WebRequest.Create(_uri);
				http.Method = "POST";
				http.ContentType = "application/x-thrift";
				// Without a proxy the request goes straight to the service.
				http.Proxy = _proxy;
				using ( var body = http.GetRequestStream() )
				{
					body.Write(request, 0, request.Length);
				}
				using ( var response = http.GetResponse() )
				using ( var reply = new MemoryStream() )
				{
					response.GetResponseStream().CopyTo(reply);
					return reply.ToArray();
				}
			}
			catch ( WebException ex )
			{
				throw new TTransportException(ex);
			}
		}
	}

	public class TTransportException : Exception
	{
		public TTransportException(Exception inner)
			: base(inner.Message, inner)
		{
		}
	}
}
