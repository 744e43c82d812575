/*
 * Internal enum of seven members valued 23 through 29.
 */
using System;
#nullable enable

namespace ntcst {
internal enum sbeok : System.Int32 
{
uffwn = 23,
bfbrv,
lsyre,
aozns,
jfeve,
pgyyi,
gqtmd,
}

}
