/*
 * Holds a username and an optional lockout end time, and reports whether that lockout is still in
 * force.
 */
namespace iwrdf;

#pragma warning disable SA1204

public class UserLockout
{
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private string username;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private System.Nullable<System.DateTime> lockedUntil;

	public UserLockout(string username)
	{
		this.Username = username;
	}

	public string Username { get => username; set => username = value; }
	public System.Nullable<System.DateTime> LockedUntil
	{
		get => lockedUntil;
		set => lockedUntil = value;
	}

	/// <summary>
	/// A null LockedUntil becomes DateTime.MaxValue, so an unset end time means a lockout that
	/// never expires; the comparison uses local time.
	/// </summary>
	public bool IsActive() => LockedUntil.GetValueOrDefault(System.DateTime.MaxValue) > System.DateTime.Now;
}
