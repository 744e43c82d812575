/*
 * Public key credential record, tagged with the PublicKey credential type.
 */
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.Core;

public record PublicKeyCredential(UserPublicKey PublicKey) : Credential(CredentialType.PublicKey);
