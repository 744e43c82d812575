namespace Rebex.Net
{
	/// <summary>
	/// Represents the method that will handle the <see cref="FtpClient.TransferProgress"/> event of a <see cref="FtpClient"/>.
	/// </summary>
	public delegate void FtpTransferProgressEventHandler(object sender, FtpTransferProgressEventArgs e);
}
