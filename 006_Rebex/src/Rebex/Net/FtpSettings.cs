// Written from its only caller, 006's FileTransferSettings (its Inner, its defaults and the options it hands on): the
// settings object of the FTP client. It stood in no file, and neither did IFtpSettings (the options both protocols
// share), TlsSymmetricCipherSuite and ICertificateRequestHandler (here the TLS engine's TlsCertificateRequestHandler,
// 035, under the name the settings use). FileTransferClient hands these on to 052's Ftp where it has a member for them.
using System.Collections.Generic;
using Rebex.IO;
using ICertificateRequestHandler = Rebex.Net.TlsCertificateRequestHandler;
using ValidationOptions = Rebex.Internal.ValidationOptions;

namespace Rebex.Net
{
	/// <summary>
	/// The options that the FTP and the SFTP settings share.
	/// </summary>
	internal interface IFtpSettings
	{
		bool DisableProgressPercentage { get; set; }

		bool EnableChecksumVerification { get; set; }

		bool GetFileOpenRemoteFirst { get; set; }

		LinkProcessingMode MultiFileLinkMode { get; set; }

		MoveMode MultiFileMoveMode { get; set; }

		ChecksumAlgorithm PreferredChecksumAlgorithm { get; set; }

		bool RaiseEventsFromCurrentThread { get; set; }

		bool RecheckItemExistence { get; set; }

		ItemDateTimes RestoreDateTime { get; set; }

		bool SkipDuplicateItems { get; set; }

		TimeComparisonGranularity TimeComparisonGranularity { get; set; }

		bool UseLargeBuffers { get; set; }
	}

	/// <summary>
	/// A symmetric cipher suite of TLS (the settings keep a prioritized list of them).
	/// </summary>
	public enum TlsSymmetricCipherSuite
	{
	}

	/// <summary>
	/// FTP client settings.
	/// </summary>
	internal class FtpSettings : IFtpSettings
	{
		private TlsSymmetricCipherSuite[] symmetricCipherSuites = new TlsSymmetricCipherSuite[0];

		public string As400ListingDateFormat { get; set; }

		public int CompressionLevel { get; set; }

		public bool ConnectPassiveLater { get; set; }

		public bool DisableImplicitAs400NameFormat { get; set; }

		public bool DisableInvalidPassiveModeAddressWorkaround { get; set; }

		public bool DisableProgressPercentage { get; set; }

		public bool DoNotDetectFeatures { get; set; }

		public bool DoNotSendAbort { get; set; }

		public bool DoNotSendSignals { get; set; }

		public bool EnableChecksumVerification { get; set; }

		public bool EnableControlConnectionFlushing { get; set; }

		public System.Nullable<bool> EnableFactsNegotiation { get; set; }

		public bool EnableMultipleBlockingCalls { get; set; }

		public bool ForceActiveCcc { get; set; }

		public bool ForceExtendedDataChannelCommand { get; set; }

		public bool ForceListHiddenFiles { get; set; }

		public bool ForceMdtmForGetFileDateTime { get; set; }

		public bool ForceSilentCcc { get; set; }

		public bool ForceSimpleDirectoryExists { get; set; }

		public bool GetFileOpenRemoteFirst { get; set; }

		public bool IgnorePassiveModeAddress { get; set; }

		public bool KeepAliveDuringTransfer { get; set; }

		public int KeepAliveDuringTransferInterval { get; set; }

		public System.Nullable<System.TimeSpan> MdtmSetTimeOffset { get; set; }

		public LinkProcessingMode MultiFileLinkMode { get; set; }

		public MoveMode MultiFileMoveMode { get; set; }

		public bool PauseBeforeUploadClose { get; set; }

		public ChecksumAlgorithm PreferredChecksumAlgorithm { get; set; } = ChecksumAlgorithm.SHA1;

		public bool RaiseEventsFromCurrentThread { get; set; }

		public bool RecheckItemExistence { get; set; }

		public ItemDateTimes RestoreDateTime { get; set; }

		public bool ReuseControlConnectionSession { get; set; }

		public bool SendDataAsynchronously { get; set; }

		public bool SkipDuplicateItems { get; set; }

		public bool SslAcceptAllCertificates { get; set; }

		public bool SslAllowVulnerableSuites { get; set; }

		public TlsEllipticCurve SslAllowedCurves { get; set; }

		public TlsCipherSuite SslAllowedSuites { get; set; }

		public TlsVersion SslAllowedVersions { get; set; } = TlsVersion.Any;

		public ICertificateRequestHandler SslClientCertificateRequestHandler { get; set; }

		public bool SslDoNotInsertEmptyFragment { get; set; }

		public int SslMinimumDiffieHellmanKeySize { get; set; }

		public bool SslReuseSessions { get; set; }

		public ValidationOptions SslServerCertificateValidationOptions { get; set; }

		public ICertificateVerifier SslServerCertificateVerifier { get; set; }

		public string SslServerName { get; set; }

		public FtpSecureUpgradeType SslUpgradeType { get; set; }

		public TimeComparisonGranularity TimeComparisonGranularity { get; set; }

		public bool TimeoutAsynchronousMethods { get; set; }

		public string UploadCommand { get; set; }

		public bool UseLargeBuffers { get; set; }

		public bool UseLegacyPaths { get; set; }

		public void SetSymmetricCipherSuites(params TlsSymmetricCipherSuite[] schemes)
		{
			symmetricCipherSuites = (TlsSymmetricCipherSuite[])schemes.Clone();
		}

		public IEnumerable<TlsSymmetricCipherSuite> GetSymmetricCipherSuites()
		{
			return symmetricCipherSuites;
		}
	}
}
