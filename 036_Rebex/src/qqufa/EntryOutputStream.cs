/*
 * Wraps a stream through the cqyut base and exposes cuuag as Complete.
 */
using System.Buffers.Binary;
using System.IO;

namespace qqufa;

internal sealed class EntryOutputStream : cqyut {
    public EntryOutputStream(Stream stream) : base(stream, false) { }

    public void Complete() {
        cuuag();
    }
}
