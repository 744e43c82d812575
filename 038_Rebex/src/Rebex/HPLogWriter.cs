namespace Rebex
{
    using System;
    using System.Threading;

    /// <summary>
    /// Log entries destination for Rebex library (HP mode).
    /// </summary>
    /// <threadsafety static="true" instance="true"/>
    public sealed class HPLogWriter : LogWriterBase
    {
        private int _disposed;
        private readonly LogWriteCallback _writeMethod;
        private static LogWriteCallback _mainLogWriter;

        /// <summary>
        /// Initializes a new instance of the <see cref="HPLogWriter"/> class where Log
        /// is redirected to a designated method.
        /// </summary>
        public HPLogWriter(LogWriteCallback writeMethod) : this(LogLevel.Info, writeMethod) { }

        public HPLogWriter(LogLevel level, LogWriteCallback writeMethod)
        {
            this.Level = level;
            this._writeMethod = writeMethod;
        }

        /// <summary>
        /// Reads the flag through CompareExchange with equal values, giving a fenced read without
        /// changing it.
        /// </summary>
        protected override bool IsClosed => Interlocked.CompareExchange(ref this._disposed, 0, 0) != 0;

        protected override void Dispose(bool disposing)
        {
            // single exec
            if (Interlocked.Exchange(ref this._disposed, 1) != 0) return;
            base.Dispose(disposing);
        }

        public override void Write(LogLevel level, Type objectType, int objectId, string area, string message)
        {
            if (this.IsClosed) throw new ObjectDisposedException(this.GetType().Name);

            // Entries below the configured level are dropped; Off is checked separately so it is
            // never written even when Level is at or below it.
            if (level < Level) return;
            if (level == LogLevel.Off) return;

            // A null type yields an empty name, so the area reads "(objectId)area".
            string name = objectType == null ? string.Empty : objectType.Name;

            // write log
            if (this._writeMethod != null && message != null)
            {
                // Entries with a null message are skipped. Example: type Foo, id 7, area "Read"
                // gives "Foo(7)Read".
                this._writeMethod("Rebex", String.Format("{0}({1}){2}", name, objectId, area), message);
            }
        }

        protected override void WriteMessage(string message)
        {
            if (this.IsClosed) throw new ObjectDisposedException(this.GetType().Name);

            // write log
            if (this._writeMethod != null && message != null)
            {
                this._writeMethod("Rebex", "", message);
            }
        }

        /// <summary>
        /// Gets a custom logwriter that will recieve all logs from all Rebex operations
        /// if there is no custom log writer attached to the operation. Can be used to redirect all logs
        /// into a file. This log writer should be set only once - at the beggining of the application.
        /// </summary>
        public static LogWriteCallback MainLogWriter
        {
            get { return _mainLogWriter; }
            // Only the first non-null value is stored; later assignments, including null, are
            // ignored, so the process-wide callback cannot be replaced once set.
            set { Interlocked.CompareExchange(ref _mainLogWriter, value, null); }
        }

        public static void WriteLog(string className, string func, string message)
        {
            // The getter is read twice, but since the value never changes after it is set, it
            // cannot become null between the check and the call.
            if (MainLogWriter != null)
            {
                MainLogWriter("Rebex", string.Format("{0}.{1}", className, func), message);
            }
        }
    }
}
