/*
 * Describes one transfer operation: its TransferAction, whether it is primary and whether it
 * notifies, its item and both paths, and byte and operation counters that callers read and write
 * through public properties. Static factories build primary operations for a single path or
 * stream, filling the item with an hdlit placeholder or a qdtbd. jhnjb builds a bare operation
 * whose notifying flag depends on its argument. rrtpx copies the fields so a copy can change its
 * counters and paths independently.
 */
using System.IO;

using Rebex.IO;
using ffmtn = Rebex.IO.FileSystemItem;

// ReSharper disable CheckNamespace

namespace przdo
{
    internal class liyaf
    {
        private bool isPrimary;
        private bool isNotifying;
        private TransferAction action;
        private ffmtn item;
        private string remotePath;
        private string localPath;
        private long bytesTotal;
        private long bytesTransferred;
        private int operationCount;
        private int completedCount;
        private int failedCount;
        private long currentBytesTotal;
        private long currentBytesTransferred;
        private long previousBytesTransferred;
        private long startTimestamp;
        private object userState;

        public bool nsyrg
        {
            get => isPrimary;
            private set => isPrimary = value;
        }

        public bool blpci
        {
            get => isNotifying;
            private set => isNotifying = value;
        }

        public TransferAction bpzxl
        {
            get => action;
            private set => action = value;
        }

        public ffmtn Item
        {
            get => item;
            private set => item = value;
        }

        /// <summary>
        /// For uploads this is the local path; for every other action it is the remote path.
        /// </summary>
        public string lbnhg => bpzxl == TransferAction.Uploading ? wptwf : zwnex;

        public string zwnex
        {
            get => remotePath;
            set => remotePath = value;
        }

        public string wptwf
        {
            get => localPath;
            set => localPath = value;
        }

        public long tzrmr
        {
            get => bytesTotal;
            set => bytesTotal = value;
        }

        public long irerq
        {
            get => bytesTransferred;
            set => bytesTransferred = value;
        }

        public int lkytq
        {
            get => operationCount;
            set => operationCount = value;
        }

        public int cwdih
        {
            get => completedCount;
            set => completedCount = value;
        }

        public int oezox
        {
            get => failedCount;
            set => failedCount = value;
        }

        public long dqlwp
        {
            get => currentBytesTotal;
            set => currentBytesTotal = value;
        }

        public long xemhk
        {
            get => currentBytesTransferred;
            set => currentBytesTransferred = value;
        }

        public long nbrfw
        {
            get => previousBytesTransferred;
            set => previousBytesTransferred = value;
        }

        public long zyahm
        {
            get => startTimestamp;
            set => startTimestamp = value;
        }

        public object kizzz
        {
            get => userState;
            set => userState = value;
        }

        /// <summary>
        /// true if this item's data needs to be uploaded to the server.
        /// </summary>
        public bool koiff => bpzxl == TransferAction.Uploading;

        /// <summary>
        /// true if this item's data needs to be downloaded from the server.
        /// </summary>
        public bool ehljt => bpzxl == TransferAction.Downloading;

        /// <summary>
        /// true if this item should be deleted on the server.
        /// </summary>
        public bool dqmte => bpzxl == TransferAction.Deleting;

        /// <summary>
        /// true if the server path should be listed.
        /// </summary>
        public bool enwmp => bpzxl == TransferAction.Listing;

        public liyaf(TransferAction action, bool isPrimary, bool isNotifying)
        {
            bpzxl = action;
            nsyrg = isPrimary;
            blpci = isNotifying;
        }

        /// <summary>
        /// Creates a shallow copy of this instance.
        /// </summary>
        public liyaf rrtpx()
        {
            // MemberwiseClone copies field values, so the clone and the original share the same
            // item and user state objects. Later changes to counters or paths stay separate.
            return (liyaf)MemberwiseClone();
        }

        public void rhsyf(ffmtn newItem, string newLocalPath, string newRemotePath)
        {
            Item = newItem;
            wptwf = newLocalPath;
            zwnex = newRemotePath;
        }

        /// <summary>
        /// The only way besides the constructor to change blpci, since its setter is private.
        /// </summary>
        public void rjqxz(bool value)
        {
            blpci = value;
        }

        /// <summary>
        /// Always starts with lkytq 1 and tzrmr copied from the item's Length. For action value 1,
        /// the item is an hdlit with no path and length -1 when name is null, otherwise a qdtbd
        /// built from name. For any other action, the item is an hdlit of length -1 named by
        /// GetFileName(path). In every branch, path becomes the local path and name the remote
        /// path.
        /// </summary>
        public static liyaf weyuc(TransferAction action, string path, string name, char[] separators)
        {
            var op = new liyaf(action, true, true) { lkytq = 1 };

            if (action == (TransferAction)1) {
                if (name == null) {
                    op.rhsyf(hdlit.iemec(null, null, -1), path, name);
                }
                else {
                    op.rhsyf(new qdtbd(name), path, name);
                }
            }
            else {
                op.rhsyf(hdlit.iemec(path, GetFileName(path, separators), -1), path, name);
            }

            op.tzrmr = op.Item.Length;
            return op;
        }

        public static liyaf gotaf(TransferAction action, string path, Stream stream, bool ignoreLength, char[] separators)
        {
            if (stream is null) {
                return null;
            }

            // The name gcjxi.qkldg reads from the stream becomes the remote path and, for action
            // value 1, selects the qdtbd branch in weyuc.
            string n = gcjxi.qkldg(stream);
            var op = weyuc(action, path, n, separators);

            // When n is null, both branches of weyuc create an hdlit, so the cast holds. tzrmr is
            // copied again because weyuc stored the earlier -1.
            if (action == TransferAction.Uploading && n is null && ignoreLength == false && stream.CanSeek) {
                ((hdlit)op.Item).xnmua(stream.Length);
                op.tzrmr = op.Item.Length;
            }

            return op;
        }

        /// <summary>
        /// Builds a directory placeholder of length 0 as one counted operation, with the remote
        /// path left null.
        /// </summary>
        public static liyaf qspcq(string path, char[] separators)
        {
            var op = new liyaf(TransferAction.Listing, true, true) { lkytq = 1 };
            op.rhsyf(hdlit.ejqwd(path, GetFileName(path, separators)), path, null);
            return op;
        }

        /// <summary>
        /// Same as qspcq, except that lkytq stays 0.
        /// </summary>
        public static liyaf uituy(string path, char[] separators)
        {
            var op = new liyaf(TransferAction.Listing, true, true);
            op.rhsyf(hdlit.ejqwd(path, GetFileName(path, separators)), path, null);
            return op;
        }

        /// <summary>
        /// Uses the zero TransferAction value with no item or paths; silent only clears the
        /// notifying flag.
        /// </summary>
        public static liyaf jhnjb(bool silent)
        {
            return new liyaf(0, true, !silent);
        }

        /// <summary>
        /// Returns null for null, and the whole path when roihn.kjmud gives a negative index.
        /// Otherwise it returns the text after that index: if kjmud gives 3 for "dir/x.txt", the
        /// result is "x.txt". An index at the last character yields an empty string.
        /// </summary>
        private static string GetFileName(string path, char[] separators)
        {
            if (path == null) {
                return null;
            }

            int index = roihn.kjmud(path, separators);
            if (index < 0) {
                return path;
            }

            return path.Substring(index + 1);
        }
    }
}
