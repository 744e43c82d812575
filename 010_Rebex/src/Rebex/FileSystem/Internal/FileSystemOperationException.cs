  /*
   * Declares an internal exception type whose three constructors add no behavior of their own and
   * only forward an optional message and inner exception to FileSystemExceptionBase.
   */
  using System;
using System.Collections.Concurrent;

namespace Rebex.FileSystem.Internal
{
  internal class FileSystemOperationException : FileSystemExceptionBase
  {
    /// <summary>
    /// Passes nothing on, so the message is whatever the parameterless FileSystemExceptionBase
    /// constructor supplies.
    /// </summary>
    public FileSystemOperationException()
    {
    }
    public FileSystemOperationException(string message)
      : base(message)
    {
    }
    public FileSystemOperationException(string message, Exception innerException)
      : base(message, innerException)
    {
    }
  }
}
