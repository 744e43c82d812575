namespace Rebex.Net
{
	/// <summary>
	/// Represents the method that will handle the <see cref="FtpClient.BatchTransferProblemDetected"/> event of a <see cref="FtpClient"/>.
	/// </summary>
	public delegate void FtpBatchTransferProblemDetectedEventHandler(
		object sender, FtpBatchTransferProblemDetectedEventArgs e);
}
