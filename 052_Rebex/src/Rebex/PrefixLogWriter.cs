/*
 * Wraps another log writer so that each forwarded entry carries a fixed object type and id and, if
 * a prefix is set, has the prefix put before its message.
 */
using Rebex.Net;

namespace Rebex {
    internal class PrefixLogWriter : ILogWriter {
        private readonly ILogWriter _inner;
        private readonly string _prefix;
        /// <summary>
        /// The type and id given to the constructor replace the ones each Write call passes in.
        /// </summary>
        private readonly System.Type _objectType;
        private readonly int _objectId;

        public PrefixLogWriter( ILogWriter inner, System.Type objectType, int objectId, string prefix ){
            _objectType = objectType;
            _objectId = objectId;
            _inner = inner;
            _prefix = prefix;
        }

        /// <summary>
        /// The level belongs to the inner writer, so setting it here changes it for anyone else
        /// using that writer.
        /// </summary>
        public LogLevel Level
        {
            get { return _inner.Level; }
            set { _inner.Level = value; }
        }

        /// <summary>
        /// With no inner writer the entry is dropped. A null prefix forwards the message unchanged;
        /// prefix "A: " turns "open" into "A: open".
        /// </summary>
        public void Write( LogLevel level, System.Type objectType, int objectId, string area, string message ){
            if( _inner != null ){
                if ( _prefix != null ){
                    _inner.Write( level, _objectType, _objectId, area, _prefix + message );
                }
                else{
                    _inner.Write( level, _objectType, _objectId, area, message );
                }
            }
        }

        /// <summary>
        /// The buffer, offset and length pass through untouched; only the message gets the prefix.
        /// </summary>
        public void Write( LogLevel level, System.Type objectType, int objectId, string area, string message, byte[] buffer, int offset, int length )
        {
            if ( _inner != null ){
                if( _prefix != null ){
                    _inner.Write( level, _objectType, _objectId, area, _prefix + message, buffer, offset, length );
                }
                else{
                    _inner.Write( level, _objectType, _objectId, area, message, buffer, offset, length );
                }
            }
        }
    }
}
