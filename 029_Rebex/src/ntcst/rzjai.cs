/*
 * Public Int32 enum of three members valued 0 through 2.
 */
using System;
#nullable enable

namespace ntcst {
public enum rzjai : System.Int32 
{
zwxex,
tymwb,
dgfvj,
}

}
