/*
 * Stamps log writes with a component's type and trace flags and forwards them to a shared
 * ILogWriter held in Logger. ComponentLogger filters each write against that writer's level and,
 * while a data-hiding scope is open, replaces binary payloads with a byte count. RelatedLogger
 * instances keep a reference to their owning ComponentLogger rather than to the writer, so they
 * pick up later changes to Logger. They apply their own level check, key filtering and prefix
 * before passing writes back through the owner's WriteTo. NullLogWriter is a shared writer that
 * discards everything.
 */
using System;
using duwnn = swhhl.xrddm;
using hniya = przdo.wxuft;
using ntdzt = swhhl.lxxiy;

#pragma warning disable 1591

namespace Rebex
{
	#region Logging classes

	/// <summary>
	///   Logger used by a component. Forwards messages to the shared logger
	///   together with the type and trace flags identifying the component.
	/// </summary>
	internal class ComponentLogger : duwnn, ILogWriter, ILog
	{
		#region Logger scope structures

		private class DataHidingScope : IDisposable
		{
			private readonly ComponentLogger _logger;
			public DataHidingScope(ComponentLogger logger)
			{
				// Scopes cannot nest, so each HideData(true) scope must be disposed before the
				// next one is opened on the same logger.
				if (logger._isHidden) throw new InvalidOperationException("Multiple data hiding is not supported.");
				this._logger = logger;
				this._logger._isHidden = true;
			}
			public void Dispose()
			{
				// Dispose clears the flag without checking it, so disposing twice simply leaves
				// data unhidden.
				this._logger._isHidden = false;
			}
		}

		private class RelatedLogger : duwnn, ILogWriter, ILog
		{
			private readonly ComponentLogger _logger;
			private readonly Type _type;
			private readonly int _traceFlags;
			private readonly string _prefix;
			private readonly bool _filterKeys;

			public RelatedLogger(ComponentLogger logger, Type type, int traceFlags, string prefix, bool filterKeys)
			{
				this._logger = logger;
				this._type = type;
				this._traceFlags = traceFlags;
				this._prefix = prefix;
				this._filterKeys = filterKeys;
			}

			public LogLevel Level { get { return _logger.jadfm; } }

			/// <summary>
			/// Setting the level goes through the owner's explicit ILogWriter.Level, whose setter
			/// throws InvalidOperationException.
			/// </summary>
			LogLevel ILogWriter.Level { get { return _logger.jadfm; } set { ((ILogWriter)_logger).Level = value; } }

			public void Write(LogLevel level, string subj, string message)
			{
				// Prepare applies the first level check; WriteTo then checks the resulting level
				// again against the writer itself.
				if (Prepare(ref level, ref message))
					_logger.WriteTo(level, _type, _traceFlags, subj, message);
			}

			/// <summary>
			/// The type and traceFlags arguments are ignored; this logger's own type and flags are
			/// always sent instead.
			/// </summary>
			void ILogWriter.Write(LogLevel level, Type type, int traceFlags, string subj, string message)
			{
				Write(level, subj, message);
			}

			public void Write(LogLevel level, string subj, string message, byte[] data, int offset, int length)
			{
				if (Prepare(ref level, ref message))
					_logger.WriteTo(level, _type, _traceFlags, subj, message, data, offset, length);
			}

			void ILogWriter.Write(LogLevel level, Type type, int traceFlags, string subj, string message, byte[] data, int offset, int length)
			{
				Write(level, subj, message, data, offset, length);
			}

			private bool Prepare(ref LogLevel level, ref string message)
			{
				// With key filtering on, level Info is rewritten to Debug before the threshold
				// check, so the check and the write both use the replaced level.
				if (level == LogLevel.Info && _filterKeys)
					level = LogLevel.Debug;

				// Suppose the owner's threshold is above Debug and key filtering is on. An Info
				// message becomes Debug above, so it is dropped here and never reaches the writer.
				if (_logger.jadfm > level)
					return false;

				// The prefix is added only after the level check passes, so dropped messages are
				// never concatenated.
				if (_prefix != null)
					message = _prefix + message;

				return true;
			}
		}

		#endregion

		#region Properties

		private readonly Type _type;
		private readonly int _traceFlags;
		private bool _isHidden;
		private ILogWriter _logger;
		private bool _dataHidingDisabled;
		private const string NoSubject = "";

		public ILogWriter Logger { get { return this._logger; } set { this._logger = value; } }
		public Type LoggerClass { get { return this._type; } }
		public int TraceFlags { get { return this._traceFlags; } }
		public static ILog NullLogger { get { return _nullLogger; } }
		public bool IsDataHidden { get { return this._isHidden; } }
		public bool DataHidingDisabled { get { return this._dataHidingDisabled; } set { this._dataHidingDisabled = value; } }

		/// <summary>
		/// Reads Logger on every call, so a writer attached or replaced later takes effect
		/// immediately.
		/// </summary>
		public LogLevel jadfm
		{
			get
			{
				ILogWriter logger = this.Logger;
				if (logger != null)
					return logger.Level;
				// With no logger attached, the level reads as Off.
				return LogLevel.Off;
			}
		}

		LogLevel ILogWriter.Level { get { return jadfm; } set { throw new InvalidOperationException("Unable to change log level."); } }

		LogLevel ILog.Level { get { return jadfm; } }

		#endregion

		private ComponentLogger()
		{
		}

		/// <summary>
		///   Initializes a new instance using specified logger and parameters.
		/// </summary>
		/// <param name="type">Type identifying class using this instance.</param>
		/// <param name="traceFlags">Flags specifying extra data used for tracing.</param>
		/// <param name="logger">Logger shared by all classes in this component.</param>
		public ComponentLogger(Type type, int? traceFlags, ILogWriter logger = null)
		{
			// A null logger is allowed; jadfm then reads Off and WriteTo drops every write until
			// Logger is assigned.
			this.Logger = logger;
			this._type = type;
			// A missing trace-flags value becomes 0.
			this._traceFlags = traceFlags ?? 0;
		}

		public void duujh(LogLevel level, string subj, string message)
		{
			// Passing null type and flags makes WriteTo fall back to this instance's own type and
			// trace flags.
			WriteTo(level, null, null, subj, message);
		}

		void ILogWriter.Write(LogLevel level, Type type, int traceFlags, string subj, string message)
		{
			WriteTo(level, null, null, subj, message);
		}

		public void qhpxe(LogLevel level, string subj, string message, byte[] data, int offset, int length)
		{
			WriteTo(level, null, null, subj, message, data, offset, length);
		}

		void ILogWriter.Write(LogLevel level, Type type, int traceFlags, string subj, string message, byte[] data, int offset, int length)
		{
			WriteTo(level, null, null, subj, message, data, offset, length);
		}

		void ILog.Write(LogLevel level, string subj, string message)
		{
			duujh(level, subj, message);
		}

		void ILog.Write(LogLevel level, string subj, string message, byte[] data, int offset, int length)
		{
			qhpxe(level, subj, message, data, offset, length);
		}

		public void Write(LogLevel level, string message)
		{
			WriteTo(level, null, null, "", message);
		}

		#region Support

		/// <summary>
		/// A write is forwarded only when a writer is attached and its level does not exceed the
		/// message level.
		/// </summary>
		private void WriteTo(LogLevel level, Type type, int? traceFlags, string subj, string message)
		{
			var logger = this.Logger;
			if (logger != null && logger.Level <= level)
				logger.Write(level, type ?? this._type, traceFlags ?? this._traceFlags, subj, message);
		}

		private void WriteTo(LogLevel level, Type type, int? traceFlags, string subj, string message, byte[] data, int offset, int length)
		{
			var logger = this.Logger;
			if (logger != null && logger.Level <= level)
			{
				// Hiding affects only Debug and lower levels; higher-level messages keep their
				// data. For "Sent: " with length 16, the trimmed text becomes "Sent: (16 hidden
				// bytes)." and is written without the bytes.
				if (_isHidden && level <= LogLevel.Debug)
				{
					message = StringUtil.Format("{0} ({1} hidden bytes).", message.TrimEnd(), length);
					logger.Write(level, type ?? this._type, traceFlags ?? this._traceFlags, subj, message);
					return;
				}

				logger.Write(level, type ?? this._type, traceFlags ?? this._traceFlags, subj, message, data, offset, length);
			}
		}

		#endregion

		public IDisposable HideData(bool hide)
		{
			// When hiding is off or disabled, no scope is created and _isHidden stays unchanged,
			// so a later HideData(true) still works.
			if (!hide || this.DataHidingDisabled) return default(ntdzt);
			else return new DataHidingScope(this);
		}

		/// <summary>
		/// Related loggers share this logger's writer and hiding flag. The overloads differ only in
		/// the type, flags, prefix or key filtering they store.
		/// </summary>
		public ILogWriter CreateRelated()
		{
			return new RelatedLogger(this, this._type, this._traceFlags, null, false);
		}

		public ILogWriter CreateRelated(Type type, int? traceFlags)
		{
			return new RelatedLogger(this, type ?? this._type, traceFlags ?? this._traceFlags, null, false);
		}

		public ILogWriter CreateRelated(string prefix)
		{
			return new RelatedLogger(this, this._type, this._traceFlags, prefix, false);
		}

		public ILogWriter CreateRelatedFilterKeys()
		{
			return new RelatedLogger(this, this._type, this._traceFlags, null, true);
		}

		/// <summary>
		/// Builds the same RelatedLogger as CreateRelated(type, traceFlags), returned through the
		/// duwnn type.
		/// </summary>
		public duwnn CreateChild(Type type, int? traceFlags)
		{
			return new RelatedLogger(this, type ?? this._type, traceFlags ?? this._traceFlags, null, false);
		}

		/// <summary>
		/// Built without a logger, type or flags, so its level reads Off and every write is
		/// dropped.
		/// </summary>
		private static readonly ComponentLogger _nullLogger = new ComponentLogger();
	}

	#endregion

	#region Null logger classes

	internal class NullLogWriter : hniya, ILog
	{
		private NullLogWriter()
		{
			// The level is fixed at Off when the single shared Instance is created. All writes
			// are discarded.
			this.Level = LogLevel.Off;
		}

		public void Write(LogLevel level, string subj, string message)
		{
		}

		public void Write(LogLevel level, string subj, string message, byte[] data, int offset, int length)
		{
		}

		protected override void rjafl(string message)
		{
		}

		public static readonly NullLogWriter Instance = new NullLogWriter();
	}

	#endregion
}

#pragma warning restore
