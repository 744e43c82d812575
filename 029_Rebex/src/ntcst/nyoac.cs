/*
 * Byte enum valued 0, 1 and 2, plus fegds at 255, the byte maximum.
 */
using System;
#nullable enable

namespace ntcst {
internal enum nyoac : System.Byte 
{
hdkjs,
amzqb,
pfnaj,
fegds = 255,
}

}
