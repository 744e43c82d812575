/*
 * Logging front end that stamps every message with an object type and numeric id and forwards it
 * to an attachable ILogWriter. Writes from the proxy itself and from the ScopedLog views it hands
 * out all go through WriteCore or WriteDataCore. Those read the current writer, apply its level
 * threshold and substitute the proxy's identity when none is given. A hidingData flag, set by the
 * DataHidingScope that HideData returns, makes data writes at Debug level or below report only a
 * byte count. With no writer attached, the proxy reports Level Off and drops everything.
 */
using System;
using Rebex;

namespace swhhl
{
	internal class LogProxy : xrddm, Rebex.ILogWriter, ILog
	{
		/// <summary>
		/// Used only for the Empty instance, which has no writer, type or id and so discards all
		/// output.
		/// </summary>
		private LogProxy()
		{
		}

		public LogProxy(Type objectType, int? objectId, Rebex.ILogWriter writer = null)
		{
			this.writer = writer;
			this.objectType = objectType;
			// A missing id becomes 0.
			this.objectId = ((objectId != null) ? objectId.GetValueOrDefault() : 0);
		}

		public Rebex.ILogWriter Writer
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

		public Type ObjectType
		{
			get
			{
				return this.objectType;
			}
		}

		public int ObjectId
		{
			get
			{
				return this.objectId;
			}
		}

		public static ILog Empty
		{
			get
			{
				return LogProxy.emptyInstance;
			}
		}

		LogLevel Rebex.ILogWriter.Level
		{
			get
			{
				return this.Level;
			}
			set
			{
				// The level belongs to the attached writer, so it cannot be set through the proxy.
				throw new InvalidOperationException("Unable to change log level.");
			}
		}

		public bool IsHidingData
		{
			get
			{
				return this.hidingData;
			}
		}

		public bool ShowHiddenData
		{
			get
			{
				return this.showHiddenData;
			}
			set
			{
				this.showHiddenData = value;
			}
		}

		public LogLevel Level
		{
			get
			{
				Rebex.ILogWriter target = this.Writer;
				// Without a writer nothing can be written, so Off is reported and callers checking
				// the level skip their work.
				if (target == null)
				{
					return LogLevel.Off;
				}
				return target.Level;
			}
		}

		public void Write(LogLevel level, string area, string message)
		{
			this.WriteCore(level, null, null, area, message);
		}

		/// <summary>
		/// The caller's objectType and objectId are not used here; WriteCore substitutes the
		/// proxy's own identity.
		/// </summary>
		void Rebex.ILogWriter.Write(LogLevel level, Type objectType, int objectId, string area, string message)
		{
			this.WriteCore(level, null, null, area, message);
		}

		public void Write(LogLevel level, string area, string message, byte[] buffer, int offset, int length)
		{
			this.WriteDataCore(level, null, null, area, message, buffer, offset, length);
		}

		void Rebex.ILogWriter.Write(LogLevel level, Type objectType, int objectId, string area, string message, byte[] buffer, int offset, int length)
		{
			this.WriteDataCore(level, null, null, area, message, buffer, offset, length);
		}

		public void WriteMessage(LogLevel level, string message)
		{
			this.WriteCore(level, null, null, EmptyArea, message);
		}

		private void WriteCore(LogLevel level, Type objectType, int? objectId, string area, string message)
		{
			// The writer is read once into a local so that the threshold check and the write use
			// the same writer even if Writer is reassigned in between.
			Rebex.ILogWriter target = this.Writer;
			if (target != null && target.Level <= level)
			{
				target.Write(level, objectType ?? this.objectType, (objectId != null) ? objectId.GetValueOrDefault() : this.objectId, area, message);
			}
		}

		private void WriteDataCore(LogLevel level, Type objectType, int? objectId, string area, string message, byte[] buffer, int offset, int length)
		{
			Rebex.ILogWriter target = this.Writer;
			if (target != null && target.Level <= level)
			{
				// Hiding applies only at Debug level or below, and more severe data writes still
				// carry their bytes. Example: message "Sent: " with length 32 becomes "Sent: (32
				// hidden bytes)." and the buffer is not passed on.
				if (this.hidingData && level <= LogLevel.Debug)
				{
					message = StringUtil.Format("{0} ({1} hidden bytes).", message.TrimEnd(new char[0]), length);
					target.Write(level, objectType ?? this.objectType, (objectId != null) ? objectId.GetValueOrDefault() : this.objectId, area, message);
					return;
				}
				target.Write(level, objectType ?? this.objectType, (objectId != null) ? objectId.GetValueOrDefault() : this.objectId, area, message, buffer, offset, length);
			}
		}

		public IDisposable HideData(bool hide)
		{
			// When ShowHiddenData is set the request is ignored and data stays visible; otherwise
			// the scope sets the flag until it is disposed.
			if (hide && !this.ShowHiddenData)
			{
				return new LogProxy.DataHidingScope(this);
			}
			return default(lxxiy);
		}

		/// <summary>
		/// Each factory returns a ScopedLog bound to this proxy, so the writer, level and hiding
		/// flag stay shared with the parent; only identity, prefix or Info handling differ.
		/// </summary>
		public Rebex.ILogWriter AsWriter()
		{
			return new LogProxy.ScopedLog(this, this.objectType, this.objectId, null, false);
		}

		public Rebex.ILogWriter ForObject(Type objectType, int? objectId)
		{
			// A null type or id falls back to the proxy's own.
			return new LogProxy.ScopedLog(this, objectType ?? this.objectType, (objectId != null) ? objectId.GetValueOrDefault() : this.objectId, null, false);
		}

		public Rebex.ILogWriter WithPrefix(string prefix)
		{
			return new LogProxy.ScopedLog(this, this.objectType, this.objectId, prefix, false);
		}

		public Rebex.ILogWriter AsDebugWriter()
		{
			return new LogProxy.ScopedLog(this, this.objectType, this.objectId, null, true);
		}

		public xrddm CreateLog(Type objectType, int? objectId)
		{
			return new LogProxy.ScopedLog(this, objectType ?? this.objectType, (objectId != null) ? objectId.GetValueOrDefault() : this.objectId, null, false);
		}

		private readonly Type objectType;

		private readonly int objectId;

		private bool hidingData;

		private Rebex.ILogWriter writer;

		private bool showHiddenData;

		private const string EmptyArea = "";

		private static readonly LogProxy emptyInstance = new LogProxy();

		private class DataHidingScope : IDisposable
		{
			public DataHidingScope(LogProxy owner)
			{
				// Scopes do not nest: creating a second one while hiding is active throws, and
				// Dispose always clears the flag.
				if (owner.hidingData)
				{
					throw new InvalidOperationException("Multiple data hiding is not supported.");
				}
				this.owner = owner;
				this.owner.hidingData = true;
			}

			public void Dispose()
			{
				this.owner.hidingData = false;
			}

			private readonly LogProxy owner;
		}

		private class ScopedLog : xrddm, Rebex.ILogWriter, ILog
		{
			public ScopedLog(LogProxy parent, Type objectType, int objectId, string prefix, bool infoAsDebug)
			{
				this.parent = parent;
				this.objectType = objectType;
				this.objectId = objectId;
				this.prefix = prefix;
				this.infoAsDebug = infoAsDebug;
			}

			LogLevel Rebex.ILogWriter.Level
			{
				get
				{
					return this.parent.Level;
				}
				// Forwards to the parent's explicit setter, which throws.
				set
				{
					((Rebex.ILogWriter)this.parent).Level = value;
				}
			}

			public LogLevel Level
			{
				get
				{
					return this.parent.Level;
				}
			}

			public void Write(LogLevel level, string area, string message)
			{
				if (this.Accept(ref level, ref message))
				{
					this.parent.WriteCore(level, this.objectType, new int?(this.objectId), area, message);
				}
			}

			void Rebex.ILogWriter.Write(LogLevel level, Type objectType, int objectId, string area, string message)
			{
				this.Write(level, area, message);
			}

			public void Write(LogLevel level, string area, string message, byte[] buffer, int offset, int length)
			{
				if (this.Accept(ref level, ref message))
				{
					this.parent.WriteDataCore(level, this.objectType, new int?(this.objectId), area, message, buffer, offset, length);
				}
			}

			void Rebex.ILogWriter.Write(LogLevel level, Type objectType, int objectId, string area, string message, byte[] buffer, int offset, int length)
			{
				this.Write(level, area, message, buffer, offset, length);
			}

			private bool Accept(ref LogLevel level, ref string message)
			{
				// Demotion happens before filtering, so the threshold check sees Debug rather than
				// Info for a debug writer.
				if (level == LogLevel.Info && this.infoAsDebug)
				{
					level = LogLevel.Debug;
				}
				if (this.parent.Level > level)
				{
					return false;
				}
				// The prefix is added only to messages that pass the level check, so filtered
				// messages cost no concatenation.
				if (this.prefix != null)
				{
					message = this.prefix + message;
				}
				return true;
			}

			private readonly LogProxy parent;

			private readonly Type objectType;

			private readonly int objectId;

			private readonly string prefix;

			private readonly bool infoAsDebug;
		}
	}
}
