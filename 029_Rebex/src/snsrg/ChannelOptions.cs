/*
 * Bit flags for channel options that can be combined, so KeepAlive | Compression is 5.
 */
namespace snsrg
{
using System;

[Flags]
internal enum ChannelOptions
{
None = 0,

KeepAlive = 1,

NoDelay = 2,

Compression = 4,
}
}
