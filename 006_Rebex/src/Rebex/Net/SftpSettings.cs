// Written from its only caller, 006's FileTransferSettings (its Inner, its defaults and the options it hands on): the
// settings object of the SFTP client. It stood in no file.
using Rebex.IO;

namespace Rebex.Net
{
	/// <summary>
	/// SFTP client settings.
	/// </summary>
	internal class SftpSettings : IFtpSettings
	{
		public bool DisableFxpStatWorkaround { get; set; }

		public bool DisablePathNormalization { get; set; }

		public bool DisableProgressPercentage { get; set; }

		public bool DisablePutFileZeroOffsetTruncate { get; set; }

		public bool DisableSftp4 { get; set; }

		public bool DisableTransferQueue { get; set; }

		public int DownloadBufferSize { get; set; }

		public int DownloadQueueLength { get; set; }

		public bool EnableChecksumVerification { get; set; }

		public bool EnableFileSync { get; set; }

		public bool GetFileOpenRemoteFirst { get; set; }

		public LinkProcessingMode MultiFileLinkMode { get; set; }

		public MoveMode MultiFileMoveMode { get; set; }

		public ChecksumAlgorithm PreferredChecksumAlgorithm { get; set; } = ChecksumAlgorithm.SHA1;

		public bool RaiseEventsFromCurrentThread { get; set; }

		public bool RecheckItemExistence { get; set; }

		public ItemDateTimes RestoreDateTime { get; set; }

		public bool SkipDuplicateItems { get; set; }

		public SshParameters SshParameters { get; set; } = new SshParameters();

		public TimeComparisonGranularity TimeComparisonGranularity { get; set; }

		public bool TryPasswordFirst { get; set; }

		public int UploadBufferSize { get; set; }

		public int UploadQueueLength { get; set; }

		public bool UseLargeBuffers { get; set; }

		public bool UsePosixRename { get; set; }

		public bool UseReadWriteModeForDownloads { get; set; }

		public bool UseSmallPackets { get; set; }

		public bool WaitForServerWelcomeMessage { get; set; }
	}
}
