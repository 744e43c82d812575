/*
 * Extends the read-only ISequenceNumberSource with NextSequenceNumber; both fqyli methods take
 * this wider type.
 */
using Rebex.Net;

namespace ityul
{
    internal interface ISequenceNumberGenerator : ISequenceNumberSource
    {
        ulong NextSequenceNumber();
    }
}
