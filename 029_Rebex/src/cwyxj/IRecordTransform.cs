/*
 * Disposable transform from an input byte buffer to a yixdx result; the output buffer may be null.
 */
using System;

namespace cwyxj
{
    internal interface IRecordTransform : IDisposable
  {
    yixdx Transform(hqvqx<byte> input, xmldy context, out hqvqx<byte>? output);
  }
}
