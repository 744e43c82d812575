/*
 * Declares an internal exception for failed file-system operations; it adds no state and passes
 * its constructor arguments to FileSystemExceptionBase.
 */
using System;
using FileSystemCore;
namespace FileSystemInternals
{
  internal class FileSystemOperationException : FileSystemExceptionBase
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
  }
}
