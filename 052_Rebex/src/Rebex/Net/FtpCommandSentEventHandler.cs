namespace Rebex.Net
{
	/// <summary>
	/// Represents the method that will handle the <see cref="FtpClient.CommandSent"/> event of an <see cref="FtpClient"/>.
	/// </summary>
	public delegate void FtpCommandSentEventHandler(object sender, FtpCommandSentEventArgs e);
}
