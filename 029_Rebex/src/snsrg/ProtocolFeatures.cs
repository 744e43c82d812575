/*
 * Flags that overlap: Integrity (48) contains Authentication (16), and Renegotiation contains
 * Resumption.
 */
namespace snsrg
{
using System;
[Flags]
internal enum ProtocolFeatures
{
Compression = 0x0001,

Encryption = 2,

Authentication = 16,

Integrity = 48,

Resumption = 0x0100,

Renegotiation = 0x0200 | 0x0100
}
}
