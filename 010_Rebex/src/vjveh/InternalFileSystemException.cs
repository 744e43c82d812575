/*
 * Declares an internal exception derived from Rebex's FileSystemException, with the usual
 * constructors for a message and an optional inner exception.
 */
namespace vjveh
{
    [System.Serializable]
    internal class InternalFileSystemException : Rebex.IO.FileSystem.FileSystemException
    {
        public InternalFileSystemException() { }
        public InternalFileSystemException(string message) : base(message) { }
        public InternalFileSystemException(string message, System.Exception inner) : base(message, inner) { }
        /// <summary>
        /// Lets the serializable type be rebuilt from SerializationInfo by the base class.
        /// </summary>
        protected InternalFileSystemException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
