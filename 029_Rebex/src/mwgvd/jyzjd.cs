/*
 * Translates the public TLS connection-end value into the internal xsevl value, with None, Server
 * and Client each mapped to one member.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;

namespace mwgvd
{
	internal static class jyzjd
	{
		public static xsevl xejqs(this global::Rebex.Net.TlsConnectionEnd connectionEnd)
		{
			switch (connectionEnd)
			{
			case global::Rebex.Net.TlsConnectionEnd.None:
				return xsevl.aputo;
			case global::Rebex.Net.TlsConnectionEnd.Server:
				return xsevl.jzqar;
			case global::Rebex.Net.TlsConnectionEnd.Client:
				return xsevl.ddgan;
			default:
				// Any other value throws ArgumentOutOfRangeException, with the value's text as the
				// exception message.
				throw new ArgumentOutOfRangeException("tlsConnectionEnd", connectionEnd.ToString());
			}
		}
	}
}
