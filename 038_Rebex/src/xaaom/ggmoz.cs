using System.IO;

namespace xaaom;

/// <summary>
/// wqbsd takes a long and kzkjv is a long, so positions past int.MaxValue can be addressed.
/// </summary>
internal interface ggmoz
{
    byte[] czpte();

    void kvtzr(Stream p0);

    byte wqbsd(long p0);

    long kzkjv { get; }
}
