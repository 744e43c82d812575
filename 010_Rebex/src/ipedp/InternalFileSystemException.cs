/*
 * A serializable FileSystemException subtype whose constructors only pass their arguments to the
 * matching base constructor.
 */
using System;
using Rebex.IO.FileSystem;
using System.Runtime.Serialization;

namespace ipedp {
  [Serializable]
  class InternalFileSystemException : FileSystemException {
    public InternalFileSystemException() {}
    public InternalFileSystemException(string message):base(message){}
    public InternalFileSystemException(string message, Exception innerException):base(message,innerException){}
    /// <summary>
    /// Lets the Serializable exception be rebuilt from serialized data.
    /// </summary>
    protected InternalFileSystemException(SerializationInfo info, StreamingContext context):base(info,context){}
  }
}
