/*
 * Defines an assembly-internal subclass of FileSystemException whose four constructors only pass
 * their arguments on to the matching base constructors.
 */
using System;

using Rebex.IO.FileSystem;

namespace FileSystemInternal
{
    [Serializable]
    internal class InternalFileSystemException : FileSystemException
    {
        public InternalFileSystemException()
            : base()
        {
        }

        public InternalFileSystemException(string message)
            : base(message)
        {
        }

        public InternalFileSystemException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Serialization constructor that, together with the Serializable attribute, lets
        /// serialization-based formatters recreate this exception type from stored data.
        /// </summary>
        protected InternalFileSystemException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
          : base(info, context)
        {
        }
    }
}
