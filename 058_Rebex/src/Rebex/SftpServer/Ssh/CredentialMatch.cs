using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.Ssh;

/// <summary>
/// Result of matching the provided credential against a user.
/// </summary>
public class CredentialMatch
{
	/// <summary>
	/// Null means the credential did not authenticate anyone.
	/// </summary>
	private readonly User? _user;

	/// <summary>
	/// Kept with the result so a failed match can still be recorded against the looked-up user.
	/// </summary>
	private readonly UserLookup _userLookup;

	private readonly ISftpAuthenticationData _dataMatch;

	private readonly CredentialType _credentialType;

	/// <param name="user">Authenticated user or <c>null</c> when authentication failed.</param>
	/// <param name="dataMatch">Credential data to authenticate.</param>
	/// <param name="credentialType">Credential type.</param>
	/// <param name="userLookup">User lookup that serves to keep track of the login failure.</param>
	public CredentialMatch(User? user, ISftpAuthenticationData dataMatch, CredentialType credentialType, UserLookup userLookup)
	{
		_credentialType = credentialType;
		_user = user;
		_dataMatch = dataMatch;
		_userLookup = userLookup;
	}

	/// <summary>
	/// Authenticated user or <c>null</c> when authentication failed.
	/// </summary>
	public User? User => _user;

	/// <summary>
	/// User lookup that serves to keep track of the login failure.
	/// </summary>
	public UserLookup UserLookup => _userLookup;

	/// <summary>
	/// Credential data to authenticate.
	/// </summary>
	public ISftpAuthenticationData DataMatch => _dataMatch;

	/// <summary>
	/// Credential type.
	/// </summary>
	public CredentialType CredentialType => _credentialType;
}
