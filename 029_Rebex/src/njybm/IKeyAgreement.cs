/*
 * Disposable key agreement deriving an nzqmz secret from a peer key; its out public key is
 * nullable.
 */
using System;

using Rebex.Security.Cryptography;

namespace njybm {
    internal interface IKeyAgreement : IDisposable {
        nzqmz DeriveSecret(uvyyl<byte> peerKey, KeyDerivationParameters parameters, out uvyyl<byte>? publicKey);
    }
}
