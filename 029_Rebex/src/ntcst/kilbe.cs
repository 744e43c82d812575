using System;
#nullable enable

namespace ntcst {
/// <summary>
/// Flags enum with bits 1, 2, 4 and 8, where jbnrw (15) combines all four.
/// </summary>
[System.Flags]
public enum kilbe : System.Int32 
{
jsaar,
bcufb = 1,
yargs = 2,
xcwre = 4,
zkjcy = 8,
jbnrw = 15,
}

}
