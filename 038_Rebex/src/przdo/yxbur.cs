/*
 * Forwards log messages and data dumps to an optional target writer, filling in its own source
 * type and object id. It drops everything when no target is set or the target's level is above the
 * message's. ScopedLogger views share one owner but carry their own source, id and optional
 * prefix, can move zorkc messages to dgbne, and then write through the owner. While a
 * DataHidingScope is open, dumps at or below zknnd are replaced by a one-line summary with the
 * byte count.
 */
using System;
using przdo;

namespace przdo
{
    internal partial class yxbur : deuhv, lppqo, wgbsj
    {
        private readonly System.Type sourceType;

        private readonly int objectId;

        /// <summary>
        /// Set only by DataHidingScope; WriteData checks it for every dump, including those coming
        /// from ScopedLogger views.
        /// </summary>
        private bool dataHidden;

        private lppqo target;

        private bool hidingDisabled;

        public lppqo kupcx
        {
            get
            {
                return this.target;
            }
            set
            {
                this.target = value;
            }
        }

        public System.Type njaam
        {
            get
            {
                return this.sourceType;
            }
        }

        public int iejhw
        {
            get
            {
                return this.objectId;
            }
        }

        public static wgbsj asnvh
        {
            get
            {
                // Shared instance built with no target, so until one is set its level is qfxbh and
                // messages are dropped.
                return yxbur.emptyInstance;
            }
        }

        public bool nxdfy
        {
            get
            {
                return this.dataHidden;
            }
        }

        public bool mdetz
        {
            get
            {
                return this.hidingDisabled;
            }
            set
            {
                this.hidingDisabled = value;
            }
        }

        public jvmqm sdkhx
        {
            get
            {
                lppqo lppqo = this.kupcx;
                if (lppqo != null)
                {
                    return lppqo.sdkhx;
                }
                // With no target the level reported is qfxbh.
                return jvmqm.qfxbh;
            }
        }

        jvmqm lppqo.sdkhx
        {
            get
            {
                return this.sdkhx;
            }
            set
            {
                // The level cannot be set through this view; it always comes from the target.
                throw new InvalidOperationException(bg.ck(20900));
            }
        }

        private yxbur()
        {
        }

        public yxbur(Type source, int? id, lppqo writer = null)
        {
            this.kupcx = writer;
            this.sourceType = source;
            // A null id becomes 0.
            this.objectId = id.GetValueOrDefault(0);
        }

        public void nlbcj(jvmqm level, string area, string message)
        {
            this.WriteMessage(level, null, null, area, message);
        }

        void lppqo.lztxf(jvmqm level, Type source, int id, string area, string message)
        {
            this.WriteMessage(level, null, null, area, message);
        }

        public void htcce(jvmqm level, string area, string message, byte[] buffer, int offset, int count)
        {
            this.WriteData(level, null, null, area, message, buffer, offset, count);
        }

        void lppqo.nwbrn(jvmqm level, Type source, int id, string area, string message, byte[] buffer, int offset, int count)
        {
            this.WriteData(level, null, null, area, message, buffer, offset, count);
        }

        private void WriteMessage(jvmqm level, Type source, int? id, string area, string message)
        {
            // The target is read once into a local, so the level check and the write use the same
            // writer even if kupcx is replaced meanwhile.
            lppqo lppqo = this.kupcx;
            if (lppqo != null)
            {
                if (lppqo.sdkhx > level)
                {
                    return;
                }
                // A null source or id falls back to this instance's own values; ScopedLogger
                // always passes its own.
                lppqo.lztxf(level, source ?? this.sourceType, id.GetValueOrDefault(this.objectId), area, message);
            }
        }

        private void WriteData(jvmqm level, Type source, int? id, string area, string message, byte[] buffer, int offset, int count)
        {
            lppqo lppqo = this.kupcx;
            if (lppqo == null || lppqo.sdkhx > level)
            {
                return;
            }
            // Example: with hiding active and the level at or below zknnd, a 512-byte dump becomes
            // one text entry built from the trimmed message and 512 through bg.ck(24128), and no
            // bytes reach the target.
            if (this.dataHidden && level <= jvmqm.zknnd)
            {
                message = roihn.ozcij(bg.ck(24128), message.TrimEnd(), count);
                lppqo.lztxf(level, source ?? this.sourceType, id.GetValueOrDefault(this.objectId), area, message);
                return;
            }
            lppqo.nwbrn(level, source ?? this.sourceType, id.GetValueOrDefault(this.objectId), area, message, buffer, offset, count);
        }

        public IDisposable kkvrp(bool hide)
        {
            // When hiding is disabled through mdetz, or hide is false, default(mmaef) is returned
            // and dataHidden stays unchanged.
            if (this.mdetz || !hide)
            {
                return default(yxbur.mmaef);
            }
            return new yxbur.DataHidingScope(this);
        }

        /// <summary>
        /// Each factory returns a new view; nothing is cached, and views read the owner's current
        /// target on every write.
        /// </summary>
        public lppqo wafra()
        {
            return new yxbur.ScopedLogger(this, this.sourceType, this.objectId, null, false);
        }

        public lppqo nrsmd(Type source, int? id)
        {
            return new yxbur.ScopedLogger(this, source ?? this.sourceType, id.GetValueOrDefault(this.objectId), null, false);
        }

        public lppqo hdibd(string prefix)
        {
            return new yxbur.ScopedLogger(this, this.sourceType, this.objectId, prefix, false);
        }

        public lppqo ceyyh()
        {
            // The only factory that sets lowerInfoLevel.
            return new yxbur.ScopedLogger(this, this.sourceType, this.objectId, null, true);
        }

        public deuhv erwbk(Type source, int? id)
        {
            return new yxbur.ScopedLogger(this, source ?? this.sourceType, id.GetValueOrDefault(this.objectId), null, false);
        }

        private static readonly yxbur emptyInstance = new yxbur();

        private class DataHidingScope : IDisposable
        {
            public DataHidingScope(yxbur owner)
            {
                // Nested hiding is rejected rather than counted, so closing an inner scope cannot
                // clear hiding for an outer one.
                if (owner.dataHidden)
                {
                    throw new InvalidOperationException(bg.ck(24184));
                }
                this.owner = owner;
                this.owner.dataHidden = true;
            }

            public void Dispose()
            {
                // Clears the flag unconditionally; disposing twice leaves it false.
                this.owner.dataHidden = false;
            }

            private readonly yxbur owner;
        }

        private class ScopedLogger : deuhv, lppqo, wgbsj
        {
            private readonly yxbur owner;

            private readonly Type sourceType;

            private readonly int objectId;

            private readonly string prefix;

            private readonly bool lowerInfoLevel;

            public ScopedLogger(yxbur owner, Type source, int id, string prefix, bool lowerInfoLevel)
            {
                this.owner = owner;
                this.sourceType = source;
                this.objectId = id;
                this.prefix = prefix;
                this.lowerInfoLevel = lowerInfoLevel;
            }

            public jvmqm sdkhx
            {
                get
                {
                    return this.owner.sdkhx;
                }
            }

            jvmqm lppqo.sdkhx
            {
                get
                {
                    return this.owner.sdkhx;
                }
                // Forwards to the owner's explicit setter, which throws InvalidOperationException.
                set
                {
                    ((lppqo)this.owner).sdkhx = value;
                }
            }

            public void nlbcj(jvmqm level, string area, string message)
            {
                if (this.Prepare(ref level, ref message))
                {
                    this.owner.WriteMessage(level, this.sourceType, new int?(this.objectId), area, message);
                }
            }

            void lppqo.lztxf(jvmqm level, Type source, int id, string area, string message)
            {
                this.nlbcj(level, area, message);
            }

            public void htcce(jvmqm level, string area, string message, byte[] buffer, int offset, int count)
            {
                if (this.Prepare(ref level, ref message))
                {
                    this.owner.WriteData(level, this.sourceType, new int?(this.objectId), area, message, buffer, offset, count);
                }
            }

            void lppqo.nwbrn(jvmqm level, Type source, int id, string area, string message, byte[] buffer, int offset, int count)
            {
                this.htcce(level, area, message, buffer, offset, count);
            }

            private bool Prepare(ref jvmqm level, ref string message)
            {
                // The lowering happens before the filter, so a zorkc message is kept or dropped by
                // the threshold for dgbne.
                if (level == jvmqm.zorkc && this.lowerInfoLevel)
                {
                    level = jvmqm.dgbne;
                }
                // Filtering here avoids building the prefixed string for messages the owner would
                // drop; WriteMessage still checks the target again.
                if (this.owner.sdkhx > level)
                {
                    return false;
                }
                if (this.prefix != null)
                {
                    // The prefix is joined directly in front of the message with no separator.
                    message = this.prefix + message;
                }
                return true;
            }
        }
    }
}
