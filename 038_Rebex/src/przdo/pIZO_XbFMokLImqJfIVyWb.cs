/*
 * Defines four event argument types, each filled by a protected constructor from a Dictionary<int,
 * object> whose integer keys select the fields; any other argument type raises ArgumentException.
 * odugb reports a transfer problem and records the handler's answer in engvq, along with a
 * replacement path and checksum mode; some answers are allowed only when their jnbpc flag is in
 * the supported set. chrpl carries a state, item, count and total bytes. tcuoy and abfdv extend
 * ProgressChangedEventArgs with overall and per-item byte counts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ffmtn = Rebex.IO.FileSystemItem;

// ReSharper disable CheckNamespace

namespace przdo
{
    public class odugb : EventArgs
    {
        public Rebex.IO.TransferAction wgpeo => action;
        private Rebex.IO.TransferAction action;

        public Exception nxbra => error;
        private Exception error;

        public ahiok okzun => status;
        private ahiok status;

        public string zyneq => localPath;
        private string localPath;

        public qdtbd aisxd => remoteItem;
        private qdtbd remoteItem;

        public string gbwuc => remotePath;
        private string remotePath;

        public ffmtn ohvcp => item;
        private ffmtn item;

        private readonly jnbpc supportedFeatures;
        private jnbpc response;
        private yunzx checksumMode;

        private readonly string originalPath;
        private string newPath;

        private readonly char[] invalidChars;

        private readonly Rebex.IO.ChecksumAlgorithm checksumAlgorithm;

        private readonly object userState;

        public jnbpc engvq => response;

        public yunzx ahubf => checksumMode;

        public string htfqt => newPath;

        public object itsud => userState;

        protected odugb(object values)
        {
            // Each key is read with the Dictionary indexer and a direct cast. A missing key throws
            // KeyNotFoundException, and a value boxed as another type throws InvalidCastException.
            // Key 1 holds the action in odugb, chrpl and tcuoy, and key 14 holds the user state in
            // odugb and chrpl.
            var data = values as Dictionary<int, object>;
            if (data is null) {
                throw new ArgumentException(bg.ck(34220), bg.ck(33354));
            }

            action = (Rebex.IO.TransferAction)data[1];
            error = (Exception)data[15];
            status = (ahiok)data[16];
            localPath = (string)data[19];
            remoteItem = (qdtbd)data[17];
            remotePath = (string)data[20];
            item = (ffmtn)data[18];
            response = (jnbpc)data[21];
            supportedFeatures = (jnbpc)data[22];
            checksumMode = (yunzx)data[26];
            // Both fields start from key 25, so htfqt reports the original path until vqekl
            // changes it.
            originalPath = newPath = (string)data[25];
            invalidChars = (char[])data[23];
            checksumAlgorithm = (Rebex.IO.ChecksumAlgorithm)data[27];
            userState = data[14];
        }

        private void EnsureSupported(jnbpc feature)
        {
            // Throws before any field is touched, so a rejected answer leaves engvq unchanged.
            if (!astac(feature)) {
                throw new InvalidOperationException(roihn.ihwnc(bg.ck(33359), feature));
            }
        }

        /// <summary>
        /// Retrieves a value indicating whether the specified features are supported.
        /// </summary>
        public bool astac(jnbpc feature)
        {
            // All bits of feature must be in supportedFeatures; passing 0 always returns true.
            return (feature & supportedFeatures) == feature;
        }

        /// <summary>
        /// Reports without throwing whether a checksum mode is usable. It returns false unless
        /// jnbpc.qagld is supported; ifhzy needs a nonzero checksumAlgorithm, and any other mode
        /// only has to be a named yunzx value.
        /// </summary>
        public bool uzlgq(yunzx mode)
        {
            if (!astac(jnbpc.qagld)) {
                return false;
            }

            if (mode == yunzx.ifhzy) {
                return checksumAlgorithm != 0;
            }

            return Enum.IsDefined(typeof(yunzx), mode);
        }

        /// <summary>
        /// This answer and the next two need no supported-feature check, unlike flala, tqyax and
        /// qratm.
        /// </summary>
        public void esgsm()
        {
            response = jnbpc.wykny;
        }

        public void wiyjb()
        {
            response = jnbpc.tncmf;
        }

        public void hvfmj()
        {
            response = jnbpc.bociz;
        }

        public void flala()
        {
            EnsureSupported(jnbpc.idhhm);
            response = jnbpc.idhhm;
        }

        public void tqyax()
        {
            EnsureSupported(jnbpc.graam);
            response = jnbpc.graam;
        }

        public void qratm()
        {
            EnsureSupported(jnbpc.crhgl);
            response = jnbpc.crhgl;
        }

        /// <summary>
        /// Resets the path to its original value.
        /// </summary>
        public void rkaek()
        {
            vqekl(null);
        }

        /// <summary>
        /// Sets the new path.
        /// </summary>
        /// <param name="path">New path. A null reference restores the original value.</param>
        /// <exception cref="ArgumentException"><i>path</i> contains invalid characters.
        /// -or-
        /// <i>path</i> is empty.</exception>
        /// <exception cref="InvalidOperationException">The feature is not supported.</exception>
        public void vqekl(string path)
        {
            // A null path falls back to originalPath, so rkaek runs every check below. Resetting
            // therefore also needs a non-empty original path and pbndj support, and sets engvq to
            // pbndj.
            if (path == null) {
                path = originalPath;
            }

            if (path.Length == 0) {
                throw new ArgumentException(bg.ck(33507), bg.ck(33411));
            }

            // The path checks come before the feature check, so a bad path gives ArgumentException
            // even where pbndj is unsupported. response and newPath change only after every check
            // passes.
            if (path.IndexOfAny(invalidChars) >= 0) {
                throw new ArgumentException(roihn.ihwnc(bg.ck(33419), path), bg.ck(33411));
            }

            EnsureSupported(jnbpc.pbndj);
            response = jnbpc.pbndj;
            newPath = path;
        }

        public void sdvwh()
        {
            vzytz(yunzx.lvszo);
        }

        public void vzytz(yunzx mode)
        {
            EnsureSupported(jnbpc.qagld);
            // Modes 0 to 2 are accepted directly. Outside that range, only ifhzy is accepted, and
            // only with a nonzero checksumAlgorithm. A value such as 7 that is not ifhzy throws
            // the exception built by khwxb.sirmd.
            if ((int)mode < 0 || (int)mode > 2) {
                if (mode != yunzx.ifhzy) {
                    throw khwxb.sirmd(bg.ck(33560), mode, bg.ck(20859));
                }

                if (checksumAlgorithm == 0) {
                    throw new InvalidOperationException(bg.ck(33602));
                }
            }

            // Response and mode are set together, after validation, so a failure leaves both
            // unchanged.
            response = jnbpc.qagld;
            checksumMode = mode;
        }
    }

    public class chrpl : EventArgs
    {
        public Rebex.IO.TransferAction hpykb => action;
        private Rebex.IO.TransferAction action;

        public xmjub bpvnp => state;
        private xmjub state;

        public ffmtn Item => item;
        private ffmtn item;

        public int vseht => count;
        private int count;

        public long nhvtt => totalBytes;
        private long totalBytes;

        public object bictm => userState;
        private object userState;

        protected chrpl(object values)
        {
            // Reads keys 1, 2, 3, 7, 10 and 14. Key 7 must hold a boxed int and key 10 a boxed
            // long.
            var data = values as Dictionary<int, object>;
            if (data is null) {
                throw new ArgumentException(bg.ck(34220), bg.ck(33354));
            }

            action = (Rebex.IO.TransferAction)data[1];
            state = (xmjub)data[2];
            item = (ffmtn)data[3];
            count = (int)data[7];
            totalBytes = (long)data[10];
            userState = data[14];
        }
    }

    public class tcuoy : ProgressChangedEventArgs
    {
        public Rebex.IO.TransferAction sunym => action;
        private Rebex.IO.TransferAction action;

        public bjdik jsrhi => stage;
        private bjdik stage;

        public ffmtn ccgiu => currentItem;
        private ffmtn currentItem;

        public string jdzmg => localPath;
        private string localPath;

        private long totalBytesRequested;

        public long pxrvh => totalBytesTransferred;
        private long totalBytesTransferred;

        public int vblue => totalOperations;
        private int totalOperations;

        public int zolis => completedOperations;
        private int completedOperations;

        public int myrrt => failedOperations;
        private int failedOperations;

        public long ukifo => currentItemBytesRequested;
        private long currentItemBytesRequested;

        public long sbarf => currentItemBytesTransferred;
        private long currentItemBytesTransferred;

        public long lfqpu => partialBytesTransferred;
        /// <summary>
        /// Stored as int although lfqpu exposes long, so key 12 must hold a boxed int that the
        /// getter widens.
        /// </summary>
        private int partialBytesTransferred;

        public long rgsbg => bytesPerSecond;
        private long bytesPerSecond;

        public double xpuca => stageValue;
        private double stageValue;

        /// <summary>
        /// Computed on each read from the total bytes transferred and requested, through
        /// efqjv.vlgek, rather than stored.
        /// </summary>
        public double mouef => efqjv.vlgek(totalBytesTransferred, totalBytesRequested);

        /// <summary>
        /// The base constructor runs first, so efqjv.zaimo reads the percentage and user state
        /// before the body checks the dictionary type. The percentage is the double at qedzj.hndbg,
        /// truncated to int.
        /// </summary>
        protected tcuoy(object values) : base(
            (int)efqjv.zaimo<double>(values, qedzj.hndbg),
            efqjv.zaimo<object>(values, qedzj.ikbzu))
        {
            var data = values as Dictionary<int, object>;
            if (data is null) {
                throw new ArgumentException(bg.ck(34220), bg.ck(33354));
            }

            action = (Rebex.IO.TransferAction)data[1];
            stage = (bjdik)data[2];
            currentItem = (ffmtn)data[3];
            localPath = (string)data[4];
            totalBytesRequested = (long)data[5];
            totalBytesTransferred = (long)data[6];
            totalOperations = (int)data[7];
            completedOperations = (int)data[8];
            failedOperations = (int)data[9];
            currentItemBytesRequested = (long)data[10];
            currentItemBytesTransferred = (long)data[11];
            partialBytesTransferred = (int)data[12];
            bytesPerSecond = (long)data[13];
            // Key 24 must hold a boxed double.
            stageValue = (double)data[24];
        }
    }

    public class abfdv : ProgressChangedEventArgs
    {
        public uoabl fjlcg => progress;
        private uoabl progress;

        public ffmtn Item => item;
        private ffmtn item;

        public int wyygv => bytesRequested;
        private int bytesRequested;

        public int fnton => bytesTransferred;
        private int bytesTransferred;

        public int yqcdq => partialBytesTransferred;
        private int partialBytesTransferred;

        /// <summary>
        /// Derived on each read from this item's transferred and requested byte counts through
        /// efqjv.vlgek.
        /// </summary>
        public double ztnbn => efqjv.vlgek(bytesTransferred, bytesRequested);

        /// <summary>
        /// The base percentage is efqjv.vlgek applied to the counts at qedzj.hnnkb and qedzj.plolm,
        /// truncated to int. It is computed before the body checks the dictionary type.
        /// </summary>
        protected abfdv(object values) : base(
            (int)efqjv.vlgek(efqjv.zaimo<int>(values, qedzj.hnnkb), efqjv.zaimo<int>(values, qedzj.plolm)),
            efqjv.zaimo<object>(values, qedzj.ikbzu))
        {
            var data = values as Dictionary<int, object>;
            if (data is null) {
                throw new ArgumentException(bg.ck(34220), bg.ck(33354));
            }

            progress = (uoabl)data[2];
            item = (ffmtn)data[3];
            // Keys 7 to 9 hold int byte counts here, whereas tcuoy reads the same keys as
            // operation counts.
            bytesRequested = (int)data[7];
            bytesTransferred = (int)data[8];
            partialBytesTransferred = (int)data[9];
        }
    }
}
