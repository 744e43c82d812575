/*
 * Holds two license flags that outside code can read but only code in this assembly can set.
 */
using System.Diagnostics;

namespace Rebex.SftpServer.Licensing;

public class LicenseStatus
{
	/// <summary>
	/// Hidden from debugger views so that only the properties show.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private bool isValid;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private bool isExpired;

	public bool IsValid
	{
		get
		{
			return isValid;
		}
		internal set
		{
			isValid = value;
		}
	}

	public bool IsExpired
	{
		get
		{
			return isExpired;
		}
		internal set
		{
			isExpired = value;
		}
	}
}
