/*
 * Byte source indexed by long, with a long length, a whole-array accessor and output to a Stream.
 */
using System.IO;

namespace xaaom;

internal interface ggmoz
{
    byte[] czpte();

    void kvtzr(Stream stream);

    byte wqbsd(long index);

    long kzkjv { get; }
}
