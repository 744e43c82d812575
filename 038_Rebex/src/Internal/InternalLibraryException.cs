/*
 * Defines an exception type that adds no fields or behaviour to Exception and only forwards the
 * four usual constructors to it.
 */
using System;

namespace Internal
{
  internal class InternalLibraryException : Exception
  {
    public InternalLibraryException()
    {
    }

    public InternalLibraryException(string message)
      : base(message)
    {
    }

    public InternalLibraryException(string message, Exception innerException)
      : base(message, innerException)
    {
    }

    /// <summary>
    /// Rebuilds the exception from serialized data by handing it to the base Exception.
    /// </summary>
    protected InternalLibraryException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
      : base(info, context)
    {
    }
  }
}
