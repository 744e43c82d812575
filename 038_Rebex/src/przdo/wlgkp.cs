/*
 * Stores a revocation time and an optional reason. The reason is kept both as a twimi and, when
 * present, as an okmzr code that is written under context tag [0]. On decoding, the twimi is
 * restored from that code in qqtyr.
 */
namespace przdo;
public class wlgkp : xhzls
{
private lwaal revocationTime;
public System.DateTime avsls
{
get
{
{
return revocationTime.wcfpd();
}
}}
private twimi revocationReason;
public twimi fvylx
{
get
{
{
return revocationReason;
}
}}
private okmzr reasonCode;
internal wlgkp()
{
return;
}
public wlgkp(twimi reason, System.DateTime time)
{
revocationTime = new lwaal(time, ydwri.zthhr);
revocationReason = reason;
// A reason equal to default creates no code, so nothing is written for it. It reads back as
// default anyway, since revocationReason is not set when the tagged field is absent.
if (reason != default)
{
reasonCode = new okmzr((int)reason);
}
}
void xhzls.egoam(ydwri type, bool constructed, int tag)
{
fcgca.jkthr(ydwri.ghauf, type, constructed);
return;
}
xhzls xhzls.rledk(ydwri type, bool constructed, int tag)
{
switch (tag)
{
case 0 :
revocationTime = new lwaal();
return revocationTime;
case 65536 :
reasonCode = new okmzr();
return new wvjhr(reasonCode, 0);
default :
return null;
}
}
void xhzls.qqtyr()
{
// A code whose kbhay is null becomes default(twimi).
if (reasonCode is not null)
{
revocationReason = (twimi)reasonCode.kbhay.GetValueOrDefault();
}
}
void xhzls.vszwr(byte[] buffer, int offset, int count)
{
return;
}
void xhzls.xshbp(qiytt writer)
{
if (reasonCode is null)
{
writer.upmga(revocationTime);
return;
}
writer.upmga(revocationTime, new wvjhr(reasonCode, 0));
}
}
