/*
 * A serializable exception type based on the Rebex file system exception, whose constructors pass
 * the message, inner exception or serialization data unchanged to the base class.
 */
namespace FileSystemInternals
{
    [System.Serializable]
    class InternalFileSystemException : Rebex.IO.FileSystem.FileSystemException
    {
        // constructors
        public InternalFileSystemException()
        {
        }
        public InternalFileSystemException(string message)
        : base(message)
        {
        }
        public InternalFileSystemException(string message, System.Exception innerException)
        : base(message, innerException)
        {
        }
        /// <summary>
        /// Called during deserialization, so the base class can restore its state from the
        /// serialized data.
        /// </summary>
        protected InternalFileSystemException(System.Runtime.Serialization.SerializationInfo info,
        System.Runtime.Serialization.StreamingContext context)
        : base(info, context)
        {
        }
    }
}
