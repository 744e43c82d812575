/*
 * Byte enum of four members valued 20 through 23.
 */
using System;
#nullable enable

namespace ntcst {
internal enum rerjc : System.Byte 
{
yvpyn = 20,
otydr,
ytvrp,
pobue,
}

}
