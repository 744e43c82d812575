/*
 * An exception for a file-system path that cannot be found, derived from Rebex's
 * FileSystemException with the usual set of constructors.
 */
using System;
using System.Runtime.Serialization;
using Rebex.IO.FileSystem;

namespace RenvoVio.DwfEngine.FileSystem
{
  [Serializable]
  class HybridFsPathNotFoundException : FileSystemException
  {
    public HybridFsPathNotFoundException()
    {
    }

    public HybridFsPathNotFoundException(string message) : base(message)
    {
    }

    public HybridFsPathNotFoundException(string message, Exception innerException) : base(message, innerException)
    {
    }

    /// <summary>
    /// This deserialization constructor goes with [Serializable] so that the exception can be
    /// rebuilt from serialized data.
    /// </summary>
    protected HybridFsPathNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }
  }
}
