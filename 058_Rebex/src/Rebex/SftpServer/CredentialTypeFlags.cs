/*
 * Bit flags naming credential kinds; Password | PublicKey gives 3.
 */
using System;

namespace Rebex.SftpServer;

[Flags]
public enum CredentialTypeFlags : int
{
    None = 0,
    Password = 1,
    PublicKey = 1 << 1,
    ClientCertificate = 1 << 2,
}
