/*
 * Bit flags that combine; for example, Read | Write is 3.
 */
namespace cybas;

using System;

[Flags]
internal enum SocketCapabilities
{
    None = 0,
    Read = 1,
    Write = 2,
    Error = 4,
}
