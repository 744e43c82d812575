/*
 * A read-only view of a ulong sequence number, with no member that advances it.
 */
using Rebex.Net;

namespace ityul
{
    internal interface ISequenceNumberSource
    {
        ulong SequenceNumber { get; }
    }
}
