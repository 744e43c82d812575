/*
 * Access flags where ReadAll (5) is Read plus bit 4 and WriteAll (10) is Write plus bit 8, so a
 * test for the Read bit also matches ReadAll.
 */
using System;

namespace Rebex.SftpServer.Core;

[Flags]
public enum PipeAccess
{
    Read = 1,
    ReadAll = 5,
    Write = 2,
    WriteAll = 10,
}
