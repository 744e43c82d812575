using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Rebex.IO;
using Rebex.Security.Certificates;
using ICertificateRequestHandler = Rebex.Net.TlsCertificateRequestHandler;
using ValidationOptions = Rebex.Internal.ValidationOptions;

namespace Rebex.Net
{
	/// <summary>
	/// Represents FileTransferClient settings.
	/// </summary>
	public class FileTransferSettings
		: IFtpSettings, ICloneable
	{
		/// <summary>
		/// The value the caller asked for. It is kept even while SFTP is active, where the getter
		/// reports true instead.
		/// </summary>
		private bool _ftpSecureTransfers;
		/// <summary>
		/// Used only by the FTP-specific helpers, to reach the active protocol object.
		/// </summary>
		private FileTransferClient _client;
		/// <summary>
		/// This instance's own copy of the cipher suite list, kept apart from arrays supplied by
		/// callers.
		/// </summary>
		private TlsSymmetricCipherSuite[] _symmetricCipherSuites;
		/// <summary>
		/// The settings object of the active protocol; null until one is attached.
		/// </summary>
		private IFtpSettings inner;
		private bool useLargeBuffers;
		private LinkProcessingMode multiFileLinkMode;
		private MoveMode multiFileMoveMode;
		private ItemDateTimes restoreDateTime;
		private Rebex.TimeComparisonGranularity timeComparisonGranularity;
		private bool recheckItemExistence;
		private bool disableProgressPercentage;
		private bool raiseEventsFromCurrentThread;
		private bool skipDuplicateItems;
		private bool getFileOpenRemoteFirst;
		private bool enableChecksumVerification;
		private ChecksumAlgorithm preferredChecksumAlgorithm;
		private bool doNotSendSignals;
		private bool doNotSendAbort;
		private bool keepAliveDuringTransfer;
		private bool forceSilentCcc;
		private bool forceActiveCcc;
		private bool sendDataAsynchronously;
		private bool timeoutAsynchronousMethods;
		private bool doNotDetectFeatures;
		private bool ignorePassiveModeAddress;
		private bool enableMultipleBlockingCalls;
		private bool pauseBeforeUploadClose;
		private bool disableInvalidPassiveModeAddressWorkaround;
		private bool enableControlConnectionFlushing;
		private bool connectPassiveLater;
		private bool reuseControlConnectionSession;
		private bool forceListHiddenFiles;
		/// <summary>
		/// The legacy checksum type. It is written only through the checksum setters, so it stays
		/// derived from preferredChecksumAlgorithm.
		/// </summary>
		private FtpChecksumType preferredChecksumType;
		private int keepAliveDuringTransferInterval;
		private int keepAliveDuringIdleInterval;
		private bool forceMdtmForGetFileDateTime;
		private string uploadCommand;
		private bool useLegacyPaths;
		private string as400ListingDateFormat;
		private bool disableImplicitAs400NameFormat;
		private FtpSecureUpgradeType sslUpgradeType;
		private bool sslReuseSessions;
		private bool sslAcceptAllCertificates;
		private TlsVersion sslAllowedVersions;
		private string sslServerName;
		private TlsCipherSuite sslAllowedSuites;
		private TlsEllipticCurve sslAllowedCurves;
		private bool sslAllowVulnerableSuites;
		private int sslMinimumDiffieHellmanKeySize;
		private bool sslDoNotInsertEmptyFragment;
		private ICertificateVerifier sslServerCertificateVerifier;
		private ValidationOptions sslServerCertificateValidationOptions;
		private ICertificateRequestHandler sslClientCertificateRequestHandler;
		private bool forceSimpleDirectoryExists;
		private bool forceExtendedDataChannelCommand;
		private System.Nullable<bool> enableFactsNegotiation;
		private int compressionLevel;
		private System.Nullable<System.TimeSpan> mdtmSetTimeOffset;
		private SshParameters sshParameters;
		private bool disableSftp4;
		private bool disableTransferQueue;
		private bool useReadWriteModeForDownloads;
		private bool useSmallPackets;
		private int uploadBufferSize;
		private int uploadQueueLength;
		private int downloadBufferSize;
		private int downloadQueueLength;
		private bool waitForServerWelcomeMessage;
		private bool tryPasswordFirst;
		private bool usePosixRename;
		private bool disablePutFileZeroOffsetTruncate;
		private bool disableFxpStatWorkaround;
		private bool disablePathNormalization;
		private bool enableFileSync;

		/// <summary>
		/// The private fields are the source of truth for every setting. Assigning a new inner
		/// settings object copies all stored values onto it, so changes made while no inner object
		/// was attached, or while the other protocol was active, are not lost. Null simply detaches
		/// without copying.
		/// </summary>
		internal IFtpSettings Inner
		{
			get { return inner; }
			set
			{
				inner = value;
				if (inner == null)
					return;

				// These options exist on every IFtpSettings, so they are forwarded without a type
				// check.
				inner.DisableProgressPercentage = this.DisableProgressPercentage;
				inner.MultiFileLinkMode = this.MultiFileLinkMode;
				inner.MultiFileMoveMode = this.MultiFileMoveMode;
				inner.RaiseEventsFromCurrentThread = this.RaiseEventsFromCurrentThread;
				inner.RecheckItemExistence = this.RecheckItemExistence;
				inner.RestoreDateTime = this.RestoreDateTime;

				inner.TimeComparisonGranularity = this.TimeComparisonGranularity;

				inner.SkipDuplicateItems = this.SkipDuplicateItems;
				inner.UseLargeBuffers = this.UseLargeBuffers;
				inner.EnableChecksumVerification = this.EnableChecksumVerification;
				inner.PreferredChecksumAlgorithm = this.PreferredChecksumAlgorithm;
				inner.GetFileOpenRemoteFirst = this.GetFileOpenRemoteFirst;

				// FTP-only options are copied only when the inner object is FtpSettings. When the
				// inner object is SftpSettings they stay in the fields and are applied on a later
				// switch back to FTP.
				if (inner is FtpSettings)
				{
					FtpSettings ftpInner = (FtpSettings)inner;
					ftpInner.As400ListingDateFormat = this.As400ListingDateFormat;
					ftpInner.ConnectPassiveLater = this.ConnectPassiveLater;
					ftpInner.DisableImplicitAs400NameFormat = this.DisableImplicitAs400NameFormat;
					ftpInner.DisableInvalidPassiveModeAddressWorkaround = this.DisableInvalidPassiveModeAddressWorkaround;
					ftpInner.DoNotDetectFeatures = this.DoNotDetectFeatures;
					ftpInner.DoNotSendAbort = this.DoNotSendAbort;
					ftpInner.DoNotSendSignals = this.DoNotSendSignals;
					ftpInner.EnableControlConnectionFlushing = this.EnableControlConnectionFlushing;
					ftpInner.EnableMultipleBlockingCalls = this.EnableMultipleBlockingCalls;
					ftpInner.ForceActiveCcc = this.ForceActiveCcc;
					ftpInner.ForceListHiddenFiles = this.ForceListHiddenFiles;
					ftpInner.ForceMdtmForGetFileDateTime = this.ForceMdtmForGetFileDateTime;
					ftpInner.ForceSilentCcc = this.ForceSilentCcc;
					ftpInner.IgnorePassiveModeAddress = this.IgnorePassiveModeAddress;
					ftpInner.KeepAliveDuringTransfer = this.KeepAliveDuringTransfer;
					ftpInner.KeepAliveDuringTransferInterval = this.KeepAliveDuringTransferInterval;
					ftpInner.PauseBeforeUploadClose = this.PauseBeforeUploadClose;
					ftpInner.ReuseControlConnectionSession = this.ReuseControlConnectionSession;
					ftpInner.SendDataAsynchronously = this.SendDataAsynchronously;
					ftpInner.SslAcceptAllCertificates = this.SslAcceptAllCertificates;
					ftpInner.SslAllowedSuites = this.SslAllowedSuites;
					// ToArray gives the inner settings its own array, so it does not share the
					// array this object holds.
					ftpInner.SetSymmetricCipherSuites(this.GetSymmetricCipherSuites().ToArray());
					ftpInner.SslAllowedVersions = this.SslAllowedVersions;
					ftpInner.SslAllowedCurves = this.SslAllowedCurves;
					ftpInner.SslAllowVulnerableSuites = this.SslAllowVulnerableSuites;
					ftpInner.SslMinimumDiffieHellmanKeySize = this.SslMinimumDiffieHellmanKeySize;
					ftpInner.SslClientCertificateRequestHandler = this.SslClientCertificateRequestHandler;
					ftpInner.SslDoNotInsertEmptyFragment = this.SslDoNotInsertEmptyFragment;
					ftpInner.SslReuseSessions = this.SslReuseSessions;
					ftpInner.SslServerCertificateVerifier = this.SslServerCertificateVerifier;
					ftpInner.SslServerCertificateValidationOptions = this.SslServerCertificateValidationOptions;
					ftpInner.SslServerName = this.SslServerName;
					ftpInner.SslUpgradeType = this.SslUpgradeType;
					ftpInner.TimeoutAsynchronousMethods = this.TimeoutAsynchronousMethods;
					ftpInner.UploadCommand = this.UploadCommand;
					ftpInner.UseLegacyPaths = this.UseLegacyPaths;

					ftpInner.ForceSimpleDirectoryExists = this.ForceSimpleDirectoryExists;
					ftpInner.ForceExtendedDataChannelCommand = this.ForceExtendedDataChannelCommand;
					ftpInner.EnableFactsNegotiation = this.EnableFactsNegotiation;
					ftpInner.CompressionLevel = this.CompressionLevel;
					ftpInner.MdtmSetTimeOffset = this.MdtmSetTimeOffset;
				}

				// This check is separate from the FTP branch, not an else. Each branch applies
				// only to the matching settings type; any other IFtpSettings gets only the shared
				// options above.
				if (inner is SftpSettings)
				{
					SftpSettings sftpInner = (SftpSettings)inner;
					sftpInner.DisableFxpStatWorkaround = this.DisableFxpStatWorkaround;
					sftpInner.DisablePathNormalization = this.DisablePathNormalization;
					sftpInner.DisablePutFileZeroOffsetTruncate = this.DisablePutFileZeroOffsetTruncate;
					sftpInner.DisableSftp4 = this.DisableSftp4;
					sftpInner.DisableTransferQueue = this.DisableTransferQueue;
					sftpInner.SshParameters = this.SshParameters;
					sftpInner.TryPasswordFirst = this.TryPasswordFirst;
					sftpInner.UsePosixRename = this.UsePosixRename;
					sftpInner.UseReadWriteModeForDownloads = this.UseReadWriteModeForDownloads;
					sftpInner.UseSmallPackets = this.UseSmallPackets;
					sftpInner.UploadBufferSize = this.UploadBufferSize;
					sftpInner.UploadQueueLength = this.UploadQueueLength;
					sftpInner.DownloadBufferSize = this.DownloadBufferSize;
					sftpInner.DownloadQueueLength = this.DownloadQueueLength;
					sftpInner.WaitForServerWelcomeMessage = this.WaitForServerWelcomeMessage;

					sftpInner.EnableFileSync = this.EnableFileSync;
				}
			}
		}

		/// <summary>
		/// Creates a shallow copy of this instance.
		/// </summary>
		public object Clone()
		{
			// MemberwiseClone copies field values only. Reference-type values such as the cipher
			// suite array, SshParameters, the verifier and the handlers are shared with the copy,
			// and the copy points to the same client and inner settings.
			return MemberwiseClone();
		}

		/// <summary>
		/// The client is kept so the FTP-specific helpers can reach its active protocol object.
		/// Defaults are loaded right away, so every property has a value before any inner settings
		/// are attached.
		/// </summary>
		internal FileTransferSettings(FileTransferClient client)
		{
			_client = client;
			InitializeDefaultSettings();
		}

		/// <summary>
		/// Runs from the constructor while inner is still null, so each setter here only stores the
		/// value and forwards nothing. Calling it later with an inner object attached also pushes
		/// every default onto that object.
		/// </summary>
		internal void InitializeDefaultSettings()
		{
			// FTP and TLS options take their defaults from a fresh FtpSettings instance.
			FtpSettings ftpDefaults = new FtpSettings();

			this.As400ListingDateFormat = ftpDefaults.As400ListingDateFormat;
			this.ConnectPassiveLater = ftpDefaults.ConnectPassiveLater;
			this.DisableImplicitAs400NameFormat = ftpDefaults.DisableImplicitAs400NameFormat;
			this.DisableInvalidPassiveModeAddressWorkaround = ftpDefaults.DisableInvalidPassiveModeAddressWorkaround;
			this.DoNotDetectFeatures = ftpDefaults.DoNotDetectFeatures;
			this.DoNotSendAbort = ftpDefaults.DoNotSendAbort;
			this.DoNotSendSignals = ftpDefaults.DoNotSendSignals;
			this.EnableControlConnectionFlushing = ftpDefaults.EnableControlConnectionFlushing;
			this.EnableMultipleBlockingCalls = ftpDefaults.EnableMultipleBlockingCalls;
			this.ForceActiveCcc = ftpDefaults.ForceActiveCcc;
			this.ForceListHiddenFiles = ftpDefaults.ForceListHiddenFiles;
			this.ForceMdtmForGetFileDateTime = ftpDefaults.ForceMdtmForGetFileDateTime;
			this.ForceSilentCcc = ftpDefaults.ForceSilentCcc;
			this.IgnorePassiveModeAddress = ftpDefaults.IgnorePassiveModeAddress;
			this.KeepAliveDuringTransfer = ftpDefaults.KeepAliveDuringTransfer;
			this.KeepAliveDuringTransferInterval = ftpDefaults.KeepAliveDuringTransferInterval;
			this.PauseBeforeUploadClose = ftpDefaults.PauseBeforeUploadClose;
			this.ReuseControlConnectionSession = ftpDefaults.ReuseControlConnectionSession;
			this.SendDataAsynchronously = ftpDefaults.SendDataAsynchronously;
			this.SslAcceptAllCertificates = ftpDefaults.SslAcceptAllCertificates;
			// The defaults are copied into a new array, and SetSymmetricCipherSuites clones it
			// again, so the defaults object and this instance never share storage.
			this.SetSymmetricCipherSuites(ftpDefaults.GetSymmetricCipherSuites().ToArray());
			this.SslAllowedSuites = ftpDefaults.SslAllowedSuites;
			this.SslAllowedVersions = ftpDefaults.SslAllowedVersions;
			this.SslAllowedCurves = ftpDefaults.SslAllowedCurves;
			this.SslAllowVulnerableSuites = ftpDefaults.SslAllowVulnerableSuites;
			this.SslMinimumDiffieHellmanKeySize = ftpDefaults.SslMinimumDiffieHellmanKeySize;
			this.SslClientCertificateRequestHandler = ftpDefaults.SslClientCertificateRequestHandler;
			this.SslDoNotInsertEmptyFragment = ftpDefaults.SslDoNotInsertEmptyFragment;
			this.SslReuseSessions = ftpDefaults.SslReuseSessions;
			this.SslServerCertificateVerifier = ftpDefaults.SslServerCertificateVerifier;
			this.SslServerCertificateValidationOptions = ftpDefaults.SslServerCertificateValidationOptions;
			this.SslServerName = ftpDefaults.SslServerName;
			this.SslUpgradeType = ftpDefaults.SslUpgradeType;
			this.TimeoutAsynchronousMethods = ftpDefaults.TimeoutAsynchronousMethods;
			this.UploadCommand = ftpDefaults.UploadCommand;
			this.UseLegacyPaths = ftpDefaults.UseLegacyPaths;
			this.ForceSimpleDirectoryExists = ftpDefaults.ForceSimpleDirectoryExists;
			this.ForceExtendedDataChannelCommand = ftpDefaults.ForceExtendedDataChannelCommand;
			this.EnableFactsNegotiation = ftpDefaults.EnableFactsNegotiation;
			this.CompressionLevel = ftpDefaults.CompressionLevel;
			this.MdtmSetTimeOffset = ftpDefaults.MdtmSetTimeOffset;

			// Options shared by both protocols, and the SFTP-only ones, take their defaults from a
			// fresh SftpSettings instance. The shared options therefore start with the SFTP
			// values, not the FTP ones.
			SftpSettings sftpDefaults = new SftpSettings();
			this.DisableProgressPercentage = sftpDefaults.DisableProgressPercentage;
			this.MultiFileLinkMode = sftpDefaults.MultiFileLinkMode;
			this.MultiFileMoveMode = sftpDefaults.MultiFileMoveMode;
			this.RaiseEventsFromCurrentThread = sftpDefaults.RaiseEventsFromCurrentThread;
			this.RecheckItemExistence = sftpDefaults.RecheckItemExistence;
			this.RestoreDateTime = sftpDefaults.RestoreDateTime;
			this.TimeComparisonGranularity = sftpDefaults.TimeComparisonGranularity;
			this.SkipDuplicateItems = sftpDefaults.SkipDuplicateItems;
			this.GetFileOpenRemoteFirst = sftpDefaults.GetFileOpenRemoteFirst;
			this.UseLargeBuffers = sftpDefaults.UseLargeBuffers;
			this.EnableChecksumVerification = sftpDefaults.EnableChecksumVerification;
			// Going through the property setter also fills the obsolete PreferredChecksumType
			// field, so both checksum views start out consistent.
			this.PreferredChecksumAlgorithm = sftpDefaults.PreferredChecksumAlgorithm;
			this.DisableFxpStatWorkaround = sftpDefaults.DisableFxpStatWorkaround;
			this.DisablePathNormalization = sftpDefaults.DisablePathNormalization;
			this.DisablePutFileZeroOffsetTruncate = sftpDefaults.DisablePutFileZeroOffsetTruncate;
			this.DisableSftp4 = sftpDefaults.DisableSftp4;
			this.DisableTransferQueue = sftpDefaults.DisableTransferQueue;
			this.SshParameters = sftpDefaults.SshParameters;
			this.TryPasswordFirst = sftpDefaults.TryPasswordFirst;
			this.UsePosixRename = sftpDefaults.UsePosixRename;
			this.UseReadWriteModeForDownloads = sftpDefaults.UseReadWriteModeForDownloads;
			this.UseSmallPackets = sftpDefaults.UseSmallPackets;
			this.UploadBufferSize = sftpDefaults.UploadBufferSize;
			this.UploadQueueLength = sftpDefaults.UploadQueueLength;
			this.DownloadBufferSize = sftpDefaults.DownloadBufferSize;
			this.DownloadQueueLength = sftpDefaults.DownloadQueueLength;
			this.WaitForServerWelcomeMessage = sftpDefaults.WaitForServerWelcomeMessage;
			this.EnableFileSync = sftpDefaults.EnableFileSync;
		}

		/// <summary>
		/// Clears the FTP command channel. Does nothing for SFTP.
		/// </summary>
		public void ClearCommandChannel()
		{
			// With SFTP the command channel does not apply, so the call returns without doing
			// anything.
			if (_client.Inner is Sftp) return;

			((Ftp)_client.Inner).ClearCommandChannel();
		}

		/// <summary>
		/// Clears the FTP command channel asynchronously. Does nothing for SFTP.
		/// </summary>
		/// <param name="state">A user-defined object that qualifies or contains information about an asynchronous operation.</param>
		/// <returns>Task object representing the asynchronous operation.</returns>
		public Task ClearCommandChannelAsync(object state = null)
		{
			if (_client.Inner is Sftp)
			{
				// For SFTP an already completed task is returned, so callers can await this method
				// the same way for both protocols.
				var emptyTask = new System.Threading.Tasks.TaskCompletionSource<object>();
				emptyTask.SetResult(new object());
				return emptyTask.Task;
			}

			// The state argument is not passed on; null is given to the FTP call.
			return ((Ftp)_client.Inner).ClearCommandChannelAsync(null);
		}

		/// <summary>
		/// Gets or sets a value indicating whether FTP transfers are secured. Always <c>true</c> for SFTP.
		/// </summary>
		public bool FtpSecureTransfers
		{
			get 
			{
				// Under SFTP transfers are always reported as secured, whatever value was stored.
				if (_client.Inner != null && _client.Inner is Sftp)
					return true;

				// When no protocol object exists yet, or FTP is active, the stored value is
				// returned.
				return _ftpSecureTransfers;
			}
			set
			{
				// The value is always stored, even under SFTP, and it is forwarded to the FTP
				// object only when FTP is active.
				_ftpSecureTransfers = value;
				if (_client.Inner != null && _client.Inner is Ftp)
					((Ftp)_client.Inner).SecureTransfers = value;
			}
		}
	
		/// <summary>
		/// Specifies a prioritized list of symmetric cipher suites supported by the client.
		/// </summary>
		/// <param name="schemes">A collection of supported symmetric cipher suites.</param>
		public void SetSymmetricCipherSuites(params TlsSymmetricCipherSuite[] schemes)
		{
            // The argument is cloned, so later changes the caller makes to its own array do not
            // alter the stored list. Passing null fails here, before anything is stored or
            // forwarded.
            _symmetricCipherSuites = (TlsSymmetricCipherSuite[])schemes.Clone();

			// The inner settings are updated only when they are FTP settings; under SFTP the list
			// is just kept for a later switch.
			if (inner != null && inner is FtpSettings)
				((FtpSettings)inner).SetSymmetricCipherSuites(schemes);
		}

		/// <summary>
		/// Returns the symmetric cipher suites supported by the client.
		/// </summary>
		/// <returns>An <see cref="IEnumerable{T}"/> collection of <see cref="TlsSymmetricCipherSuite"/>.</returns>
		public IEnumerable<TlsSymmetricCipherSuite> GetSymmetricCipherSuites()
		{
			// This returns the stored array, typed as IEnumerable. It is null only if no list has
			// ever been set, and the constructor always sets one.
			return _symmetricCipherSuites;
		}

		/// <summary>
		/// Throws InvalidOperationException when no inner settings object is attached.
		/// </summary>
		private void CheckInner()
		{
			if(inner == null)
				throw new InvalidOperationException("Inner instance is not set.");
		}

		/// <summary>
		/// Gets or sets a value indicating whether to use larger data transfer buffers.
		/// </summary>
		public bool UseLargeBuffers
		{
			get { return useLargeBuffers; }
			set
			{
				// This is the pattern every forwarding setter here follows: store first, then
				// forward if an inner object exists. With no inner object the value waits in the
				// field until the Inner setter copies it.
				useLargeBuffers = value;
				if (inner != null)
					inner.UseLargeBuffers = value;
			}
		}

		/// <summary>
		/// Gets or sets the symbolic link processing mode used by multi-file operations.
		/// </summary>
		public LinkProcessingMode MultiFileLinkMode
		{
			get { return multiFileLinkMode; }
			set
			{
				multiFileLinkMode = value;
				if (inner != null)
					inner.MultiFileLinkMode = value;
			}
		}

		/// <summary>
		/// Gets or sets the move mode used by multi-file operations.
		/// </summary>
		public MoveMode MultiFileMoveMode
		{
			get { return multiFileMoveMode; }
			set
			{
				multiFileMoveMode = value;
				if (inner != null)
					inner.MultiFileMoveMode = value;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="ItemDateTimes" /> flags indicating which of the file time stamps should be restored
		/// after a transfer.
		/// </summary>
		public ItemDateTimes RestoreDateTime
		{
			get { return restoreDateTime; }
			set
			{
				restoreDateTime = value;
				if (inner != null)
					inner.RestoreDateTime = value;
			}
		}

		/// <summary>
		/// Gets or sets a value that specifies the resolution of time stamp comparison.
		/// </summary>
		public TimeComparisonGranularity TimeComparisonGranularity
		{
			get { return timeComparisonGranularity; }
			set
			{
				timeComparisonGranularity = value;
				if (inner != null)
					inner.TimeComparisonGranularity = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to check the item existence 
		/// when performing batch operations.
		/// </summary>
		public bool RecheckItemExistence
		{
			get { return recheckItemExistence; }
			set
			{
				recheckItemExistence = value;
				if (inner != null)
					inner.RecheckItemExistence = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the progress percentage calculation
		/// is disabled.
		/// </summary>
		public bool DisableProgressPercentage
		{
			get { return disableProgressPercentage; }
			set
			{
				disableProgressPercentage = value;
				if (inner != null)
					inner.DisableProgressPercentage = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the event handler should be called 
		/// from the same thread that caused the event, or from the working thread of the component.
		/// </summary>
		public bool RaiseEventsFromCurrentThread
		{
			get { return raiseEventsFromCurrentThread; }
			set
			{
				raiseEventsFromCurrentThread = value;
				if (inner != null)
					inner.RaiseEventsFromCurrentThread = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the duplicate items should be skipped
		/// when transferring multiple items or getting directory listings.
		/// </summary>
		public bool SkipDuplicateItems
		{
			get { return skipDuplicateItems; }
			set
			{
				skipDuplicateItems = value;
				if (inner != null)
					inner.SkipDuplicateItems = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the remote file stream should be opened first, when downloading.
		/// </summary>
		public bool GetFileOpenRemoteFirst
		{
			// This value is stored, forwarded while an inner object exists, and copied by the
			// Inner setter; the defaults routine sets it like the other shared options.
			get { return getFileOpenRemoteFirst; }
			set
			{
				getFileOpenRemoteFirst = value;
				if (inner != null)
					inner.GetFileOpenRemoteFirst = value;
			}
		}

		/// <summary>
		/// Enables or disables the verification of transferred data integrity using checksums.
		/// </summary>
		public bool EnableChecksumVerification
		{
			get { return enableChecksumVerification; }
			set
			{
				enableChecksumVerification = value;
				if (inner != null)
					inner.EnableChecksumVerification = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating which checksum algorithm should be preferred when
		/// checksum verification is enabled.
		/// </summary>
		/// <exception cref="ArgumentException">The value is not a valid <see cref="Rebex.IO.ChecksumAlgorithm"/> value.</exception>
		public ChecksumAlgorithm PreferredChecksumAlgorithm
		{
			get { return preferredChecksumAlgorithm; }
			set
			{
				// Validation happens before any field is written, so a rejected value leaves both
				// checksum fields and the inner settings unchanged.
				ChecksumTypeHelper.Check(value, "value");
				
#pragma warning disable 618
				// The legacy checksum type is derived from the algorithm, so reading
				// PreferredChecksumType always matches the current algorithm.
				preferredChecksumType = ChecksumTypeHelper.ToChecksumType(value);
#pragma warning restore 618

				preferredChecksumAlgorithm = value;

				// The algorithm is forwarded to any inner settings type, because it is part of
				// IFtpSettings.
				if (inner != null)
					inner.PreferredChecksumAlgorithm = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the unnecessary signal commands
		/// should be avoided when transferring a file over FTP.
		/// </summary>
		public bool DoNotSendSignals
		{
			get { return doNotSendSignals; }
			set
			{
				// This is the pattern for FTP-only options: the field is always updated, but the
				// value reaches the inner settings only when they are FtpSettings. Under SFTP
				// nothing is forwarded, and the value is applied by the Inner setter after a
				// switch to FTP.
				doNotSendSignals = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).DoNotSendSignals = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the FTP abort command should not be sent.
		/// </summary>
		public bool DoNotSendAbort
		{
			get { return doNotSendAbort; }
			set
			{
				doNotSendAbort = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).DoNotSendAbort = value;
			}
		}

		/// <summary>
		/// Enables or disables the sending of keep-alive commands on the FTP control channel during transfers.
		/// </summary>
		public bool KeepAliveDuringTransfer
		{
			get { return keepAliveDuringTransfer; }
			set
			{
				keepAliveDuringTransfer = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).KeepAliveDuringTransfer = value;
			}
		}

		/// <summary>
		/// This option has been deprecated and should no longer be used.
		/// </summary>
		[Obsolete("This option has been deprecated and should no longer be used.", false)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ForceSilentCcc
		{
			// Deprecated, but it is still stored, forwarded, and copied with the other FTP options
			// so existing callers keep their behavior.
			get { return forceSilentCcc; }
			set
			{
				forceSilentCcc = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).ForceSilentCcc = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the "active" TLS shutdown (CCC)
		/// should be performed.
		/// </summary>
		public bool ForceActiveCcc
		{
			get { return forceActiveCcc; }
			set
			{
				forceActiveCcc = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).ForceActiveCcc = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the component should send the data asynchronously.
		/// </summary>
		public bool SendDataAsynchronously
		{
			get { return sendDataAsynchronously; }
			set
			{
				sendDataAsynchronously = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings) inner).SendDataAsynchronously = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the component should time out
		/// asynchronous methods.
		/// </summary>
		public bool TimeoutAsynchronousMethods
		{
			get { return timeoutAsynchronousMethods; }
			set
			{
				timeoutAsynchronousMethods = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).TimeoutAsynchronousMethods = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether FTP features detection should be disabled.
		/// </summary>
		public bool DoNotDetectFeatures
		{
			get { return doNotDetectFeatures; }
			set
			{
				doNotDetectFeatures = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).DoNotDetectFeatures = value;
			}
		}

		/// <summary>
		/// Forces the component to ignore the address returned by the server in response to the PASV command.
		/// </summary>
		public bool IgnorePassiveModeAddress
		{
			get { return ignorePassiveModeAddress; }
			set
			{
				ignorePassiveModeAddress = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).IgnorePassiveModeAddress = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether multiple blocking calls are enabled.
		/// </summary>
		public bool EnableMultipleBlockingCalls
		{
			get { return enableMultipleBlockingCalls; }
			set
			{
				enableMultipleBlockingCalls = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).EnableMultipleBlockingCalls = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the component should pause before closing an upload channel.
		/// </summary>
		public bool PauseBeforeUploadClose
		{
			get { return pauseBeforeUploadClose; }
			set
			{
				pauseBeforeUploadClose = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).PauseBeforeUploadClose = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the workaround for invalid
		/// passive mode addresses returned by some FTP servers is disabled.
		/// </summary>
		public bool DisableInvalidPassiveModeAddressWorkaround
		{
			get { return disableInvalidPassiveModeAddressWorkaround; }
			set
			{
				disableInvalidPassiveModeAddressWorkaround = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).DisableInvalidPassiveModeAddressWorkaround = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the component should flush the control connection.
		/// </summary>
		public bool EnableControlConnectionFlushing
		{
			get { return enableControlConnectionFlushing; }
			set
			{
				enableControlConnectionFlushing = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).EnableControlConnectionFlushing = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the passive data connection should be established later.
		/// </summary>
		public bool ConnectPassiveLater
		{
			get { return connectPassiveLater; }
			set
			{
				connectPassiveLater = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).ConnectPassiveLater = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the component tries to reuse the TLS/SSL
		/// session of the control connection for data connections.
		/// </summary>
		public bool ReuseControlConnectionSession
		{
			get { return reuseControlConnectionSession; }
			set
			{
				reuseControlConnectionSession = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).ReuseControlConnectionSession = value;
			}
		}

		/// <summary>
		/// Forces the component to list hidden files when getting
		/// the directory listing.
		/// </summary>
		public bool ForceListHiddenFiles
		{
			get { return forceListHiddenFiles; }
			set
			{
				forceListHiddenFiles = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).ForceListHiddenFiles = value;
			}
		}

		/// <summary>
		/// Gets or sets the preferred checksum type to be used when transferring a file.
		/// </summary>
		/// <exception cref="ArgumentException">The value is not a valid <see cref="FtpChecksumType"/> value.</exception>
		[Obsolete("This property is deprecated. Use PreferredChecksumAlgorithm instead.", false)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public FtpChecksumType PreferredChecksumType
		{
			get { return preferredChecksumType; }
			set
			{
				// The value is checked first; an invalid one throws before any state changes.
				ChecksumTypeHelper.Check(value, "value");
				
				// This assignment is overwritten right away: the algorithm setter below serializes
				// the deserialized algorithm back into the same field. The value stored in the end
				// is therefore the round-tripped type, and it is also forwarded to the inner
				// settings through that setter.
				preferredChecksumType = value;
				PreferredChecksumAlgorithm = ChecksumTypeHelper.ToChecksumAlgorithm(value);
			}
		}

		/// <summary>
		/// Gets or sets the interval for sending keep-alive commands during transfer.
		/// </summary>
		public int KeepAliveDuringTransferInterval
		{
			get { return keepAliveDuringTransferInterval; }
			set
			{
				keepAliveDuringTransferInterval = value;
				// The stored number is forwarded unchanged; no range check is made here.
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).KeepAliveDuringTransferInterval = value;
			}
		}

		/// <summary>
		/// Gets or sets the interval for sending keep-alive commands while being idle.
		/// </summary>
		/// <remarks>
		/// This property is ignored and should not be used.
		/// </remarks>
		[Obsolete("This property is ignored and should not be used. Please call FileTransferClient.KeepAlive() from your code instead to keep the connection alive when idle.", false)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public int KeepAliveDuringIdleInterval
		{
			// This value is only stored. It is never forwarded to the inner settings and is not
			// copied when the inner object changes.
			get { return keepAliveDuringIdleInterval; }
			set { keepAliveDuringIdleInterval = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether to force the component to get the modification time of a file using the MDTM command.
		/// </summary>
		public bool ForceMdtmForGetFileDateTime
		{
			get { return forceMdtmForGetFileDateTime; }
			set
			{
				forceMdtmForGetFileDateTime = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).ForceMdtmForGetFileDateTime = value;
			}
		}

		/// <summary>
		/// Specifies a custom FTP upload command to use when uploading a file.
		/// </summary>
		public string UploadCommand
		{
			get { return uploadCommand; }
			set
			{
				// Null and empty strings are stored and forwarded as given, with no check here.
				uploadCommand = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).UploadCommand = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to use legacy paths.
		/// </summary>
		public bool UseLegacyPaths
		{
			get { return useLegacyPaths; }
			set
			{
				useLegacyPaths = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).UseLegacyPaths = value;
			}
		}

		/// <summary>
		/// Gets or sets a custom date format when parsing AS400 directory listings.
		/// </summary>
		public string As400ListingDateFormat
		{
			get { return as400ListingDateFormat; }
			set
			{
				// The format string is passed through unchecked; parsing with it happens in the
				// FTP settings.
				as400ListingDateFormat = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).As400ListingDateFormat = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the implicit AS400 name format is disabled.
		/// </summary>
		public bool DisableImplicitAs400NameFormat
		{
			get { return disableImplicitAs400NameFormat; }
			set
			{
				disableImplicitAs400NameFormat = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).DisableImplicitAs400NameFormat = value;
			}
		}

		/// <summary>
		/// Specifies how the secure (TLS/SSL) connection should be established.
		/// </summary>
		public FtpSecureUpgradeType SslUpgradeType
		{
			get { return sslUpgradeType; }
			set
			{
				sslUpgradeType = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).SslUpgradeType = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to reuse TLS/SSL sessions.
		/// </summary>
		public bool SslReuseSessions
		{
			get { return sslReuseSessions; }
			set
			{
				sslReuseSessions = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).SslReuseSessions = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to accept all SSL certificates.
		/// </summary>
		public bool SslAcceptAllCertificates
		{
			get { return sslAcceptAllCertificates; }
			set
			{
				sslAcceptAllCertificates = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).SslAcceptAllCertificates = value;
			}
		}

		/// <summary>
		/// Gets or sets the allowed SSL version(s).
		/// </summary>
		public TlsVersion SslAllowedVersions
		{
			get { return sslAllowedVersions; }
			set
			{
				sslAllowedVersions = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings) inner).SslAllowedVersions = value;
			}
		}

		/// <summary>
		/// Gets or sets the expected SSL server name.
		/// </summary>
		public string SslServerName
		{
			get { return sslServerName; }
			set
			{
				sslServerName = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings) inner).SslServerName = value;
			}
		}

		/// <summary>
		/// Gets or sets the cipher suites allowed during TLS/SSL negotiation.
		/// </summary>
		public TlsCipherSuite SslAllowedSuites
		{
			get { return sslAllowedSuites; }
			set
			{
				sslAllowedSuites = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).SslAllowedSuites = value;
			}
		}

		/// <summary>
		/// Gets or sets the elliptic curves allowed by the client.
		/// </summary>
		public TlsEllipticCurve SslAllowedCurves
		{
			get { return sslAllowedCurves; }
			set
			{
				sslAllowedCurves = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings) inner).SslAllowedCurves = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to allow SSL cipher suites with known vulnerabilities.
		/// </summary>
		public bool SslAllowVulnerableSuites
		{
			get { return sslAllowVulnerableSuites; }
			set
			{
				sslAllowVulnerableSuites = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).SslAllowVulnerableSuites = value;
			}
		}

		/// <summary>
		/// Gets or sets the minimum size, in bits, of the Diffie-Hellman key used for key exchange.
		/// </summary>
		public int SslMinimumDiffieHellmanKeySize
		{
			get { return sslMinimumDiffieHellmanKeySize; }
			set
			{
				// The size is forwarded unchanged; any limit is up to the FTP settings.
				sslMinimumDiffieHellmanKeySize = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).SslMinimumDiffieHellmanKeySize = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether not to insert empty fragments into the TLS/SSL session.
		/// </summary>
		public bool SslDoNotInsertEmptyFragment
		{
			get { return sslDoNotInsertEmptyFragment; }
			set
			{
				sslDoNotInsertEmptyFragment = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).SslDoNotInsertEmptyFragment = value;
			}
		}

		/// <summary>
		/// Gets or sets the object that validates the certificate supplied by the server.
		/// </summary>
		public ICertificateVerifier SslServerCertificateVerifier
		{
			get { return sslServerCertificateVerifier; }
			set
			{
				// A null verifier is stored and forwarded as is.
				sslServerCertificateVerifier = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).SslServerCertificateVerifier = value;
			}
		}

		/// <summary>
		/// Gets or sets a Rebex.Security.Certificates.ValidationOptions value specifying
		/// additional options for server certificate validation.
		/// </summary>
		public ValidationOptions SslServerCertificateValidationOptions
		{
			get { return sslServerCertificateValidationOptions; }
			set
			{
				sslServerCertificateValidationOptions = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).SslServerCertificateValidationOptions = value;
			}
		}

		/// <summary> 
		/// Gets or sets the handler for client certificate requests.
		/// </summary>
		public ICertificateRequestHandler SslClientCertificateRequestHandler
		{
			get { return sslClientCertificateRequestHandler; }
			set
			{
				sslClientCertificateRequestHandler = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).SslClientCertificateRequestHandler = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to force a simple directory existence check.
		/// </summary>
		public bool ForceSimpleDirectoryExists
		{
			get { return forceSimpleDirectoryExists; }
			set
			{
				forceSimpleDirectoryExists = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).ForceSimpleDirectoryExists = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to force the use of extended data channel commands.
		/// </summary>
		public bool ForceExtendedDataChannelCommand
		{
			get { return forceExtendedDataChannelCommand; }
			set
			{
				forceExtendedDataChannelCommand = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).ForceExtendedDataChannelCommand = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether facts negotiation is enabled.
		/// </summary>
		public System.Nullable<bool> EnableFactsNegotiation
		{
			get { return enableFactsNegotiation; }
			set
			{
				// Null is a meaningful third state here and is forwarded unchanged, not treated as
				// false.
				enableFactsNegotiation = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).EnableFactsNegotiation = value;
			}
		}

		/// <summary>
		/// Gets or sets the compression level.
		/// </summary>
		public int CompressionLevel
		{
			get { return compressionLevel; }
			set
			{
				// The level is forwarded without a range check here.
				compressionLevel = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).CompressionLevel = value;
			}
		}

		/// <summary>
		/// Gets or sets the time offset used when setting file times using the MDTM command.
		/// </summary>
		public System.Nullable<System.TimeSpan> MdtmSetTimeOffset
		{
			get { return mdtmSetTimeOffset; }
			set
			{
				// Null is stored and forwarded as is.
				mdtmSetTimeOffset = value;
				if (inner != null && inner is FtpSettings)
					((FtpSettings)inner).MdtmSetTimeOffset = value;
			}
		}

		/// <summary>
		/// Gets or sets SSH parameters object used to configure SSH parameters.
		/// </summary>
		public SshParameters SshParameters
		{
			get { return sshParameters; }
			set
			{
				// This is the pattern for SFTP-only options: the value is forwarded only when the
				// inner object is SftpSettings, and otherwise kept for the Inner setter. The
				// parameters object is passed by reference, so changes made to it later are
				// visible to every holder.
				sshParameters = value;
				if (inner != null && inner is SftpSettings)
					((SftpSettings)inner).SshParameters = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to disable SFTP v4.
		/// </summary>
		public bool DisableSftp4
		{
			get { return disableSftp4; }
			set
			{
				disableSftp4 = value;
				if (inner != null && inner is SftpSettings)
					((SftpSettings)inner).DisableSftp4 = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the transfer queue is disabled.
		/// </summary>
		public bool DisableTransferQueue
		{
			get { return disableTransferQueue; }
			set
			{
				disableTransferQueue = value;
				if (inner != null && inner is SftpSettings)
					((SftpSettings)inner).DisableTransferQueue = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to open remote files in read-write mode when downloading.
		/// </summary>
		public bool UseReadWriteModeForDownloads
		{
			get { return useReadWriteModeForDownloads; }
			set
			{
				useReadWriteModeForDownloads = value;
				if (inner != null && inner is SftpSettings)
					((SftpSettings)inner).UseReadWriteModeForDownloads = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to use small packets.
		/// </summary>
		public bool UseSmallPackets
		{
			get { return useSmallPackets; }
			set
			{
				useSmallPackets = value;
				if (inner != null && inner is SftpSettings)
					((SftpSettings)inner).UseSmallPackets = value;
			}
		}

		/// <summary>
		/// Gets or sets the size of data in a packet transferred when uploading.
		/// </summary>
		public int UploadBufferSize
		{
			get { return uploadBufferSize; }
			set
			{
				// The size is forwarded without a range check here; any validation belongs to the
				// SFTP settings.
				uploadBufferSize = value;
				if (inner != null && inner is SftpSettings)
					((SftpSettings)inner).UploadBufferSize = value;
			}
		}

		/// <summary>
		/// Gets or sets the number of outstanding, not completed write requests when uploading.
		/// </summary>
		public int UploadQueueLength
		{
			get { return uploadQueueLength; }
			set
			{
				// The queue length is forwarded unchanged; no limit is enforced here.
				uploadQueueLength = value;
				if (inner != null && inner is SftpSettings)
					((SftpSettings)inner).UploadQueueLength = value;
			}
		}

		/// <summary>
		/// Gets or sets the size of buffers to allocate for reading data when downloading files over SFTP.
		/// </summary>
		public int DownloadBufferSize
		{
			get { return downloadBufferSize; }
			set
			{
				// The size is forwarded unchanged; any bounds come from the SFTP settings.
				downloadBufferSize = value;
				if (inner != null && inner is SftpSettings)
					((SftpSettings)inner).DownloadBufferSize = value;
			}
		}

		/// <summary>
		/// Gets or sets the maximum number of outstanding, not completed read requests while downloading files over SFTP.
		/// </summary>
		public int DownloadQueueLength
		{
			get { return downloadQueueLength; }
			set
			{
				// The length is forwarded unchanged; any bounds come from the SFTP settings.
				downloadQueueLength = value;
				if (inner != null && inner is SftpSettings)
					((SftpSettings)inner).DownloadQueueLength = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to wait for the server welcome message.
		/// </summary>
		public bool WaitForServerWelcomeMessage
		{
			get { return waitForServerWelcomeMessage; }
			set
			{
				waitForServerWelcomeMessage = value;
				if (inner != null && inner is SftpSettings)
					((SftpSettings)inner).WaitForServerWelcomeMessage = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to try password authentication first.
		/// </summary>
		public bool TryPasswordFirst
		{
			get { return tryPasswordFirst; }
			set
			{
				tryPasswordFirst = value;
				if (inner != null && inner is SftpSettings)
					((SftpSettings)inner).TryPasswordFirst = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the client should use the POSIX rename extension.
		/// </summary>
		public bool UsePosixRename
		{
			get { return usePosixRename; }
			set
			{
				usePosixRename = value;
				if (inner != null && inner is SftpSettings)
					((SftpSettings)inner).UsePosixRename = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to disable truncation of a file uploaded from zero offset.
		/// </summary>
		public bool DisablePutFileZeroOffsetTruncate
		{
			get { return disablePutFileZeroOffsetTruncate; }
			set
			{
				disablePutFileZeroOffsetTruncate = value;
				if (inner != null && inner is SftpSettings)
					((SftpSettings)inner).DisablePutFileZeroOffsetTruncate = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to disable the workaround for SFTP stat requests.
		/// </summary>
		public bool DisableFxpStatWorkaround
		{
			get { return disableFxpStatWorkaround; }
			set
			{
				disableFxpStatWorkaround = value;
				if (inner != null && inner is SftpSettings)
					((SftpSettings)inner).DisableFxpStatWorkaround = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to disable path normalization.
		/// </summary>
		public bool DisablePathNormalization
		{
			get { return disablePathNormalization; }
			set
			{
				disablePathNormalization = value;
				if (inner != null && inner is SftpSettings)
					((SftpSettings)inner).DisablePathNormalization = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to enable the file sync extension.
		/// </summary>
		public bool EnableFileSync
		{
			get { return enableFileSync; }
			set
			{
				enableFileSync = value;
				if (inner != null && inner is SftpSettings)
					((SftpSettings)inner).EnableFileSync = value;
			}
		}
	}
}
