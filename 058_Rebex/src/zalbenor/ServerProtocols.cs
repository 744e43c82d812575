/*
 * Flag set of protocols; e.g. Sftp and Shell combine to 5.
 */
using System;

namespace zalbenor;

[Flags]
public enum ServerProtocols
{
    Sftp = 1,
    Scp = 2,
    Shell = 4,
    Tunnel = 8,
}
