namespace Rebex.Net
{
	/// <summary>
	/// Represents the method that will handle the <see cref="FtpClient.StateChanged"/> event of an <see cref="FtpClient"/>.
	/// </summary>
	public delegate void FtpStateChangedEventHandler(object sender, FtpStateChangedEventArgs e);
}
