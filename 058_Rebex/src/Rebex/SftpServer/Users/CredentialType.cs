/*
 * Flag set of credential kinds; Password and PublicKey combine to 3.
 */
using System;

namespace Rebex.SftpServer.Users;

[Flags]
public enum CredentialType
{
    None = 0,
    Password = 1,
    PublicKey = 2,
}
