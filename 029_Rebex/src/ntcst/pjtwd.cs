/*
 * Unsigned 16-bit enum whose values are not in order; implicit members count up, so hdzfk is 2053
 * and cuezw is 2309.
 */
using System;
#nullable enable

namespace ntcst {
internal enum pjtwd : System.UInt16 
{
sbvyv,
qyvzd = 1025,
eozhx = 1281,
auqzs = 1537,
gpjof = 1027,
qtfbe = 1283,
jhmcx = 1539,
xqtsr = 2052,
hdzfk,
bceuy,
nfzqz,
itjua,
ouabq,
nnltm,
yqbmo,
ksaqu = 2308,
cuezw,
mwonq,
fwxld = 513,
saqbw = 515,
kkriy = 2074,
mvyfp,
vuvwc,
}

}
