/*
 * Creates key exchanges for a side, either from a named group and optional keys or from an
 * existing ceaty key share, and checks group support.
 */
using System;

using Rebex.Security.Cryptography;

using xaaom;

namespace xaaom
{
	internal interface IKeyExchangeFactory : IDisposable
	{
		IKeyExchange CreateKeyExchange(ConnectionSide side, NamedGroup group, dqdmk<AsymmetricKeyAlgorithm> keys);

		IKeyExchange CreateKeyExchange(ConnectionSide side, ceaty keyShare);

		bool IsGroupSupported(NamedGroup group);
	}
}
