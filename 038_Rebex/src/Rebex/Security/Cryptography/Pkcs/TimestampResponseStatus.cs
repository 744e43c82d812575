namespace Rebex.Security.Cryptography.Pkcs;

/// <summary>
/// Defines identifiers for the outcome of the timestamp operation.
/// </summary>
public enum TimestampResponseStatus
{
	/// <summary>
	/// The request for the timestamp token was successful.
	/// </summary>
	Granted = 0,

	/// <summary>
	/// The request for the timestamp token was successful, but the timestamp authority has
	/// modified the client request on its own (it has changed it in some way).
	/// </summary>
	GrantedWithModifications = 1,

	/// <summary>
	/// The request for the timestamp token has been rejected. No timestamp token has been created.
	/// </summary>
	Rejected = 2,

	/// <summary>
	/// The timestamp authority has not yet completed its job (it is still working on it, no
	/// result has been generated yet). Try again later.
	/// </summary>
	Waiting = 3,

	/// <summary>
	/// The timestamp token has been generated, but the timestamp authority has detected that one
	/// of the certificates it uses could have been revoked.
	/// </summary>
	RevocationWarning = 4,

	/// <summary>
	/// The timestamp token has been generated, but it cannot be trusted, because one of the
	/// certificates it uses has been revoked.
	/// </summary>
	Revoked = 5,
}
