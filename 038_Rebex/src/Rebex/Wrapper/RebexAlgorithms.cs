/*
 * Declares four internal enums; only TransformDirection is a bit-flag set, while the other three
 * are plain sequential int values starting at zero.
 */
using System;

namespace Rebex.Wrapper;

[Flags]
internal enum TransformDirection
{
    Encrypt = 0x01,
    Decrypt = 0x02,
    /// <summary>
    /// Both is the bitwise OR, 0x03, so a HasFlag test for either single direction succeeds on it.
    /// </summary>
    Both = Encrypt | Decrypt,
}

internal enum OperationState : int
{
    Idle = 0,
    Running = 1,
    Completed = 2,
}

internal enum KeyStrength : int
{
    Low = 0,
    Medium = 1,
    High = 2,
}

internal enum DataFormat : int
{
    Raw = 0,
    Base64 = 1,
    Hex = 2,
}
