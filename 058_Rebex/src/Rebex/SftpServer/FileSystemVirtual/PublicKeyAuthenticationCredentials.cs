using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.FileSystemVirtual;

/// <summary>
/// Represents credentials using public key authentication.
/// </summary>
/// <param name="Key">The public key used for authentication.</param>
public record class PublicKeyAuthenticationCredentials(PublicKey Key) 
	: UserAuthenticationCredentials(CredentialType.PublicKey);
