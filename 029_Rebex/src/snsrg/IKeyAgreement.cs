/*
 * Derives an eiykf from the peer key and the derivation parameters, and can also hand back its own
 * key.
 */
namespace snsrg
{
using System;

using Rebex.Security.Cryptography;

internal interface IKeyAgreement : IDisposable
{
eiykf Agree(ookce<byte> peerKey, KeyDerivationParameters parameters,
out ookce<byte>? ownKey);
}
}
