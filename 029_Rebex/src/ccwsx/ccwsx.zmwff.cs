/*
 * Declares a disposable AEAD cipher that is set up with parameters and transforms spans for the
 * nonce, associated data, input, output and tag.
 */
using System;

namespace ccwsx
{
    internal interface IAeadCipher : uwsmu, IDisposable
    {
        void Initialize(cvwev parameters);
        int Transform(pspdw<byte> nonce, pspdw<byte> associatedData, pspdw<byte> input, pspdw<byte> output, pspdw<byte> tag);
    }
}
