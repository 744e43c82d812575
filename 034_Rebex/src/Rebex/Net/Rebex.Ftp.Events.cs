using System;

namespace Rebex.Net
{
	#region FTP events

	/// <summary>
	///		Occurs when direct FTP command is sent.
	/// </summary>
	public delegate void FtpCommandSentEventHandler(Object sender, FtpCommandSentEventArgs e);

	/// <summary>
	///		Occurs when response code is read.
	/// </summary>
	public delegate void FtpResponseReadEventHandler(Object sender, FtpResponseReadEventArgs e);

	/// <summary>
	///		Occurs when state of the client or data transfer channel changes.
	/// </summary>
	public delegate void FtpStateChangedEventHandler(object sender, FtpStateChangedEventArgs e);

	/// <summary>
	///		Occurs when data is being downloaded or uploaded.
	/// </summary>
	public delegate void FtpTransferProgressEventHandler(Object sender, FtpTransferProgressEventArgs e);

	/// <summary>
	///		Occurs when batch transfer has problem with one of the files
	///		being transfered.
	/// </summary>
	/// <remarks>
	///		This event should be used to supervise batch (multiple file)
	///		transfers.
	/// </remarks>
	public delegate void FtpBatchTransferProblemDetectedEventHandler(object sender, FtpBatchTransferProblemDetectedEventArgs e);

	/// <summary>
	///		Occurs periodically when batch transfer is in progress.
	/// </summary>
	/// <remarks>
	///		This event should be used to supervise batch (multiple file)
	///		transfers.
	/// </remarks>
	public delegate void FtpBatchTransferProgressEventHandler(object sender, FtpBatchTransferProgressEventArgs e);

	/// <summary>
	///		Occurs when a listing item is received.
	/// </summary>
	public delegate void FtpListItemReceivedEventHandler(object sender, FtpListItemReceivedEventArgs e);

	/// <summary>
	///		Occurs when a listing line is parsed.
	/// </summary>
	public delegate void FtpItemParseEventHandler(object sender, FtpItemParseEventArgs e);

	/// <summary>
	///		Occurs when TLS debugging information is available.
	/// </summary>
	public delegate void FtpTlsDebugEventHandler(object sender, FtpTlsDebugEventArgs e);

	#endregion
}
