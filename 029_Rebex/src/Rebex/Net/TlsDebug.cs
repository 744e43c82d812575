/*
 * Declares the delegate type for handlers of TLS debug events and their arguments.
 */
namespace Rebex.Net
{
	public delegate void TlsDebugEventHandler(object sender, TlsDebugEventArgs e);
}
