/*
 * Creates a key share for a group and computes shared secrets from key shares plus data.
 */
using System;

namespace Rebex.Net.Internal
{
	internal interface IKeyExchange : IDisposable
	{
		KeyShare CreateKeyShare(KeyShareGroup group, TlsRecord record, KeyShareOptions options);
		ValueList<SharedSecret> ComputeSecrets(ValueList<KeyShare> shares, BufferSpan<byte> data, SecretContext context);
	}
}
