/*
 * Wraps a stream through dvobu with false; Finish forwards to irmti.
 */
using System.IO;
namespace yplzm;

internal sealed class OwningStreamWrapper : dvobu
{
    public OwningStreamWrapper(Stream p0) : base(p0, false) { }

    public void Finish()
    {
        base.irmti();
    }
}
