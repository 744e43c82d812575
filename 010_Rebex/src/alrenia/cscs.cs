/*
 * Defines three exception types under the Rebex file system exception base, which this alias
 * names. Each only forwards its four constructors to the base and adds no fields or behaviour, so
 * the three differ by type alone.
 */
using FileSystemException = Rebex.IO.FileSystem.FileSystemException;
namespace alrenia
{
    /// <summary>
    /// The attribute is paired with the protected serialization constructor below, so instances can
    /// be rebuilt when a serialized exception is read back.
    /// </summary>
    [System.Serializable]
    public class FileSystemOperationException : FileSystemException
    {
        public FileSystemOperationException() : base()
        {
        }

        public FileSystemOperationException(string message) : base(message)
        {
        }

        public FileSystemOperationException(string message, System.Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Hands the serialized data straight to the base, which is enough because this type keeps
        /// no state of its own.
        /// </summary>
        protected FileSystemOperationException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Same constructor set as the operation exception; only its type tells it apart.
    /// </summary>
    [System.Serializable]
    public class FileSystemItemException : FileSystemException
    {
        public FileSystemItemException() : base()
        {
        }

        public FileSystemItemException(string message) : base(message)
        {
        }

        public FileSystemItemException(string message, System.Exception innerException) : base(message, innerException)
        {
        }

        protected FileSystemItemException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Carries no extra data either, so handlers can only distinguish it by catching its type.
    /// </summary>
    [System.Serializable]
    public class FileSystemPathException : FileSystemException
    {
        public FileSystemPathException() : base()
        {
        }

        public FileSystemPathException(string message) : base(message)
        {
        }

        public FileSystemPathException(string message, System.Exception innerException) : base(message, innerException)
        {
        }

        protected FileSystemPathException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
