/*
 * Combines key agreement, key exchange and session caching with a dnaje map of key shares keyed by
 * Guid.
 */
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace ccwsx
{
	using System;
	using System.Collections.Concurrent;

	internal interface IKeyShareStore : IKeyAgreement, IKeyExchange, IDisposable, ISessionCache
	{
		dnaje<Guid, lguul> KeyShares { get; }
	}
}
