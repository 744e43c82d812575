using Rebex.SftpServer.Users;

namespace Rebex.SftpServer;

/// <summary>
/// Credential given as a password
/// </summary>
public record PasswordCredential( string Password ) : Credential( CredentialType.Password );

/// <summary>
/// Credential given as a public key
/// </summary>
public record PublicKeyCredential( ClientPublicKey PublicKey ) : Credential( CredentialType.PublicKey );
