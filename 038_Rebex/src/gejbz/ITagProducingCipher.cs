/*
 * Transform core that also writes a tag into an output array, returning an int.
 */
using System;

namespace gejbz
{
    internal interface ITagProducingCipher : ICryptoTransformCore, IDisposable
    {
        int WriteTag(byte[] output, int offset);
    }
}
