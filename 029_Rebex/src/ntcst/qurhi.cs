/*
 * Enum valued bapcc 0, zentv 2 and coiuu 4, declared without the Flags attribute.
 */
using System;
#nullable enable

namespace ntcst {
internal enum qurhi : System.Int32 
{
bapcc,
zentv = 2,
coiuu = 4,
}

}
