/*
 * Transform core that also checks a tag given as array, offset and count.
 */
using System;

namespace gejbz
{
    internal interface ITagVerifyingCipher : ICryptoTransformCore, IDisposable
    {
        void VerifyTag(byte[] tag, int offset, int count);
    }
}
