// Stand-in for the Thrift runtime's protocols (Thrift.Protocol): a protocol carries one encoded
// message over its transport and hands back the encoded reply.
using Thrift.Transport;

namespace Thrift.Protocol
{
	public abstract class TProtocol
	{
		protected TProtocol(THttpClient transport)
		{
			Transport = transport;
		}

		public THttpClient Transport { get; }
	}

	public class TBinaryProtocol : TProtocol
	{
		public TBinaryProtocol(THttpClient transport)
			: base(transport)
		{
		}
	}
}
