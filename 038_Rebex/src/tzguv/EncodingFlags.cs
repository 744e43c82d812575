/*
 * Flag values where BasicExtended and BasicStrict each hold the Basic bit plus one more.
 */
namespace tzguv;

using System;

[Flags]
internal enum EncodingFlags
{
    None = 0,
    Basic = 1,
    BasicExtended = 3,
    BasicStrict = 5
}
