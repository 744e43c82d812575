using System;
#nullable enable

namespace ntcst {
/// <summary>
/// Public Int32 enum of three members valued 0, 1 and 2.
/// </summary>
public enum jkrvd : System.Int32 
{
cocaa,
dkrlv,
ffbks = 2,
}

}
