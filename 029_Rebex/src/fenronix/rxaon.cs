/*
 * Creates an ijizx from a zfxvu channel, an id, a log and an hhgkk handler.
 */
using Rebex.Net;

namespace fenronix
{
    internal interface rxaon : iljnr
    {
        ijizx oyvyl(zfxvu channel, int id, mmidg log, hhgkk handler);
    }
}
