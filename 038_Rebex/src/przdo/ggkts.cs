/*
 * Carries the details of a transfer problem to a handler. Error, action, status, paths, items,
 * checksum algorithm and user state are fixed at construction, while hrsvd and eafme stay
 * writable. djwsc holds the allowed watoz flags and ejrhn tests a value against it. sziha uses
 * that test to validate a behavior, and apohi checks a name against the characters in qavaa.
 */
using System;

using Rebex.IO;
using ffmtn = Rebex.IO.FileSystemItem;

// ReSharper disable CheckNamespace

namespace przdo
{
    internal class ggkts : EventArgs
    {
        public Exception lmpdm
        {
            get;
            private set;
        }

        public TransferAction mmgfr
        {
            get;
            private set;
        }

        public ahiok wqubu
        {
            get;
            private set;
        }

        public string eqelo
        {
            get;
            private set;
        }

        public qdtbd lwtes
        {
            get;
            private set;
        }

        public string bjblb
        {
            get;
            private set;
        }

        public ffmtn spunn
        {
            get;
            private set;
        }

        public watoz djwsc
        {
            get;
            private set;
        }

        public char[] qavaa
        {
            get;
            private set;
        }

        public ChecksumAlgorithm? rmsvh
        {
            get;
            private set;
        }

        public object ydsri
        {
            get;
            private set;
        }

        public watoz hrsvd { get; set; }

        public string eafme { get; set; }
        
        /// <summary>
        /// There are two separate failures. A value Enum.IsDefined does not know gives
        /// ArgumentException, and a known value not allowed by djwsc gives
        /// InvalidOperationException. Flag combinations without their own named member fail the
        /// first check.
        /// </summary>
        public void sziha(watoz behavior, string name)
        {
            if (Enum.IsDefined(typeof(watoz), behavior) == false) {
                throw new ArgumentException(roihn.ihwnc(bg.ck(33542), name), bg.ck(22062));
            }
            if (!ejrhn(behavior)) {
                throw new InvalidOperationException(roihn.ihwnc(bg.ck(33751), name));
            }
        }

        /// <summary>
        /// Rejects null, then empty, then any name containing a character from qavaa, each with its
        /// own exception.
        /// </summary>
        public void apohi(string name)
        {
            if (name is null) {
                throw new ArgumentNullException(bg.ck(22062), bg.ck(32869));
            }

            if (name.Length == 0) {
                throw new ArgumentException(bg.ck(21999), bg.ck(22062));
            }

            if (name.IndexOfAny(qavaa) >= 0) {
                throw new ArgumentException(roihn.ihwnc(bg.ck(33419), name), bg.ck(22062));
            }
        }

        internal ggkts(ffmtn sourceItem, Exception error, TransferAction action, ahiok status, string localPath, qdtbd remoteItem, string remotePath, ffmtn item, watoz requestedBehavior, watoz allowedBehavior, char[] invalidChars, ChecksumAlgorithm? checksumAlgorithm, object userState)
        {
            lmpdm = error;
            mmgfr = action;
            wqubu = status;
            eqelo = localPath;
            lwtes = remoteItem;
            bjblb = remotePath;
            spunn = item;
            hrsvd = requestedBehavior;
            djwsc = allowedBehavior;
            qavaa = invalidChars;
            rmsvh = checksumAlgorithm;
            ydsri = userState;

            // djwsc is assigned above, so ejrhn already sees the allowed flags here. eafme stays
            // null when watoz.lfdct is not allowed or there is no source item.
            if (ejrhn(watoz.lfdct) && sourceItem is not null) {
                eafme = gcjxi.wehxf(sourceItem.Name);
            }
        }

        /// <summary>
        /// True when every bit of behavior is also set in djwsc. With djwsc 5, behavior 4 gives 4
        /// &amp; 5 = 4 and passes, while 6 gives 4 and fails; behavior 0 always passes.
        /// </summary>
        public bool ejrhn(watoz behavior)
        {
            return (behavior & djwsc) == behavior;
        }
    }
}
