/*
 * Routes log messages from an owning object to an optional Rebex.ILogWriter, stamping each with
 * the object's type and numeric id and dropping messages below the writer's level. Direct calls go
 * through WriteCore or WriteDataCore. rhgqg and jooks return ScopedWriter instances that point
 * back at this holder, so a writer swapped in through qaoxm later reaches every scope at once. A
 * scope can substitute its own type and id, add a prefix and downgrade Info to Debug before it
 * delegates back here.
 */
using System;

namespace kyuro
{
    /// <summary>
    /// Internal logger holder.
    /// </summary>
    internal class mkyym : Rebex.ILogWriter, eugoq, ktcjb
    {
        public Rebex.ILogWriter qaoxm
        {
            get
            {
                return this.writer;
            }
            set
            {
                this.writer = value;
            }
        }

        /// <summary>
        /// Shared holder built by the private constructor with no writer, so anything written to it
        /// is dropped.
        /// </summary>
        public static eugoq owbfj
        {
            get
            {
                return mkyym.emptyInstance;
            }
        }

        public bool nhhdj
        {
            get
            {
                return this.enabled;
            }
            set
            {
                this.enabled = value;
            }
        }

        /// <summary>
        /// Reads the writer on each call, so it follows any later change made through qaoxm, and it
        /// reports Off when no writer is attached.
        /// </summary>
        public Rebex.LogLevel Level
        {
            get
            {
                Rebex.ILogWriter currentWriter;
                if ((currentWriter = this.qaoxm) != null)
                {
                    return currentWriter.Level;
                }
                return Rebex.LogLevel.Off;
            }
        }

        Rebex.LogLevel Rebex.ILogWriter.Level
        {
            get
            {
                return this.Level;
            }
        }

        private mkyym()
        {
        }

        /// <summary>
        /// A null objectId is stored as 0, which then becomes the default id for every message and
        /// scope.
        /// </summary>
        public mkyym(Type objectType, int? objectId, Rebex.ILogWriter logger = null)
        {
            this.qaoxm = logger;
            this.objectType = objectType;
            this.objectId = objectId.GetValueOrDefault();
        }

        public void qeasf(Rebex.LogLevel level, string area, string message)
        {
            this.WriteCore(level, null, null, area, message);
        }

        /// <summary>
        /// The type and id supplied by the caller are ignored, and the holder's own objectType and
        /// objectId are used instead.
        /// </summary>
        void Rebex.ILogWriter.Write(Rebex.LogLevel level, Type type, int id, string area, string message)
        {
            this.WriteCore(level, null, null, area, message);
        }

        public void sotij(Rebex.LogLevel level, string area, string message, byte[] buffer, int offset, int length)
        {
            this.WriteDataCore(level, null, null, area, message, buffer, offset, length);
        }

        void Rebex.ILogWriter.Write(Rebex.LogLevel level, Type type, int id, string area, string message, byte[] buffer, int offset, int length)
        {
            this.WriteDataCore(level, null, null, area, message, buffer, offset, length);
        }

        private void WriteCore(Rebex.LogLevel level, Type type, int? id, string area, string message)
        {
            Rebex.ILogWriter currentWriter;
            // The writer is read once into a local so the null check and the call use the same
            // instance. A message passes only when its level is at or above the writer's threshold
            // in LogLevel order.
            if ((currentWriter = this.qaoxm) != null && currentWriter.Level <= level)
            {
                // A null type or id falls back to the holder's values, which lets scoped writers
                // override them while direct calls keep the defaults.
                currentWriter.Write(level, type ?? this.objectType, id.GetValueOrDefault(this.objectId), area, message);
            }
        }

        private void WriteDataCore(Rebex.LogLevel level, Type type, int? id, string area, string message, byte[] buffer, int offset, int length)
        {
            Rebex.ILogWriter currentWriter;
            if ((currentWriter = this.qaoxm) != null && currentWriter.Level <= level)
            {
                // With hideData set, payloads at levels up to Verbose are not forwarded; for
                // example, message "Sent: " with length 12 becomes "Sent: (12 hidden bytes)."
                // after trailing whitespace is trimmed.
                if (this.hideData && level <= Rebex.LogLevel.Verbose)
                {
                    message = aqiem.szbrc("{0} ({1} hidden bytes).", new object[]
                    {
                        message.TrimEnd(new char[0]),
                        length
                    });
                    currentWriter.Write(level, type ?? this.objectType, id.GetValueOrDefault(this.objectId), area, message);
                    return;
                }
                currentWriter.Write(level, type ?? this.objectType, id.GetValueOrDefault(this.objectId), area, message, buffer, offset, length);
            }
        }

        public Rebex.ILogWriter rhgqg()
        {
            return new mkyym.ScopedWriter(this, this.objectType, this.objectId, null, false);
        }

        /// <summary>
        /// A null type falls back to this holder's objectType and a null id to its objectId, and
        /// the scope gets no prefix and leaves Info unchanged.
        /// </summary>
        public ktcjb jooks(Type type, int? id)
        {
            mkyym holder = this;
            Type scopeType;
            if ((scopeType = type) == null)
            {
                scopeType = this.objectType;
            }
            return new mkyym.ScopedWriter(holder, scopeType, id.GetValueOrDefault(this.objectId), null, false);
        }

        private readonly Type objectType;

        private readonly int objectId;

        private bool hideData;

        private Rebex.ILogWriter writer;

        private bool enabled;

        private static readonly mkyym emptyInstance = new mkyym();

        /// <summary>
        /// Holds a reference to its holder rather than to the writer, so its level and output
        /// follow the holder's current writer.
        /// </summary>
        private class ScopedWriter : ktcjb, Rebex.ILogWriter, eugoq
        {
            public ScopedWriter(mkyym holder, Type type, int id, string prefix, bool infoToDebug)
            {
                this.holder = holder;
                this.type = type;
                this.id = id;
                this.prefix = prefix;
                this.infoToDebug = infoToDebug;
            }

            public Rebex.LogLevel Level
            {
                get
                {
                    return this.holder.Level;
                }
            }

            Rebex.LogLevel Rebex.ILogWriter.Level
            {
                get
                {
                    return this.holder.Level;
                }
            }

            public void qeasf(Rebex.LogLevel level, string area, string message)
            {
                if (this.AdjustMessage(ref level, ref message))
                {
                    this.holder.WriteCore(level, this.type, new int?(this.id), area, message);
                }
            }

            /// <summary>
            /// The caller's type and id are ignored in favour of the scope's own.
            /// </summary>
            void Rebex.ILogWriter.Write(Rebex.LogLevel level, Type objectType, int objectId, string area, string message)
            {
                this.qeasf(level, area, message);
            }

            public void sotij(Rebex.LogLevel level, string area, string message, byte[] buffer, int offset, int length)
            {
                if (this.AdjustMessage(ref level, ref message))
                {
                    this.holder.WriteDataCore(level, this.type, new int?(this.id), area, message, buffer, offset, length);
                }
            }

            void Rebex.ILogWriter.Write(Rebex.LogLevel level, Type objectType, int objectId, string area, string message, byte[] buffer, int offset, int length)
            {
                this.sotij(level, area, message, buffer, offset, length);
            }

            /// <summary>
            /// Returns false to drop the message before any prefixing. The Info-to-Debug remap runs
            /// first, so both the level check and the holder see the remapped level, and only
            /// messages that pass receive the prefix.
            /// </summary>
            private bool AdjustMessage(ref Rebex.LogLevel level, ref string message)
            {
                if (level == Rebex.LogLevel.Info && this.infoToDebug)
                {
                    level = Rebex.LogLevel.Debug;
                }
                if (this.holder.Level > level)
                {
                    return false;
                }
                if (this.prefix != null)
                {
                    message = this.prefix + message;
                }
                return true;
            }

            private readonly mkyym holder;

            private readonly Type type;

            private readonly int id;

            private readonly string prefix;

            private readonly bool infoToDebug;
        }
    }
}
