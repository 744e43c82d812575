using System;

using Rebex;
using Rebex.Net;

namespace Pop3Enums
{
	/// <summary>
	/// Wrapper around common log writers.
	/// </summary>
	class PrefixedLogWriter : ILogWriter
	{
		private readonly Type objectType;
		private readonly int objectId;
		private readonly ILogWriter inner;
        private readonly string prefix;

		/// <summary>
		/// The type and id given here replace the ones passed to Write, so every entry forwarded
		/// through this wrapper is attributed to this owner, not to the caller.
		/// </summary>
		public PrefixedLogWriter(ILogWriter inner, Type objectType, int objectId, string prefix)
		{
			this.objectType = objectType;
			this.objectId = objectId;
			this.inner = inner;
            this.prefix = prefix;
		}

		/// <summary>
		/// There is no separate level for the wrapper: reading and setting go straight to the inner
		/// writer.
		/// </summary>
		public LogLevel Level
		{
			get
			{
				return this.inner.Level;
			}
			set
			{
				this.inner.Level = value;
			}
		}

		/// <summary>
		/// A null prefix forwards the message unchanged; with no inner writer the entry is dropped.
		/// </summary>
		public void Write(LogLevel level, Type objectType, int objectId, string area, string message)
		{
			// it is necessary to rewrite the source-info completely, because ILogWriters cannot be nested in the current implementation

			if (this.inner != null)
                if (this.prefix != null)
                    this.inner.Write(level, this.objectType, this.objectId, area, this.prefix + message);
                else
                    this.inner.Write(level, this.objectType, this.objectId, area, message);
		}

		public void Write(LogLevel level, Type objectType, int objectId, string area, string message, byte[] buffer, int offset, int length)
		{
			// it is necessary to rewrite the source-info completely, because ILogWriters cannot be nested in the current implementation

			if (this.inner != null)
                if (this.prefix != null)
                    this.inner.Write(level, this.objectType, this.objectId, area, this.prefix + message, buffer, offset, length);
                else
                    this.inner.Write(level, this.objectType, this.objectId, area, message, buffer, offset, length);
		}
	}
}
