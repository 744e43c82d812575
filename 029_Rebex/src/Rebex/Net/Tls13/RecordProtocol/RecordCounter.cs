/*
 * Counts the TLS 1.3 records read and written under the current keys, and completes a task when
 * either count reaches the limit at which a key update is due. A plain counter holds both counts
 * and a single completion source, which the first direction to reach the limit completes with
 * Receive or Send. CloneReadCounter and CloneWriteCounter put this counter and a fresh counter for
 * the other direction into a composite, which forwards increments and raises its own task. While a
 * composite holds a counter, that counter's Dispose does nothing until the composite is disposed.
 * The shared Null instance counts nothing and reports a task that has already finished.
 */
using System;
using System.Threading.Tasks;

using Rebex.Net.DataFlow;

namespace Rebex.Net.Tls13.RecordProtocol
{
    internal class RecordCounter : IReadRecordCounter, IReadRecordStatistics, IWriteRecordCounter, IWriteRecordStatistics, IDisposable
    {
        private ulong _readRecordsCount;
        private ulong _writeRecordsCount;
        
        /// <summary>
        /// A single instance shared by the whole process, so its Dispose does nothing and its
        /// clones return itself.
        /// </summary>
        private static readonly RecordCounter _nullRecordCounter = new NullRecordCounter();
        public static RecordCounter Null => _nullRecordCounter;

        /// <summary>
        /// With a limit of ulong.MaxValue, the task completes only when a count reaches
        /// ulong.MaxValue, which is the last increment allowed before overflow is refused.
        /// </summary>
        public RecordCounter() : this(0, 0, ulong.MaxValue)
        {
        }

        public RecordCounter(ulong maxRecordLimitBeforeKeyUpdate) : this(0, 0, maxRecordLimitBeforeKeyUpdate)
        {
        }

        private RecordCounter(ulong initialReadRecordCounter, ulong initialRecordWriteCounter, ulong maxRecordLimitBeforeKeyUpdate)
        {
            this._readRecordsCount = initialReadRecordCounter;
            this._writeRecordsCount = initialRecordWriteCounter;
            this.MaxRecordLimitBeforeKeyUpdate = maxRecordLimitBeforeKeyUpdate;
            // One completion source serves both directions, so the result holds only the first
            // direction to reach the limit, and later TrySetResult calls have no effect.
            this.MaxRecordLimitTcs = new Rebex.Tasks.PreventInliningTaskCompletionSource<DataRequestType>();
            this.IsOwnedByCompositeCounter = false;
        }

        // overwritten in NullRecordCounter and composite counter
        public virtual ulong ReadRecordsCount => _readRecordsCount;

        // overwritten in NullRecordCounter and composite counter
        public virtual ulong WriteRecordsCount => _writeRecordsCount;

        protected Rebex.Tasks.PreventInliningTaskCompletionSource<DataRequestType> MaxRecordLimitTcs { get; private set; }
        
        protected bool IsOwnedByCompositeCounter { get; private set; }

        /// <summary>
        /// Clears the ownership flag so that the next Dispose of this counter cancels its pending
        /// task; the composite calls this just before it disposes the counters it wraps.
        /// </summary>
        public void NotifyCompositeCounterDisposed()
        {
            this.IsOwnedByCompositeCounter = false;
        }

        // overwritten in NullRecordCounter and composite counter
        public virtual ulong IncrementReadRecordsCount()
        {
            // The check runs before the add, so the count never wraps to zero, and every call on a
            // counter at ulong.MaxValue throws.
            if (this._readRecordsCount == ulong.MaxValue)
            {
                throw new Tls13Exception("TLS 1.3 Record counter overflow.");
            }
            this._readRecordsCount += 1;
            // With a limit of 3, the third call returns 3 and completes the task with Receive;
            // later calls still meet the condition, but TrySetResult keeps the first result.
            if (this._readRecordsCount >= this.MaxRecordLimitBeforeKeyUpdate)
            {
                this.MaxRecordLimitTcs.TrySetResult(DataRequestType.Receive);
            }
            return this._readRecordsCount;
        }

        // overwritten in NullRecordCounter and composite counter
        public virtual ulong IncrementWriteRecordsCount()
        {
            if (this._writeRecordsCount == ulong.MaxValue)
            {
                throw new Tls13Exception("TLS 1.3 Record counter overflow.");
            }
            this._writeRecordsCount += 1;
            if (this._writeRecordsCount >= this.MaxRecordLimitBeforeKeyUpdate)
            {
                this.MaxRecordLimitTcs.TrySetResult(DataRequestType.Send);
            }
            return this._writeRecordsCount;
        }

        public virtual ulong MaxRecordLimitBeforeKeyUpdate { get; private set; }
        
        public virtual Task<DataRequestType> WhenMaxRecordLimitReachedTask => this.MaxRecordLimitTcs.Task;

        public override string ToString()
        {
            return StringUtil.Format("ReadRecordsCount: {0}, WriteRecordsCount: {1}, MaxRecordLimitBeforeKeyUpdate: {2}", this.ReadRecordsCount, this.WriteRecordsCount, this.MaxRecordLimitBeforeKeyUpdate);
        }

        /// <summary>
        /// Builds a new plain counter from each given value, or from this instance's own field
        /// where the argument is null; the copy gets its own completion source and is not owned.
        /// </summary>
        public RecordCounter With(ulong? readCounter = null, ulong? writeCounter = null, ulong? maxRecordsLimitBeforeUpdate = null)
        {
            ulong readCount = readCounter ?? this._readRecordsCount;
            ulong writeCount = writeCounter ?? this._writeRecordsCount;
            ulong maxRecordsBeforeUpdate = maxRecordsLimitBeforeUpdate ?? this.MaxRecordLimitBeforeKeyUpdate;
            
            return new RecordCounter(readCount, writeCount, maxRecordsBeforeUpdate);
        }

        // overwritten in NullRecordCounter
        public virtual RecordCounter CloneReadCounter()
        {
            // The flag makes this counter's Dispose skip cancelling its task until the composite
            // clears it. The write side is a new counter that starts at zero with this counter's
            // limit.
            this.IsOwnedByCompositeCounter = true;
            return new CompositeReadRecordCounter(readCounter: this, writeCounter: null);
        }

        // overwritten in NullRecordCounter
        public virtual RecordCounter CloneWriteCounter()
        {
            this.IsOwnedByCompositeCounter = true;
            return new CompositeReadRecordCounter(readCounter: null, writeCounter: this);
        }

        // overwritten in NullRecordCounter
        public virtual RecordCounter Clone()
        {
            return With();
        }
        
        public void Dispose()
        {
            this.Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            // A counter held by a composite keeps its task alive, and a task that has already
            // completed with Send or Receive is left as it is.
            if (!this.IsOwnedByCompositeCounter)
            {
                if (!((Task)(this.MaxRecordLimitTcs.Task)).IsCompleted)
                {
                    this.MaxRecordLimitTcs.TrySetCanceled();
                }
            }
        }
        
        #region Composite and null instances

        /// <summary>
        /// Acts as the composite for both clone directions: one side is the counter that was cloned
        /// and the other is created in the constructor.
        /// </summary>
        private class CompositeReadRecordCounter : RecordCounter
        {
            private readonly RecordCounter _readCounter;
            private readonly RecordCounter _writeCounter;
            private readonly Rebex.Tasks.PreventInliningTaskCompletionSource<DataRequestType> _whenMaxRecordLimitReachedTcs;
            
            public CompositeReadRecordCounter(RecordCounter readCounter = null, RecordCounter writeCounter = null)
            {
                // The missing side takes the other side's limit, so both sides start with the same
                // limit, and MaxRecordLimitBeforeKeyUpdate can read it from the read side alone.
                this._readCounter = readCounter ?? new RecordCounter(writeCounter.MaxRecordLimitBeforeKeyUpdate);
                this._writeCounter = writeCounter ?? new RecordCounter(readCounter.MaxRecordLimitBeforeKeyUpdate);
                this._whenMaxRecordLimitReachedTcs = new Rebex.Tasks.PreventInliningTaskCompletionSource<DataRequestType>();
            }
            
            public override ulong ReadRecordsCount => this._readCounter.ReadRecordsCount;
            
            public override ulong WriteRecordsCount => this._writeCounter.WriteRecordsCount;
            
            public override ulong IncrementReadRecordsCount()
            {
                // Because the state is read before the call, the composite task fires only on the
                // increment that itself completes the inner task; an inner task that was already
                // complete never fires it.
                bool maxLimitComplete = ((Task)(this._readCounter.WhenMaxRecordLimitReachedTask)).IsCompleted;
                
                ulong count = this._readCounter.IncrementReadRecordsCount();
                
                if ( !maxLimitComplete && ((Task)(this._readCounter.WhenMaxRecordLimitReachedTask)).IsCompleted)
                {
                    this._whenMaxRecordLimitReachedTcs.TrySetResult(DataRequestType.Receive);
                }

                return count;
            }
            
            public override ulong IncrementWriteRecordsCount()
            {
                bool maxLimitComplete = ((Task)(this._writeCounter.WhenMaxRecordLimitReachedTask)).IsCompleted;
                
                ulong count = this._writeCounter.IncrementWriteRecordsCount();
                
                if ( !maxLimitComplete && ((Task)(this._writeCounter.WhenMaxRecordLimitReachedTask)).IsCompleted)
                {
                    this._whenMaxRecordLimitReachedTcs.TrySetResult(DataRequestType.Send);
                }

                return count;
            }
            
            public override ulong MaxRecordLimitBeforeKeyUpdate => this._readCounter.MaxRecordLimitBeforeKeyUpdate;
            
            public override RecordCounter Clone()
            {
                // Each side is copied through its own Clone, so a plain side becomes an unowned
                // copy with the same counts and limit, and the new composite gets a fresh task.
                return new CompositeReadRecordCounter(this._readCounter.Clone(), this._writeCounter.Clone());
            }
            
            public override Task<DataRequestType> WhenMaxRecordLimitReachedTask => this._whenMaxRecordLimitReachedTcs.Task;

            protected override void Dispose(bool disposing)
            {
                if (!IsOwnedByCompositeCounter)
                {
                    // The base call cancels the completion source that this object received from
                    // the base constructor, which the composite never completes.
                    base.Dispose(disposing);
                    this._whenMaxRecordLimitReachedTcs.TrySetCanceled();
                    
                    // Ownership is cleared before each Dispose; without that, the inner counter's
                    // Dispose would skip cancelling its pending task.
                    this._writeCounter.NotifyCompositeCounterDisposed();
                    this._writeCounter.Dispose();
                    
                    this._readCounter.NotifyCompositeCounterDisposed();
                    this._readCounter.Dispose();
                }                
            }
        }
        
        private class NullRecordCounter : RecordCounter
        {
            public override ulong ReadRecordsCount => 0;
            public override ulong WriteRecordsCount => 0;
            public override ulong IncrementReadRecordsCount()
            {
                return 0;
            }
            public override ulong IncrementWriteRecordsCount()
            {
                return 0;
            }
            public override ulong MaxRecordLimitBeforeKeyUpdate => 0;
            /// <summary>
            /// The task has already finished with Invalid, so code awaiting a key-update signal on
            /// the null counter carries on at once.
            /// </summary>
            public override Task<DataRequestType> WhenMaxRecordLimitReachedTask => Rebex.Tasks.TaskTools.FromResult(DataRequestType.Invalid);
            public override string ToString()
            {
                return "NullRecordCounter";
            }
            public override RecordCounter CloneReadCounter()
            {
                return this;
            }
            public override RecordCounter CloneWriteCounter()
            {
                return this;
            }
            public override RecordCounter Clone()
            {
                // Returns the shared instance itself, as the Clone*Counter methods above do, so a
                // copy stays inert.
                return this;
            }
            protected override void Dispose(bool disposing)
            {
                // Do nothing, null record doesn't have to be disposed
            }
        }
        
        #endregion
    }
}
