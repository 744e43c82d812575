using System;
using Rebex;

namespace Helpers
{
    /// <summary>
    /// Log writer with per message prefix.
    /// </summary>
    internal class PrefixLogWriter : ILogWriter
    {
        private readonly ILogWriter _inner;
        private readonly string _prefix;
        private readonly Type _objectType;
        private readonly int _objectId;

        /// <summary>
        /// Every message is forwarded with the object type and id given here, and those passed to
        /// Write are ignored. A null prefix forwards messages unchanged. Level always goes straight
        /// to the inner writer.
        /// </summary>
        public PrefixLogWriter(ILogWriter inner, Type objectType, int objectId, string prefix)
        {
            _objectType = objectType;
            _objectId = objectId;
            _inner = inner;
            _prefix = prefix;
        }

        /// <summary>
        /// Gets or sets the current log level.
        /// </summary>
        /// <value><see cref="T:Rebex.LogLevel"/> value.</value>
        public LogLevel Level
        {
            get { return _inner.Level; }
            set { _inner.Level = value; }
        }

        /// <summary>
        /// Writes the message with the specified level, area and text.
        /// </summary>
        public void Write(LogLevel level,
                          Type objectType, int objectId, string area,
                          string message)
        {
            // Without an inner writer the message is dropped, here and in the buffer overload.
            if (_inner != null)
            {
                if (_prefix != null)
                {
                    _inner.Write(level, _objectType, _objectId, area, _prefix + message);
                }
                else
                {
                    _inner.Write(level, _objectType, _objectId, area, message);
                }
            }
        }

        /// <summary>
        /// Writes the message plus buffer with the specified level, area and text.
        /// </summary>
        public void Write(LogLevel level,
                          Type objectType, int objectId, string area,
                          string message,
                          byte[] buffer, int offset, int length)
        {
            if (_inner != null)
            {
                if (_prefix != null)
                {
                    _inner.Write(level, _objectType, _objectId, area, _prefix + message, buffer, offset, length);
                }
                else
                {
                    _inner.Write(level, _objectType, _objectId, area, message, buffer, offset, length);
                }
            }
        }
    }
}
