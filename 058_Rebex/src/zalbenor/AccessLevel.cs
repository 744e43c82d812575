/*
 * Access flags where ReadAll (5) includes the Read bit 1 and WriteAll (10) includes the Write bit
 * 2.
 */
using System;

namespace zalbenor;

[Flags]
public enum AccessLevel
{
    Read = 1,
    ReadAll = 5,
    Write = 2,
    WriteAll = 10,
}
