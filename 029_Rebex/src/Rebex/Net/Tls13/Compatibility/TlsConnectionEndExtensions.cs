/*
 * Maps the three TlsConnectionEnd values one-to-one onto EndPointRole. Any other value throws
 * ArgumentOutOfRangeException with the value's text.
 */
using System;
namespace Rebex.Net.Tls13.Compatibility
{
	internal static class TlsConnectionEndExtensions
	{
		
		public static EndPointRole ToEndPointRole(this TlsConnectionEnd tlsConnectionEnd)
		{
			switch (tlsConnectionEnd)
			{
			case TlsConnectionEnd.None:
				return EndPointRole.None;
			case TlsConnectionEnd.Server:
				return EndPointRole.Server;
			case TlsConnectionEnd.Client:
				return EndPointRole.Client;
			default:
				throw new ArgumentOutOfRangeException("tlsConnectionEnd", tlsConnectionEnd.ToString());
			}
		}
	}
}
