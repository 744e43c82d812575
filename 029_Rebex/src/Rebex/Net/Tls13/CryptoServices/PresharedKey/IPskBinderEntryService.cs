#if XPLAT_TLS

using System;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Utils;
using Rebex.Security.Cryptography;
using Rebex.Net.Tls13.PseudoRandomComputation;

namespace Rebex.Net.Tls13.CryptoServices.PresharedKey
{
    internal interface IPskBinderEntryService : IDisposable
    {
        PskBinderEntry CreatePskBinderEntry(Secret baseKey, ArrayView<byte> transcriptRawData, HashingAlgorithmId hashingAlgorithmId);
    }
}

#endif
