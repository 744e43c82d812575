/*
 * Defines an exception derived from FileSystemException, so handlers that catch
 * FileSystemException also catch it; each constructor only forwards its arguments to the matching
 * base constructor.
 */
using System;
using System.Runtime.Serialization;
using Rebex.IO.FileSystem;

namespace FileSystemInternals
{
    [Serializable]
    internal class InternalFileSystemException : FileSystemException
    {
        public InternalFileSystemException()
        {
        }

        public InternalFileSystemException(string message) : base(message)
        {
        }

        public InternalFileSystemException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Deserialization constructor, which lets this [Serializable] type be rebuilt from
        /// serialized data by passing info and context to the base.
        /// </summary>
        protected InternalFileSystemException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
