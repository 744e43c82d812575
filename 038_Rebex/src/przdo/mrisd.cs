/*
 * Wraps a three-way status choice in hvhvh and passes every decode and write callback straight to
 * it. Alternative 0 and alternative 2 carry an empty phgfl of type lljhf. Alternative 1 carries a
 * wlgkp revocation record of type ghauf. The static factories and phykl build the same three
 * shapes, so encoding and decoding agree.
 */
using System.Security.Cryptography;
namespace przdo;
public class mrisd : xhzls
{
private readonly hvhvh choice;
public bool suyrj
{
get
{
{
return jgknb is gxgxr.edper;
}
}}
public gxgxr jgknb
{
get
{
{
// Casts the choice's dwena to gxgxr. suyrj compares this value to gxgxr.edper.
return (gxgxr)choice.dwena;
}
}}
public wlgkp hlcnr
{
get
{
{
// Returns null for every alternative whose value is not a wlgkp, which means all but alternative
// 1.
return choice.rakms as wlgkp;
}
}}
private mrisd(xhzls value, int tag, ydwri type)
{
choice = new hvhvh(value, tag, type);
}
/// <summary>
/// Context tags 65536 to 65538 select alternatives 0 to 2. Any other tag gives null.
/// </summary>
internal static mrisd phykl(ydwri type, bool constructed, int tag)
{
switch (tag)
{
case 65536 :
return new mrisd(new phgfl(), 0, ydwri.lljhf);
case 65537 :
return new mrisd(new wlgkp(), 1, ydwri.ghauf);
case 65538 :
return new mrisd(new phgfl(), 2, ydwri.lljhf);
default :
return null;
}
}
public static mrisd ywgen()
{
return new mrisd(new phgfl(), 0, ydwri.lljhf);
}
public static mrisd nfwxy(twimi reason, System.DateTime revocationTime)
{
return new mrisd(new wlgkp(reason, revocationTime), 1, ydwri.ghauf);
}
public static mrisd jjvqd()
{
return new mrisd(new phgfl(), 2, ydwri.lljhf);
}
void xhzls.egoam(ydwri type, bool constructed, int tag)
{
choice.egoam(type, constructed, tag);
}
xhzls xhzls.rledk(ydwri type, bool constructed, int tag)
{
return choice.rledk(type, constructed, tag);
}
void xhzls.qqtyr()
{
choice.qqtyr();
}
void xhzls.vszwr(byte[] buffer, int offset, int count)
{
choice.vszwr(buffer, offset, count);
}
void xhzls.xshbp(qiytt writer)
{
writer.gwvif(choice);
}
}
