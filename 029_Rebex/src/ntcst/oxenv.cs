/*
 * Enum valued 0, 1 and 2, then ntvba 4 and hchkw 5, leaving 3 unnamed.
 */
using System;
#nullable enable

namespace ntcst {
public enum oxenv : System.Int32 
{
tcrjn,
pvjlv,
xfjcb,
ntvba = 4,
hchkw,
}

}
