namespace Rebex.Net
{
	/// <summary>
	/// Represents the method that will handle the <see cref="FtpClient.ResponseRead"/> event of an <see cref="FtpClient"/>.
	/// </summary>
	public delegate void FtpResponseReadEventHandler(object sender, FtpResponseReadEventArgs e);
}
