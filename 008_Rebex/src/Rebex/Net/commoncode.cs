namespace Rebex.Net
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using sjqkt;

    /// <summary>
    /// Provides progress notifications to applications and class instances that are being processed
    /// (uploaded or downloaded) using <see cref="Scp"/>.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1067:OverrideObjectEqualsCorrectly", Justification = "Not needed.")]
    public class ScpTransferProgressEventArgs : EventArgs
    {
        // following properties are meant to be public
        private readonly object id;
        private readonly ScpTransferState state;
        private readonly bool finished;
        private readonly long bytesTransferred;
        /// <summary>
        /// Stored as int because one event never covers more than a single read buffer; the public
        /// property widens it to long.
        /// </summary>
        private readonly int bytesSinceLastEvent;
        private readonly string localPath;
        private readonly string remotePath;


        /// <summary>
        /// External identifier for this event.
        /// </summary>
        public object Id
        {
            get { return this.id; }
        }


        /// <summary>
        /// Operation state.
        /// </summary>
        public ScpTransferState State
        {
            get { return this.state; }
        }


        /// <summary>
        /// Is the operation complete?
        /// </summary>
        public bool Finished
        {
            get { return this.finished; }
        }


        /// <summary>
        /// The number of bytes transferred.
        /// </summary>
        public long BytesTransferred
        {
            get { return this.bytesTransferred; }
        }


        /// <summary>
        /// The amount of bytes transferred since the last event was published.
        /// </summary>
        public long BytesSinceLastEvent
        {
            get { return this.bytesSinceLastEvent; }
        }


        /// <summary>
        /// Local path affected.
        /// </summary>
        public string LocalPath
        {
            get { return this.localPath; }
        }


        /// <summary>
        /// Remote path affected.
        /// </summary>
        public string RemotePath
        {
            get { return this.remotePath; }
        }


        /// <summary>
        /// Only this assembly creates these arguments; the transfer code passes the running byte
        /// count and the size of the latest chunk, so every instance is immutable after
        /// construction.
        /// </summary>
        internal ScpTransferProgressEventArgs(object id, ScpTransferState state, string remotePath, string localPath, bool finished, long bytesTransferred, int bytesSinceLastEvent)
        {
            this.id = id;
            this.state = state;
            this.localPath = localPath;
            this.remotePath = remotePath;
            this.finished = finished;
            this.bytesTransferred = bytesTransferred;
            this.bytesSinceLastEvent = bytesSinceLastEvent;
        }
    }


    /// <summary>
    /// Provides progress notifications to applications and class instances that are being processed
    /// (uploaded or downloaded) using <see cref="Scp"/>.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1067:OverrideObjectEqualsCorrectly")]
    public class ScpBatchTransferProgressEventArgs : EventArgs
    {
        // following properties are meant to be public
        private ScpTransferState state;
        private ScpBatchTransferOperation operation;
        private string remotePath;
        private string localPath;
        private long currentFileLength;
        private System.DateTime currentFileModified;
        private int filesProcessed;
        private int filesTransferred;
        private long bytesTransferred;


        /// <summary>
        /// Transfer state, useful when the transfer failed.
        /// </summary>
        public ScpTransferState State
        {
            get { return this.state; }
        }


        /// <summary>
        /// Batch operation being processed.
        /// </summary>
        public ScpBatchTransferOperation Operation
        {
            get { return this.operation; }
        }


        /// <summary>
        /// Remote path of the file being processed or <c>null</c> when <see cref="Scp.GetAsync(FileSet, string)"/> or
        /// <see cref="Scp.PutAsync(FileSet, string)"/> is being called.
        /// </summary>
        /// <remarks>
        /// <para>When all files are downloaded using <see cref="Scp.GetAsync(string)"/> or
        /// all files are uploaded using <see cref="Scp.PutAsync(string)"/>,
        /// value of this property is always <c>null</c>.</para>
        /// </remarks>
        public string RemotePath
        {
            get { return remotePath; }
        }


        /// <summary>
        /// Local path of the file being processed or <c>null</c> when <see cref="Scp.GetAsync(FileSet, string)"/> or
        /// <see cref="Scp.PutAsync(FileSet, string)"/> is being called.
        /// </summary>
        /// <remarks>
        /// <para>When all files are downloaded using <see cref="Scp.GetAsync(string)"/> or
        /// all files are uploaded using <see cref="Scp.PutAsync(string)"/>,
        /// value of this property is always <c>null</c>.</para>
        /// </remarks>
        public string LocalPath
        {
            get { return localPath; }
        }


        /// <summary>
        /// The file length of the current file being processed.
        /// </summary>
        /// <remarks>
        /// <para>This value is required to display progress of <see cref="ScpBatchTransferOperation.SingleFileTransfer"/>.
        /// Values of <see cref="BytesTransferred"/> and <see cref="CurrentFileLength"/> can then be used to display
        /// percentage of finished and unfinished transfers.</para>
        /// <para>Value is meaningless when <see cref="Operation"/> is set to
        /// <see cref="ScpBatchTransferOperation.Connect"/>,
        /// <see cref="ScpBatchTransferOperation.Authentication"/>,
        /// <see cref="ScpBatchTransferOperation.ServerLoginSuccess"/>,
        /// <see cref="ScpBatchTransferOperation.BatchTransfersFinished"/>,
        /// <see cref="ScpBatchTransferOperation.BatchTransferError"/>,
        /// <see cref="ScpBatchTransferOperation.Getting"/> or
        /// <see cref="ScpBatchTransferOperation.Putting"/>.</para>
        /// <para>Amount of files being downloaded or their size can be determined from
        /// <see cref="FilesProcessed"/>, <see cref="FilesTransferred"/> and
        /// <see cref="BytesTransferred"/> properties that, together with this property,
        /// determine the progress of the batch operation.</para>
        /// </remarks>
        public long CurrentFileLength
        {
            get { return this.currentFileLength; }
        }


        /// <summary>
        /// Returns date and time of last modification of the downloaded file.
        /// </summary>
        /// <remarks>
        /// <para>Value is meaningless when <see cref="Operation"/> is set to
        /// <see cref="ScpBatchTransferOperation.Connect"/>,
        /// <see cref="ScpBatchTransferOperation.Authentication"/>,
        /// <see cref="ScpBatchTransferOperation.ServerLoginSuccess"/>,
        /// <see cref="ScpBatchTransferOperation.BatchTransfersFinished"/>,
        /// <see cref="ScpBatchTransferOperation.BatchTransferError"/>,
        /// <see cref="ScpBatchTransferOperation.Getting"/> or
        /// <see cref="ScpBatchTransferOperation.Putting"/>.</para>
        /// </remarks>
        public System.DateTime CurrentFileModified
        {
            get { return this.currentFileModified; }
        }


        /// <summary>
        /// Returns total amount of files processed.
        /// </summary>
        /// <remarks>
        /// <para>Value is meaningless when <see cref="Operation"/> is set to
        /// <see cref="ScpBatchTransferOperation.Connect"/>,
        /// <see cref="ScpBatchTransferOperation.Authentication"/>,
        /// <see cref="ScpBatchTransferOperation.ServerLoginSuccess"/>,
        /// <see cref="ScpBatchTransferOperation.BatchTransfersFinished"/>,
        /// <see cref="ScpBatchTransferOperation.BatchTransferError"/>,
        /// <see cref="ScpBatchTransferOperation.Getting"/> or
        /// <see cref="ScpBatchTransferOperation.Putting"/>.</para>
        /// <para><b>Notes:</b>
        /// <list type="bullet">
        /// <item><description> This count includes all kinds of processed files, regardless
        /// of whether they are getting downloaded or not.</description></item>
        /// </list>
        /// </para>
        /// </remarks>
        public int FilesProcessed
        {
            get { return this.filesProcessed; }
        }


        /// <summary>
        /// Returns total amount of files that were actually downloaded.
        /// </summary>
        /// <remarks>
        /// <para>Value is meaningless when <see cref="Operation"/> is set to
        /// <see cref="ScpBatchTransferOperation.Connect"/>,
        /// <see cref="ScpBatchTransferOperation.Authentication"/>,
        /// <see cref="ScpBatchTransferOperation.ServerLoginSuccess"/>,
        /// <see cref="ScpBatchTransferOperation.BatchTransfersFinished"/>,
        /// <see cref="ScpBatchTransferOperation.BatchTransferError"/>,
        /// <see cref="ScpBatchTransferOperation.Getting"/> or
        /// <see cref="ScpBatchTransferOperation.Putting"/>.</para>
        /// <para><b>Notes:</b>
        /// <list type="bullet">
        /// <item><description> This count contains only a subset of files marked by
        /// <see cref="FilesProcessed"/>. If you download all files, this value is 0 when
        /// <see cref="BatchTransfersFinished"/> event is fired.</description></item>
        /// </list>
        /// </remarks>
        public int FilesTransferred
        {
            get { return this.filesTransferred; }
        }


        /// <summary>
        /// Returns total amount of bytes transferred.
        /// </summary>
        /// <remarks>
        /// <para>This value is required to display progress of <see cref="ScpBatchTransferOperation.SingleFileTransfer"/>.
        /// Values of <see cref="BytesTransferred"/> and <see cref="CurrentFileLength"/> can then be used to display
        /// percentage of finished and unfinished transfers.</para>
        /// <para>Value is meaningless when <see cref="Operation"/> is set to
        /// <see cref="ScpBatchTransferOperation.Connect"/>,
        /// <see cref="ScpBatchTransferOperation.Authentication"/>,
        /// <see cref="ScpBatchTransferOperation.ServerLoginSuccess"/>,
        /// <see cref="ScpBatchTransferOperation.BatchTransfersFinished"/>,
        /// <see cref="ScpBatchTransferOperation.BatchTransferError"/>,
        /// <see cref="ScpBatchTransferOperation.Getting"/> or
        /// <see cref="ScpBatchTransferOperation.Putting"/>.</para>
        /// <para>Amount of files being downloaded or their size can be determined from
        /// <see cref="FilesProcessed"/>, <see cref="FilesTransferred"/> and
        /// <see cref="BytesTransferred"/> properties that, together with
        /// <see cref="CurrentFileLength"/>, determine the progress of the batch
        /// operation.</para>
        /// </remarks>
        public long BytesTransferred
        {
            get { return this.bytesTransferred; }
        }


        /// <summary>
        /// Only this assembly creates these arguments. Fields that do not apply to the reported
        /// operation still receive values, such as DateTime.MinValue for an unknown modification
        /// time.
        /// </summary>
        internal ScpBatchTransferProgressEventArgs(ScpTransferState state, ScpBatchTransferOperation operation, string remotePath, string localPath, long currentFileLength, DateTime currentFileModified, int filesProcessed, int filesTransferred, long bytesTransferred)
        {
            this.state = state;
            this.operation = operation;
            this.remotePath = remotePath;
            this.localPath = localPath;
            this.currentFileLength = currentFileLength;
            this.currentFileModified = currentFileModified;
            this.filesProcessed = filesProcessed;
            this.filesTransferred = filesTransferred;
            this.bytesTransferred = bytesTransferred;
        }
    }

    /// <summary>
    /// Represents errors that occur while using the <see cref="Scp"/> client class.
    /// </summary>
    /// <include file='common.xml' path='docs/class[@name="ScpException"]/*'/>
    [Serializable]
    [SuppressMessage("Microsoft.Maintainability", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
    public class ScpException : NetworkSessionException
    {
        /// <summary>
        /// Status and transferred count live in the Exception.Data dictionary rather than in
        /// fields, so both travel with the standard Data bag when the exception is serialized.
        /// </summary>
        private const string StatusKey = "ScpStatus";
        private const string TransferredKey = "ScpTransferred";

        /// <include file='common.xml' path='docs/property[@name="Status"]/*'/>
        public new ScpExceptionStatus Status
        {
            get
            {
                // A missing key or a value of another type gives UnclassifiableError instead of an
                // invalid cast.
                object status = this.Data[StatusKey];
                if (status is ScpExceptionStatus)
                    return (ScpExceptionStatus)status;

                return ScpExceptionStatus.UnclassifiableError;
            }
            private set
            {
                this.Data[StatusKey] = value;
            }
        }

        ///<include file='common.xml' path='docs/property[@name="Transferred"]/*'/>
        public long Transferred
        {
            get
            {
                // A missing entry reads as zero bytes transferred.
                object transferred = this.Data[TransferredKey];
                if (transferred is long)
                    return (long)transferred;

                return 0L;
            }
            private set { this.Data[TransferredKey] = value; }
        }

        ///<include file='common.xml' path='docs/constructor[@name="ScpException" and @access="public" and position()="1"]/*'/>
        public ScpException()
            : this("Unclassifiable SCP error.", (Exception)null, ScpExceptionStatus.UnclassifiableError)
        {
        }

        ///<include file='common.xml' path='docs/constructor[@name="ScpException" and @access="public" and position()="2"]/*'/>
        public ScpException(string message)
            : this(message, (Exception)null, ScpExceptionStatus.UnclassifiableError)
        {
        }

        ///<include file='common.xml' path='docs/constructor[@name="ScpException" and @access="public" and position()="3"]/*'/>
        public ScpException(string message, ScpExceptionStatus status)
            : this(message, (Exception)null, status)
        {
        }

        /// <summary>
        /// This wraps an existing SCP exception while keeping its message, its status and its
        /// byte count.
        /// </summary>
        internal ScpException(ScpException e)
            : base(e.Message, e)
        {
            this.Status = e.Status;
            this.Transferred = e.Transferred;
        }

        /// <summary>
        /// This form records how many bytes were moved before the failure, so callers can tell how
        /// far the transfer got.
        /// </summary>
        internal ScpException(string message, ScpException innerException, ScpExceptionStatus status, long transferred)
            : this(message, innerException, status)
        {
            this.Transferred = transferred;
        }

        ///<include file='common.xml' path='docs/constructor[@name="ScpException" and @access="public" and position()="4"]/*'/>
        public ScpException(string message, Exception innerException)
            : this(message, innerException, ScpExceptionStatus.UnclassifiableError)
        {
        }

        ///<include file='common.xml' path='docs/constructor[@name="ScpException" and @access="public" and position()="5"]/*'/>
        public ScpException(string message, Exception innerException, ScpExceptionStatus status)
            : base(message, innerException)
        {
            this.Status = status;
        }

        internal ScpException(System.Net.Sockets.SocketException se, ScpExceptionStatus status)
            : this(se.Message, se, status)
        {
        }

        /// <summary>
        /// SSH failures are narrowed down. ConnectFailure and Timeout keep their meaning, and every
        /// other SSH status is reported as ConnectionClosed.
        /// </summary>
        internal ScpException(SshException se)
            : base(se.GetFormattedMessage(), se)
        {
            switch (se.Status)
            {
                case SshExceptionStatus.ConnectFailure:
                    this.Status = ScpExceptionStatus.ConnectFailure;
                    break;
                case SshExceptionStatus.Timeout:
                    this.Status = ScpExceptionStatus.Timeout;
                    break;
                default:
                    this.Status = ScpExceptionStatus.ConnectionClosed;
                    break;
            }
        }
    }

    /// <summary>
    /// Provides default and user-defined settings to class instances that are
    /// used to control the SCP protocol communication.
    /// </summary>
    public class ScpSettings
    {
        private SshParameters sshParameters;
        private bool raiseEventsFromCurrentThread;
        private bool waitForServerWelcomeMessage;
        private bool tryPasswordFirst;
        private bool preferInteractiveAuthentication;
        private bool postponeChannelClose;
        private bool enableSignaturePadding;
        private bool ensureKeyAcceptable;
        private bool enablePutFilesRemotePathWorkaround;
        private bool? announceFileName;
        private Func<string, string> processCommand;


        ///<include file='common.xml' path='docs/constructor[@name="ScpSettings" and @access="public" and position()="1"]/*'/>
        public ScpSettings()
        {
            this.SshParameters = new SshParameters();
        }

        ///<include file='common.xml' path='docs/method[@name="CloneSettings"]/*'/>
        public ScpSettings Clone()
        {
            // This is a shallow copy. The clone shares the same SshParameters instance and the
            // same ProcessCommand delegate as the original.
            return (ScpSettings)this.MemberwiseClone();
        }

        /// <summary>
        /// Each enabled boolean setting becomes one SshOptions flag. Options that are not enabled
        /// stay clear, so the default settings produce no flags at all.
        /// </summary>
        internal SshOptions GetSshOptions()
        {
            SshOptions options = 0;
            if (this.WaitForServerWelcomeMessage) options |= SshOptions.WaitForServerWelcomeMessage;
            if (this.TryPasswordFirst) options |= SshOptions.TryPasswordFirst;
            if (this.PreferInteractiveAuthentication) options |= SshOptions.PreferInteractiveAuthentication;
            if (this.PostponeChannelClose) options |= SshOptions.PostponeChannelClose;
            if (this.EnableSignaturePadding) options |= SshOptions.EnableSignaturePadding;
            if (this.EnsureKeyAcceptable) options |= SshOptions.EnsureKeyAcceptable;

            return options;
        }

        ///<include file='common.xml' path='docs/property[@name="SshParameters"]/*'/>
        public SshParameters SshParameters
        {
            get { return this.sshParameters; }
            set { this.sshParameters = value; }
        }

        ///<include file='common.xml' path='docs/property[@name="RaiseEventsFromCurrentThread"]/*'/>
        public bool RaiseEventsFromCurrentThread
        {
            get { return this.raiseEventsFromCurrentThread; }
            set { this.raiseEventsFromCurrentThread = value; }
        }

        ///<include file='common.xml' path='docs/property[@name="WaitForServerWelcomeMessage"]/*'/>
        public bool WaitForServerWelcomeMessage
        {
            get { return this.waitForServerWelcomeMessage; }
            set { this.waitForServerWelcomeMessage = value; }
        }

        ///<include file='common.xml' path='docs/property[@name="TryPasswordFirst"]/*'/>
        public bool TryPasswordFirst
        {
            get { return this.tryPasswordFirst; }
            set { this.tryPasswordFirst = value; }
        }

        ///<include file='common.xml' path='docs/property[@name="PreferInteractiveAuthentication"]/*'/>
        public bool PreferInteractiveAuthentication
        {
            get { return this.preferInteractiveAuthentication; }
            set { this.preferInteractiveAuthentication = value; }
        }

        ///<include file='common.xml' path='docs/property[@name="PostponeChannelClose"]/*'/>
        public bool PostponeChannelClose
        {
            get { return this.postponeChannelClose; }
            set { this.postponeChannelClose = value; }
        }

        ///<include file='common.xml' path='docs/property[@name="EnableSignaturePadding"]/*'/>
        public bool EnableSignaturePadding
        {
            get { return this.enableSignaturePadding; }
            set { this.enableSignaturePadding = value; }
        }

        ///<include file='common.xml' path='docs/property[@name="EnsureKeyAcceptable"]/*'/>
        public bool EnsureKeyAcceptable
        {
            get { return this.ensureKeyAcceptable; }
            set { this.ensureKeyAcceptable = value; }
        }

        /// <include file='common.xml' path='docs/property[@name="EnablePutFilesRemotePathWorkaround"]/*'/>
        public bool EnablePutFilesRemotePathWorkaround
        {
            get { return this.enablePutFilesRemotePathWorkaround; }
            set { this.enablePutFilesRemotePathWorkaround = value; }
        }

        ///<include file='common.xml' path='docs/property[@name="AnnounceFileName"]/*'/>
        public bool? AnnounceFileName
        {
            get { return this.announceFileName; }
            set { this.announceFileName = value; }
        }


        /// <summary>
        /// This decides whether the local file name is put into the remote command. An explicit
        /// setting always wins. When no setting is given, the decision comes from the server's
        /// identification string, and a null session gives false.
        /// </summary>
        internal bool ShouldAnnounceFileName(SshSession session)
        {
            if (this.AnnounceFileName.HasValue)
            {
                return this.AnnounceFileName.Value;
            }
            else
            {
                // Ordinal matching is case-sensitive, so only these exact identification
                // substrings turn the behaviour on.
                return session != null && (
                    session.ServerIdentification.IndexOf("WinSSHD", StringComparison.Ordinal) >= 0
                    || session.ServerIdentification.IndexOf("Cisco-1.", StringComparison.Ordinal) >= 0);
            }
        }


        ///<include file='common.xml' path='docs/property[@name="ProcessCommand"]/*'/>
        public Func<string, string> ProcessCommand
        {
            get { return this.processCommand; }
            set { this.processCommand = value; }
        }


        /// <summary>
        /// This passes the remote command through the user's hook when one is set; otherwise the
        /// command is returned unchanged.
        /// </summary>
        internal string ApplyProcessCommand(string command)
        {
            var processCommand = this.ProcessCommand;
            if (processCommand != null)
                command = processCommand(command);

            return command;
        }
    }
}
