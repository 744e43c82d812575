/*
 * Unsigned 16-bit enum with explicit jumps; a member without a value takes the previous one plus
 * one, so ivybz is 14 after ebflr 13.
 */
using System;
#nullable enable

namespace ntcst {
internal enum jgqsg : System.UInt16 
{
eectr,
eomwq,
adntt = 5,
nenfs = 10,
ebflr = 13,
ivybz,
awoui,
htdxl,
nkvtn = 18,
qlnas,
vlann,
jgram,
spnsu = 41,
upcuu,
lnggi,
wqqfi,
wsmur,
ydlqw = 47,
obmrz,
wjvkw,
qgpnp,
grvvp,
}

}
