/*
 * Derives a qcpze secret from the peer's share and parameters; ownShare is nullable, so it may
 * come back empty.
 */
using System;
using Rebex.Security.Cryptography;

namespace tomjb;

internal interface IKeyShare : IDisposable
{
    qcpze DeriveSecret(ecugd<byte> peerShare, KeyDerivationParameters parameters, out ecugd<byte>? ownShare);
}
