/*
 * Wraps another ILogWriter. Every write is forwarded with the object type and id given at
 * construction, in place of the ones the caller passes, and with the prefix put before the message
 * when the prefix is not null. Level is read from and set on the inner writer.
 */
using System;
using Rebex;

namespace cfDEPv {

    internal class PrefixLogWriter : ILogWriter {

        private readonly ILogWriter _inner;
        private readonly string _prefix;

        private readonly Type _objectType;
        private readonly int _objectId;


        public PrefixLogWriter(ILogWriter inner, Type objectType, int objectId, string prefix) {
            _objectType = objectType;
            _objectId = objectId;
            _inner = inner;
            _prefix = prefix;
        }

        public LogLevel Level {
            get { return _inner.Level; }
            set { _inner.Level = value; }
        }

        /// <summary>
        /// Writes are dropped when no inner writer was supplied. A null prefix sends the message
        /// unchanged.
        /// </summary>
        public void Write(LogLevel level, Type objectType, int objectId, string area, string message) {
            if (_inner != null) {
                if (_prefix != null)
                    _inner.Write(level, _objectType, _objectId, area, _prefix + message);
                else
                    _inner.Write(level, _objectType, _objectId, area, message);
            }
        }

        /// <summary>
        /// The buffer, offset and length are passed on unchanged; only the message text gets the
        /// prefix.
        /// </summary>
        public void Write(LogLevel level, Type objectType, int objectId, string area, string message, byte[] buffer, int offset, int length) {
            if (_inner != null) {
                if (_prefix != null)
                    _inner.Write(level, _objectType, _objectId, area, _prefix + message, buffer, offset, length);
                else
                    _inner.Write(level, _objectType, _objectId, area, message, buffer, offset, length);
            }
        }
    }
}
