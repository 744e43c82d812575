/*
 * Defines an exception type derived from Rebex's FileSystemException that adds no members; each
 * constructor passes its arguments unchanged to the matching base constructor.
 */
using System;
using okrfd;

namespace okrfd
{
    [Serializable]
    internal class FileSystemOperationException : Rebex.IO.FileSystem.FileSystemException
    {
        public FileSystemOperationException()
        {
        }

        public FileSystemOperationException(string message) : base(message)
        {
        }

        public FileSystemOperationException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Deserialization constructor, which, with the Serializable attribute, lets instances be
        /// rebuilt from serialized data.
        /// </summary>
        protected FileSystemOperationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
