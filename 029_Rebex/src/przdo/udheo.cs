/*
 * Extends zdsvb with the fixed kind ekdns.cwfuy and a list of qpxjr entries that starts empty and
 * that callers fill through axtgt. Its mmgcp members give constant answers: itself, emyfj.ungto,
 * null, false and an empty byte view. Visitors reach it through kpslp.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
namespace przdo
{
internal class udheo : zdsvb, mmgcp, dkiib
{
private readonly List<qpxjr> entries;
public udheo(ArrayView<byte> alpnProposal, int extensionsLength, long id, CancellationTokenSource cancellationTokenSource)
: base(ekdns.cwfuy, alpnProposal, extensionsLength, id, cancellationTokenSource)
{
entries = new List<qpxjr>();
}
/// <summary>
/// Unlike the first constructor, this one passes -1 as the last base argument instead of an id.
/// </summary>
public udheo(
ArrayView<byte> alpnProposal,
afmuv<int> serverNameRecord,
int precedingExtensionsLength,
int extensionsLength,
CancellationToken abortCancellationToken,
CancellationTokenSource cancellationTokenSource)
: base(ekdns.cwfuy, alpnProposal, serverNameRecord, precedingExtensionsLength, extensionsLength, abortCancellationToken, cancellationTokenSource, -1)
{
entries = new List<qpxjr>();
}
Task dkiib.deujq(fapns visitor)
{
return visitor.kpslp(this);
}
zdsvb mmgcp.kcmvb
{
get { return this; }
}
emyfj mmgcp.pjjai
{
get { return emyfj.ungto; }
}
aplef mmgcp.ynkxc
{
get { return null; }
}
bool mmgcp.bhgfh
{
get { return false; }
}
ArrayView<byte> mmgcp.jtsnx
{
get { return ArrayView<byte>.Empty; }
}
public List<qpxjr> axtgt
{
get { return entries; }
}
}
}
