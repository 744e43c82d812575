/*
 * Byte enum of nine members valued 0 through 8.
 */
using System;
#nullable enable

namespace ntcst {
internal enum oulko : System.Byte 
{
yztfy,
ypvpq,
tnmwx,
dnjkc,
ybrwm,
yttmv,
kwknd,
klnhz,
kqwoh,
}

}
