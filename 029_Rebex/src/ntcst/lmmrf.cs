/*
 * Byte-backed enum with two members, 0 and 1.
 */
using System;
#nullable enable

namespace ntcst {
internal enum lmmrf : System.Byte 
{
xnlhb,
fznaz,
}

}
