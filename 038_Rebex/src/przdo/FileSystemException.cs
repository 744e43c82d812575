/*
 * Represents file-system errors; ToIOException rewraps one as an IOException that keeps the same
 * message and holds the original as its inner exception.
 */
namespace przdo {
    public class FileSystemException : System.Exception {
        public FileSystemException() {
        }
        public FileSystemException(string message) : base(message) {
        }
        public FileSystemException(string message, System.Exception innerException) : base(message, innerException) {
        }
        internal System.IO.IOException ToIOException() {
            return new System.IO.IOException(Message, this);
        }
    }
}
