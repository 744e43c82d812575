/*
 * Disposable cipher contract; a single call takes the nonce, source, destination, tag and
 * associated data.
 */
namespace swhhl {
    using System;

    internal interface IAeadCipher : IDisposable {
        int Process(urpyx<byte> nonce, urpyx<byte> source, urpyx<byte> destination, urpyx<byte> tag, urpyx<byte> associatedData);

    }
}
