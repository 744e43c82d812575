namespace Rebex.Net
{
	/// <summary>
	/// Represents the method that will handle the <see cref="FtpClient.BatchTransferProgress"/> event of a <see cref="FtpClient"/>.
	/// </summary>
	public delegate void FtpBatchTransferProgressEventHandler(
		object sender, FtpBatchTransferProgressEventArgs e);
}
