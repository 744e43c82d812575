using System;
using System.IO;

using Rebex.IO;

namespace Rebex
{
    /// <summary>
    /// Sort of internal structure holding the current state of the transfer,
    /// not visible to the world.
    /// </summary>
    internal class TransferringState
    {
        #region constructors

        public TransferringState(TransferAction action, bool isForSingleOperation, bool isLocking)
        {
            this.Action = action;
            this.IsForSingleOperation = isForSingleOperation;
            this.IsLocking = isLocking;
        }

        /// <summary>
        /// Craft a transferring state for transferring single file (upload, download)
        /// </summary>
        /// <param name="action">Currently only Upload and Download supported</param>
        /// <param name="remotePath">the remote path to work with</param>
        /// <param name="localName">either stream or path</param>
        public static TransferringState CreateForSingleOperation(TransferAction action, string remotePath, string localName, char[] invalidRemoteFilenameChars)
        {
            TransferringState transferState = new TransferringState(
                action,
                /* single */true,
                /* locking */true);

            // A single transfer always counts as exactly one file.
            transferState.FilesTotal = 1;
            if (action == TransferAction.Download)
            {
                // A null local name means the download target is a stream with no file name, so
                // the item is a placeholder of unknown length (-1).
                if (localName == null)
                {
                    // memory stream
                    transferState.SetItemData(PhantomItem.CreatePhantomFile(
                        null, null, -1), remotePath, localName);
                }
                else
                {
                    transferState.SetItemData(new LocalItem(localName), remotePath, localName);
                }
            }
            else // Upload
            {
                // For an upload the placeholder item describes the remote target, so its length is
                // -1 until something sets it.
                transferState.SetItemData(PhantomItem.CreatePhantomFile(remotePath,
                    GetFileName(remotePath, invalidRemoteFilenameChars), -1), remotePath, localName);
            }

            // both cases: set total length
            transferState.CurrentFileBytesTotal = transferState.Item.Length;
            
            return transferState;
        }

        /// <summary>
        /// Craft a transferring state for deleting one directory
        /// </summary>
        public static TransferringState CreateForSingleOperation(string remotePath, char[] invalidRemoteFilenameChars)
        {
            TransferringState transferState = new TransferringState(
                    /* remove */TransferAction.RemoteDelete,
                    /* this is for single remove */true,
                    /* LOCKS!!! yes, it locks */true);

            // Same item setup as CreateForDeleteOperation, but FilesTotal is set to 1.
            transferState.SetItemData(PhantomItem.CreatePhantomDirectory(
                    remotePath, 
                    GetFileName(remotePath, invalidRemoteFilenameChars)), remotePath, null);

            transferState.FilesTotal = 1;

            return transferState;
        }

        /// <summary>
        /// Craft a transferring state for deleting a directory without setting the total number of files
        /// </summary>
        public static TransferringState CreateForDeleteOperation(string remotePath, char[] invalidRemoteFilenameChars)
        {
            TransferringState transferState = new TransferringState(
                    /* remove */TransferAction.RemoteDelete,
                    /* single */true,
                    /* locking */true);

            transferState.SetItemData(PhantomItem.CreatePhantomDirectory(
                    remotePath,
                    GetFileName(remotePath, invalidRemoteFilenameChars)), remotePath, null);

            return transferState;
        }

        /// <summary>
        /// Craft a transferring state for transferring single file (upload, download)
        /// (stream variant)
        /// </summary>
        /// <param name="action">Currently only Upload and Download supported</param>
        /// <param name="remotePath">the remote path to work with</param>
        /// <param name="localStream">the local stream</param>
        public static TransferringState CreateForSingleOperation(TransferAction action, string remotePath, Stream localStream, char[] invalidRemoteFilenameChars)
        {
            // Returns null instead of throwing for a null stream, so callers must check the
            // result.
            if (localStream == null)
                return null;

            string localName = IOUtil.GetLocalName(localStream);

            TransferringState transferState = CreateForSingleOperation(
                action,
                remotePath,
                localName,
                invalidRemoteFilenameChars);

            // Only a seekable stream has a Length to use; a non-seekable memory target keeps the
            // -1 total.
            if (action == TransferAction.Download && localName == null)
            {
                // if download to memory, remote size is not known - get it from stream
                if (localStream.CanSeek)
                {
                    // This cast holds because a download with a null local name always creates a
                    // PhantomItem in the overload above.
                    PhantomItem phantomItem = (PhantomItem)transferState.Item;
                    phantomItem.SetLength(localStream.Length);
                    transferState.CurrentFileBytesTotal = transferState.Item.Length;
                }
            }
            
            return transferState;
        }

        /// <summary>
        /// Create transferring state to show "uninitialized" states while we are preparing for
        /// real transfer or so.
        /// </summary>
        public static TransferringState CreateDummyOperation(bool nonLocking)
        {
            // PrepareTree is used only to show a not-yet-started state; nonLocking is inverted to
            // give IsLocking.
            return new TransferringState(TransferAction.PrepareTree /*hack*/, /* single */true, !nonLocking);
        }

        public TransferringState Clone()
        {
            // A shallow copy: the clone shares Item and UserState with the original.
            return (TransferringState)this.MemberwiseClone();
        }

        #endregion

        #region properties

        private bool _isForSingleOperation;
        private bool _isLocking;

        /// <summary>
        /// Gets a value indicating whether this instance is for single operation.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is for single operation; otherwise, <c>false</c>.
        /// </value>
        public bool IsForSingleOperation
        {
            get { return _isForSingleOperation; }
            private set { _isForSingleOperation = value; }
        }

        public bool IsLocking
        {
            get { return _isLocking; }
            private set { _isLocking = value; }
        }

        private TransferAction _action;

        /// <summary>
        /// Gets the action of current transfer.
        /// </summary>
        /// <value>The action.</value>
        public TransferAction Action
        {
            get { return _action; }
            private set { _action = value; }
        }

        private FileSystemItem _item;

        /// <summary>
        /// Gets the data of the file of current transfer.
        /// </summary>
        /// <value>The data.</value>
        public FileSystemItem Item
        {
            get { return _item; }
            private set { _item = value; }
        }

        /// <summary>
        /// Used when fixing path
        /// </summary>
        public string GetCurrentPath
        {
            // Download reads from the remote side, so the remote path is reported; every other
            // action reports the local path.
            get
            {
                // reading from remote -> log will say remote path
                if (this.Action == TransferAction.Download)
                    return this.RemotePath;
                else
                    return this.LocalPath;
            }
        }

        private string _localPath;

        /// <summary>
        /// Gets the local path of current transfer.
        /// </summary>
        /// <value>The local path.</value>
        public string LocalPath
        {
            get { return _localPath; }
            set { _localPath = value; }
        }

        private string _remotePath;

        /// <summary>
        /// Gets the remote path of current transfer.
        /// </summary>
        /// <value>The remote path.</value>
        public string RemotePath
        {
            get { return _remotePath; }
            set { _remotePath = value; }
        }

        private long _currentFileBytesTotal;

        /// <summary>
        /// Gets the current file total number of bytes.
        /// </summary>
        /// <value>The current file total.</value>
        public long CurrentFileBytesTotal
        {
            get { return _currentFileBytesTotal; }
            set { _currentFileBytesTotal = value; }
        }

        private long _currentFileBytesTransferred;

        /// <summary>
        /// Gets the bytes transferred in the current file.
        /// </summary>
        /// <value>The bytes transferred for current file.</value>
        public long CurrentFileBytesTransferred
        {
            get { return _currentFileBytesTransferred; }
            set { _currentFileBytesTransferred = value; }
        }

        private int _filesTotal;

        /// <summary>
        /// Gets the total number of files for the whole transfer.
        /// </summary>
        /// <value>The total number of files for transfer.</value>
        public int FilesTotal
        {
            get { return _filesTotal; }
            set { _filesTotal = value; }
        }

        private int _filesProcessed;

        /// <summary>
        /// Gets the processed files count.
        /// </summary>
        /// <value>The processed files count.</value>
        public int FilesProcessed
        {
            get { return _filesProcessed; }
            set { _filesProcessed = value; }
        }

        private int _filesTransferred;

        /// <summary>
        /// Gets the transferred files count.
        /// </summary>
        /// <value>The transferred files count.</value>
        public int FilesTransferred
        {
            get { return _filesTransferred; }
            set { _filesTransferred = value; }
        }

        private long _bytesTotal;

        /// <summary>
        /// Gets the total bytes transfer total size.
        /// </summary>
        /// <value>Transfer total size in bytes.</value>
        public long BytesTotal
        {
            get { return _bytesTotal; }
            set { _bytesTotal = value; }
        }

        private long _bytesTransferred;

        /// <summary>
        /// Gets the total bytes transferred.
        /// </summary>
        /// <value>The total bytes transferred.</value>
        public long BytesTransferred
        {
            get { return _bytesTransferred; }
            set { _bytesTransferred = value; }
        }

        private long _bytesProcessed;

        /// <summary>
        /// Gets the total bytes processed.
        /// </summary>
        /// <value>The total bytes processed so far.</value>
        public long BytesProcessed
        {
            get { return _bytesProcessed; }
            set { _bytesProcessed = value; }
        }

        private long _bytesPerSecond;

        /// <summary>
        /// Gets the transfer speed in bytes per second.
        /// </summary>
        /// <value>The transfer speed.</value>
        public long BytesPerSecond
        {
            get { return _bytesPerSecond; }
            set { _bytesPerSecond = value; }
        }

        private Object _userState;

        /// <summary>
        /// User state is a free-to-use variable which is passed along with
        /// the transferring state.
        /// </summary>
        /// <value>the user state</value>
        public object UserState
        {
            get { return _userState; }
            set { _userState = value; }
        }
        #endregion

        #region helper methods
        public bool IsDownload
        {
            get { return this.Action == TransferAction.Download; }
        }

        public bool IsUpload
        {
            get { return this.Action == TransferAction.Upload; }
        }

        public bool IsListing
        {
            get { return this.Action == TransferAction.Listing; }
        }

        public bool IsRemoteDelete
        {
            get { return this.Action == TransferAction.RemoteDelete; }
        }
        #endregion helper methods

        #region setters

        public void SetItemData(FileSystemItem item, string remotePath, string localPath)
        {
            Item = item;
            RemotePath = remotePath;
            LocalPath = localPath;
        }

        public void SetLocking(bool locks)
        {
            IsLocking = locks;
        }
        #endregion

        /// <summary>
        /// Gets the filename-name part of provided path (everything after last separator)
        /// </summary>
        private static string GetFileName(string path, char[] invalidRemoteFilenameChars)
        {
            // Returns the path unchanged when no separator offset is found (negative result).
            if (path == null)
                return null;
            int separatorPos = ZipUtil.GetItemNameOffset(path, invalidRemoteFilenameChars);
            if (separatorPos < 0)
                return path;
            return path.Substring(separatorPos + 1);
        }
    }
}
