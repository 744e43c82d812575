/*
 * aetzk is a disposable interface whose idnnq takes five supgy<byte> buffers and returns an int.
 */
using System;

namespace idwzl {
internal interface aetzk : IDisposable
{
    int idnnq(supgy<byte> data, supgy<byte> label, supgy<byte> context, supgy<byte> okm, supgy<byte> random);
}
}
