/*
 * Password credential record, tagged with the Password credential type.
 */
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.Core;

public record PasswordCredential(string Password) : Credential(CredentialType.Password);
