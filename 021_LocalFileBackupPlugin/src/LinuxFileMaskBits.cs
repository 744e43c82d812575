/*
 * Execute-permission bits of a Linux file mode, combinable as flags.
 */
using System;

namespace LocalFileBackupPlugin;

[Flags]
internal enum LinuxFileMaskBits : short
{
    S_IXOTH = 1,
    S_IXGRP = 8,
    S_IEXEC = 64,
}
