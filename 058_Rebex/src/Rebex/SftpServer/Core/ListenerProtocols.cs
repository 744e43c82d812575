/*
 * Flag set of listener protocols with one bit each from 1 to 8, so Sftp | Scp is 3; no member is
 * zero.
 */
using System;

namespace Rebex.SftpServer.Core;

[Flags]
public enum ListenerProtocols
{
    Sftp = 1,
    Scp = 2,
    Ftp = 4,
    Ftps = 8,
}
