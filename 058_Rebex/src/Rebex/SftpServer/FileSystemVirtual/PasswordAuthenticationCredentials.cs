using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.FileSystemVirtual;

/// <summary>
/// Represents credentials using password authentication.
/// </summary>
/// <param name="Password">The password used for authentication.</param>
public record class PasswordAuthenticationCredentials(string Password) 
	: UserAuthenticationCredentials(CredentialType.Password);
