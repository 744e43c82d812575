/*
 * Produces voops<jmopo> from server bytes, a jxrii context, fmefa entries and an srpdi counter,
 * with an overload that also takes eviys options.
 */
using Rebex.Net;

namespace fenronix
{
    internal interface tocqj
    {
        voops<jmopo> lwmlr(xmfen<byte> serverFrom, jxrii context, pdhfa<fmefa> entries, srpdi counter);

        voops<jmopo> xnnto(xmfen<byte> serverFrom, jxrii context, eviys options, pdhfa<fmefa> entries, srpdi counter);
    }
}
