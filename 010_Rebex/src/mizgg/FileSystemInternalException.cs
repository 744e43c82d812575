/*
 * Internal exception derived from FileSystemException; each constructor hands its message, inner
 * exception or serialized data straight to the base.
 */
#pragma warning disable
using Rebex.IO.FileSystem;
using System;
using System.Runtime.Serialization;
namespace mizgg
{
[Serializable]
internal class FileSystemInternalException : FileSystemException
{
public FileSystemInternalException() { }
public FileSystemInternalException(string message) : base(message) { }
public FileSystemInternalException(string message, Exception innerException)
: base(message, innerException) { }
/// <summary>
/// Needed so the Serializable type can be rebuilt when it is deserialized.
/// </summary>
protected FileSystemInternalException(SerializationInfo info, StreamingContext context)
: base(info, context) { }
}
}
