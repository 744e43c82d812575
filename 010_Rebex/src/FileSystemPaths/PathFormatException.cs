/*
 * Declares a serializable PathException subclass whose constructors each pass their arguments
 * unchanged to the matching base constructor.
 */
using System;

namespace FileSystemPaths {
    [Serializable]
    public class PathFormatException : PathException {
        public PathFormatException() {
        }

        public PathFormatException(string message) : base( message) {
        }

        public PathFormatException(string message, Exception innerException) : base( message, innerException) {
        }

        /// <summary>
        /// The runtime serializer calls this constructor to rebuild the exception from serialized
        /// data.
        /// </summary>
        protected PathFormatException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base( info, context) {
        }
    }
}
