/*
 * Holds a single enabled flag that is fixed at construction.
 */
namespace SftpServerAdmin;

public class RtAuth {
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private readonly bool isEnabled;

	public bool IsEnabled => isEnabled;

	public RtAuth(bool enabled) => isEnabled = enabled;
}
