/*
 * Keeps a logon token together with the account and password it belongs to. After Dispose the
 * token is released and Token throws ObjectDisposedException.
 */
namespace iwrdf;

using Microsoft.Win32.SafeHandles;

public class WindowsUserSession : System.IDisposable
{
	private SafeAccessTokenHandle? tokenHandle;
	
	public WindowsUserSession(Microsoft.Win32.SafeHandles.SafeAccessTokenHandle token, WindowsAccount user, string password)
	{
		tokenHandle = token ?? throw new System.ArgumentNullException(global::ah.ax(811));
		userAccount = user ?? throw new System.ArgumentNullException(global::ah.ax(2196));
		userPassword = password ?? throw new System.ArgumentNullException(global::ah.ax(584));
	}

	/// <summary>
	/// CompareExchange with null for both values reads the field atomically without changing it.
	/// </summary>
	public Microsoft.Win32.SafeHandles.SafeAccessTokenHandle Token => System.Threading.Interlocked.CompareExchange(ref tokenHandle, default, default) ?? throw new System.ObjectDisposedException(global::ah.ax(801));

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private readonly WindowsAccount userAccount;

	public WindowsAccount User => userAccount;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private readonly string userPassword;

	public string Password => userPassword;

	public void Dispose()
	{
		Microsoft.Win32.SafeHandles.SafeAccessTokenHandle? sa;
		// Exchange takes the handle and leaves null in one step, so repeated or concurrent Dispose
		// calls release it only once.
		sa = System.Threading.Interlocked.Exchange(ref tokenHandle, default);
		{
			sa?.Dispose();
			return;
		}
	}
}
