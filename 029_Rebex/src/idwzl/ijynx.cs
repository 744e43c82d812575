/*
 * Counts TLS 1.3 records read and written and signals, through a task, when either count reaches
 * the key-change limit fafep, so a key update can be started. Each zjzmj (read) or edeau (write)
 * call increments its count and refuses to go past ulong.MaxValue. Once the limit is met, the call
 * completes the key-update source with wzupm or ezuja. ShareAsReadCounter and ShareAsWriteCounter
 * wrap a counter in a SplitRecordCounter, which pairs it with a fresh counter for the other
 * direction and exposes its own task. Sharing also moves disposal to the wrapper. Null is a
 * singleton that counts nothing and reports hepud as already completed.
 */
using System;
using Rebex.Net.Tls13;
using uasit = System.Threading.Tasks.Task;

namespace idwzl
{
    internal class ijynx : cehhk, vpkhf, whnxf, draeq, IDisposable
    {
        /// <summary>
        /// Shared by all users, so its overrides never change state and its Dispose does nothing.
        /// </summary>
        private static readonly ijynx NullInstance = new NullRecordCounter();

        private ulong _readRecordsCount;
        private ulong _writeRecordsCount;
        private clydx<yvkml> _keyUpdateSource;
        private bool _isShared;
        /// <summary>
        /// Count at which a key update is signalled; the parameterless constructor uses
        /// ulong.MaxValue, so only a count reaching that value signals.
        /// </summary>
        private ulong _recordLimitKeyChange;
        public static ijynx Null => NullInstance;

        public ijynx()
          : this(0UL, 0UL, ulong.MaxValue)
        {
        }

        /// <summary>
        /// The argument becomes the key-change limit, not a starting count; both counts start at 0.
        /// </summary>
        public ijynx(ulong currentRecordNumber)
          : this(0UL, 0UL, currentRecordNumber)
        {
        }

        private ijynx(ulong readRecordsCount, ulong writeRecordsCount, ulong recordLimitKeyChange)
        {
            _readRecordsCount = readRecordsCount;
            _writeRecordsCount = writeRecordsCount;
            fafep = recordLimitKeyChange;
            // Every instance gets its own key-update source, including subclasses through this
            // constructor, so Copy and With never share a pending task.
            KeyUpdateSource = new clydx<yvkml>();
            IsShared = false;
        }

        public virtual ulong laacp
        {
            get
            {
                return _readRecordsCount;
            }
        }

        public virtual ulong kdtzu
        {
            get
            {
                return _writeRecordsCount;
            }
        }

        protected clydx<yvkml> KeyUpdateSource
        {
            get
            {
                return _keyUpdateSource;
            }
            private set
            {
                _keyUpdateSource = value;
            }
        }

        protected bool IsShared
        {
            get
            {
                return _isShared;
            }
            private set
            {
                _isShared = value;
            }
        }

        public void Unshare()
        {
            IsShared = false;
        }

        /// <summary>
        /// Example with limit 3: the third call raises the count to 3, completes the source with
        /// wzupm and returns 3. xackl reads laacp for the nonce before calling this, so each record
        /// is decrypted with the count of the records before it.
        /// </summary>
        public virtual ulong zjzmj()
        {
            // The check comes before the increment, so the count cannot wrap to 0 and repeat an
            // earlier value.
            if (_readRecordsCount == ulong.MaxValue)
                throw new Tls13Exception("TLS 1.3 Record counter overflow.");
            ++_readRecordsCount;
            if (_readRecordsCount >= fafep)
                KeyUpdateSource.nitcy(yvkml.wzupm);
            return _readRecordsCount;
        }

        /// <summary>
        /// Mirror of zjzmj for writes. lazxm calls it once per record after that record is written,
        /// so each record's nonce uses the count of the records written before it.
        /// </summary>
        public virtual ulong edeau()
        {
            if (_writeRecordsCount == ulong.MaxValue)
                throw new Tls13Exception("TLS 1.3 Record counter overflow.");
            ++_writeRecordsCount;
            if (_writeRecordsCount >= fafep)
                KeyUpdateSource.nitcy(yvkml.ezuja);
            return _writeRecordsCount;
        }

        public virtual ulong fafep
        {
            get
            {
                return _recordLimitKeyChange;
            }
            private set
            {
                _recordLimitKeyChange = value;
            }
        }

        public virtual System.Threading.Tasks.Task<yvkml> ajwzm
        {
            get
            {
                return KeyUpdateSource.rwslw;
            }
        }

        public override string ToString()
        {
            return buqhy.zkafa("ReadRecordsCount: {0}, WriteRecordsCount: {1}, MaxRecordLimitBeforeKeyUpdate: {2}", (object) laacp, (object) kdtzu, (object) fafep);
        }

        /// <summary>
        /// A null argument keeps the current value. The result is a new counter with a new,
        /// uncompleted key-update source and IsShared false.
        /// </summary>
        public ijynx With(ulong? readRecordsCount = null, ulong? writeRecordsCount = null, ulong? recordLimitKeyChange = null)
        {
            ulong? nullable1 = readRecordsCount;
            ulong valueOrDefault1 = nullable1.HasValue ? nullable1.GetValueOrDefault() : _readRecordsCount;
            ulong? nullable2 = writeRecordsCount;
            ulong valueOrDefault2 = nullable2.HasValue ? nullable2.GetValueOrDefault() : _writeRecordsCount;
            ulong? nullable3 = recordLimitKeyChange;
            ulong valueOrDefault3 = nullable3.HasValue ? nullable3.GetValueOrDefault() : fafep;
            return new ijynx(valueOrDefault1, valueOrDefault2, valueOrDefault3);
        }

        /// <summary>
        /// Marks this counter shared so its own Dispose leaves its source alone. The returned
        /// wrapper later unshares and disposes it.
        /// </summary>
        public virtual ijynx ShareAsReadCounter()
        {
            IsShared = true;
            return new SplitRecordCounter(this, null);
        }

        public virtual ijynx ShareAsWriteCounter()
        {
            IsShared = true;
            return new SplitRecordCounter(null, this);
        }

        public virtual ijynx Copy()
        {
            return With(new ulong?(), new ulong?(), new ulong?());
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Calls cunss on the key-update source only when this counter is not shared and the source
        /// has not completed, so a limit that was already signalled stays observable after
        /// disposal.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!IsShared && !((uasit)KeyUpdateSource.rwslw).IsCompleted)
            {
                KeyUpdateSource.cunss();
            }
        }


        /// <summary>
        /// Pairs a read counter and a write counter. Its own key-update source is separate from
        /// both and completes when an inner source completes during a call on this wrapper.
        /// </summary>
        private class SplitRecordCounter : ijynx
        {
            private readonly ijynx _readCounter;
            private readonly ijynx _writeCounter;
            private readonly clydx<yvkml> _combinedKeyUpdateSource;

            public SplitRecordCounter(
              ijynx readCounter = null,
              ijynx writeCounter = null)
            {
                // A missing side is created fresh with the other side's limit, so both directions
                // use the same key-change limit.
                _readCounter = readCounter ?? new ijynx(writeCounter.fafep);
                _writeCounter = writeCounter ?? new ijynx(readCounter.fafep);
                _combinedKeyUpdateSource = new clydx<yvkml>();
            }

            public override ulong laacp
            {
                get
                {
                    return _readCounter.laacp;
                }
            }

            public override ulong kdtzu
            {
                get
                {
                    return _writeCounter.kdtzu;
                }
            }

            public override ulong zjzmj()
            {
                // Sampling completion before the call means the combined source is completed only
                // on the call where the inner limit is first reached, not on later calls after the
                // inner task is already done.
                bool wasCompleted = ((uasit)_readCounter.ajwzm).IsCompleted;
                ulong num = _readCounter.zjzmj();
                if (((uasit)_readCounter.ajwzm).IsCompleted && !wasCompleted)
                    _combinedKeyUpdateSource.nitcy(yvkml.wzupm);
                return num;
            }

            public override ulong edeau()
            {
                bool wasCompleted = ((uasit)_writeCounter.ajwzm).IsCompleted;
                ulong num = _writeCounter.edeau();
                // Write-side limits are relayed as ezuja, the write-direction value.
                if (((uasit)_writeCounter.ajwzm).IsCompleted && !wasCompleted)
                    _combinedKeyUpdateSource.nitcy(yvkml.ezuja);
                return num;
            }

            /// <summary>
            /// Reports the read side's limit only.
            /// </summary>
            public override ulong fafep
            {
                get
                {
                    return _readCounter.fafep;
                }
            }

            /// <summary>
            /// Copies both sides, so the copy has the same counts and limits but new key-update
            /// sources.
            /// </summary>
            public override ijynx Copy()
            {
                return new SplitRecordCounter(_readCounter.Copy(), _writeCounter.Copy());
            }

            public override System.Threading.Tasks.Task<yvkml> ajwzm
            {
                get
                {
                    return _combinedKeyUpdateSource.rwslw;
                }
            }

            /// <summary>
            /// Acts only if the wrapper is not itself shared. It then runs base disposal for its
            /// own source and unshares and disposes each inner counter, so they can release their
            /// sources.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (!IsShared)
                {
                    base.Dispose(disposing);
                    _writeCounter.Unshare();
                    _writeCounter.Dispose();
                    _readCounter.Unshare();
                    _readCounter.Dispose();
                }
            }
        }

        private class NullRecordCounter : ijynx
        {
            public override ulong laacp
            {
                get
                {
                    return 0UL;
                }
            }

            public override ulong kdtzu
            {
                get
                {
                    return 0UL;
                }
            }

            public override ulong zjzmj()
            {
                return 0UL;
            }

            public override ulong edeau()
            {
                return 0UL;
            }

            public override ulong fafep
            {
                get
                {
                    return 0UL;
                }
            }

            /// <summary>
            /// Already completed with hepud, so awaiting it never blocks.
            /// </summary>
            public override System.Threading.Tasks.Task<yvkml> ajwzm
            {
                get
                {
                    return uasit.FromResult<yvkml>(yvkml.hepud);
                }
            }

            public override string ToString()
            {
                return "NullRecordCounter";
            }

            public override ijynx ShareAsReadCounter()
            {
                return this;
            }

            public override ijynx ShareAsWriteCounter()
            {
                return this;
            }

            public override ijynx Copy()
            {
                return this;
            }

            protected override void Dispose(bool disposing)
            {
            }
        }
    }
}
