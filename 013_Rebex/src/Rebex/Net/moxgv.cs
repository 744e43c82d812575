// Written from its caller (Imap's SSPI login, which binds the secure channel when xzkkp() allows it): whether this
// machine's SSPI takes a TLS channel binding, and of which type (TLS server end point, as 029's other SSPI callers
// ask the TlsSocket for). No Windows SSPI here (038's SspiAuthentication refuses), so none is taken.
using Rebex.Security.Authentication;

namespace Rebex.Net
{
	internal static class moxgv
	{
		public static bool xzkkp()
		{
			return false;
		}

		internal static class hzwjd
		{
			public const ChannelBindingType qyqgl = ChannelBindingType.TlsServerEndPoint;
		}
	}
}
