namespace Rebex.Net
{
	/// <summary>
	/// Represents the method that will handle the <see cref="FtpClient.TlsDebug"/> event of a <see cref="FtpClient"/>.
	/// </summary>
	public delegate void FtpTlsDebugEventHandler(object sender, FtpTlsDebugEventArgs e);
}
