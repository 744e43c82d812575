/*
 * Public Int32 enum of three members valued 0 through 2.
 */
using System;
#nullable enable

namespace ntcst {
public enum mtnha : System.Int32 
{
kcprf,
wzwmx,
uokyx,
}

}
