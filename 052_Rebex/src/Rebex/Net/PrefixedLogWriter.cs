/*
 * Wraps another log writer so each entry is logged under a fixed object type and id, with an
 * optional text prefix before the message.
 */
using Rebex;

namespace Rebex.Net
{
	internal class PrefixedLogWriter : ILogWriter
	{
		public PrefixedLogWriter(ILogWriter inner, global::System.Type objectType, int objectId, string prefix)
		{
			this._objectType = objectType;
			this._objectId = objectId;
			this._inner = inner;
			this._prefix = prefix;
		}

		public LogLevel Level
		{
			get
			{
				return this._inner.Level;
			}
			set
			{
				this._inner.Level = value;
			}
		}

		/// <summary>
		/// The caller's objectType and objectId are ignored and the stored ones are used instead.
		/// If the inner writer is null, the entry is dropped.
		/// </summary>
		public void Write(LogLevel level, global::System.Type objectType, int objectId, string area, string message)
		{
			if (this._inner != null)
			{
				// For example, prefix "A: " and message "x" forward "A: x". A null prefix leaves
				// the message unchanged.
				if (this._prefix != null)
				{
					this._inner.Write(level, this._objectType, this._objectId, area, this._prefix + message);
					return;
				}
				this._inner.Write(level, this._objectType, this._objectId, area, message);
			}
		}

		/// <summary>
		/// Works like the other overload. The buffer, offset and length are passed through
		/// unchanged.
		/// </summary>
		public void Write(LogLevel level, global::System.Type objectType, int objectId, string area, string message, byte[] buffer, int offset, int length)
		{
			if (this._inner != null)
			{
				if (this._prefix != null)
				{
					this._inner.Write(level, this._objectType, this._objectId, area, this._prefix + message, buffer, offset, length);
					return;
				}
				this._inner.Write(level, this._objectType, this._objectId, area, message, buffer, offset, length);
			}
		}

		private readonly ILogWriter _inner;

		private readonly string _prefix;

		private readonly global::System.Type _objectType;

		private readonly int _objectId;
	}
}
