/*
 * Forwards log entries to another writer, replacing the caller's object type and id with the ones
 * given to the constructor and prepending a fixed prefix to each message. Level reads and sets the
 * inner writer's level.
 */
using System;


namespace Rebex
{
	internal class PrefixLogWriter : ILogWriter
	{
		public PrefixLogWriter(ILogWriter inner, Type objectType, int objectId, string prefix)
		{
			_objectType = objectType;
			_objectId = objectId;

			_inner = inner;
			_prefix = prefix;
		}

		private readonly ILogWriter _inner;
		private readonly string _prefix;

		private readonly Type _objectType;
		private readonly int _objectId;

		public LogLevel Level
		{
			get
			{
				return _inner.Level;
			}
			set
			{
				_inner.Level = value;
			}
		}

		public void Write(LogLevel level, Type objectType, int objectId, string area, string message)
		{
			// With no inner writer the entry is dropped, and a null prefix leaves the message
			// unchanged.
			if (_inner != null)
			{
				if (_prefix != null)
					_inner.Write(level, _objectType, _objectId, area, _prefix + message);
				else
					_inner.Write(level, _objectType, _objectId, area, message);
			}
		}

		public void Write(LogLevel level, Type objectType, int objectId, string area, string message, byte[] buffer, int offset, int length)
		{
			if (_inner != null)
			{
				if (_prefix != null)
					_inner.Write(level, _objectType, _objectId, area, _prefix + message, buffer, offset, length);
				else
					_inner.Write(level, _objectType, _objectId, area, message, buffer, offset, length);
			}
		}
	}
}
