/*
 * Byte enum with a single member, rrmpn, equal to 0.
 */
using System;
#nullable enable

namespace ntcst {
internal enum rmkdx : System.Byte 
{
rrmpn,
}

}
