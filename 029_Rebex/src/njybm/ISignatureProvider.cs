/*
 * Disposable signer that signs nlphy data with a key and verifies signature bytes.
 */
using System;

namespace njybm {
    internal interface ISignatureProvider : IDisposable {
        jpqpj Sign(oqwpm key, nlphy data);
        bool Verify(oqwpm key, nlphy data, uvyyl<byte> signature);
    }
}
