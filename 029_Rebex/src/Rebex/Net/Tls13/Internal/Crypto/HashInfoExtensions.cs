/*
 * Gives a HashInfo's hashed message size through its algorithm id; a null HashInfo throws
 * ArgumentNullException.
 */
using System;

namespace Rebex.Net.Tls13.Internal.Crypto
{
	internal static class HashInfoExtensions
	{
		public static HashedMessageSize HashedMessageSize(this HashInfo hashInfo)
		{
			if (hashInfo is null)
				throw new ArgumentNullException(nameof(hashInfo));

			return hashInfo.HashingAlgorithmId.HashedMessageSize();
		}
	}
}
