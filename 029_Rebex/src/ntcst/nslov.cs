/*
 * Public Int32 enum of five members valued 0 through 4.
 */
using System;
#nullable enable

namespace ntcst {
public enum nslov : System.Int32 
{
uultf,
dglld,
srxbo,
bxxld,
auroe,
}

}
