namespace Rebex.Net
{
	/// <summary>
	/// Represents the method that will handle the <see cref="FtpClient.ListItemReceived"/> event of a <see cref="FtpClient"/>.
	/// </summary>
	public delegate void FtpListItemReceivedEventHandler(object sender, FtpListItemReceivedEventArgs e);
}
