/*
 * Disposable base AEAD operation: set or stream additional authenticated data, then transform one
 * final block from an input view into an output view.
 */
using System;
using Rebex.IO;
using Rebex.Utils;

namespace Rebex.Net.Tls13.CryptoServices
{
    internal interface IAeadTransform : IDisposable
    {
        AuthTagSizeInBytes AuthTagSize { get; }

        void SetAuthData(AeadAdditionalData additionalData);

        PacketStream GetAuthDataWriter();

        int TransformFinalBlock(ArrayView<byte> inputBuffer, ArrayView<byte> outputBuffer);
    }
}
