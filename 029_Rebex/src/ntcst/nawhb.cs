using System;
#nullable enable

namespace ntcst {
/// <summary>
/// Flags enum with bits 1 through 16, where xdjxk (31) sets all five.
/// </summary>
[System.Flags]
internal enum nawhb : System.Int32 
{
hvyik,
rvcer = 1,
mknps = 2,
ndhxw = 4,
utmad = 8,
btoej = 16,
xdjxk = 31,
}

}
