/*
 * Declares an internal FileSystemException subclass whose constructors pass an optional message
 * and inner exception straight to the base.
 */
using System;
using Rebex.IO.FileSystem;

namespace iygxx {
internal class FileSystemInternalException : FileSystemException { public FileSystemInternalException() {} public FileSystemInternalException(string message) : base(message) {} public FileSystemInternalException(string message, Exception innerException)
: base(message, innerException) { } }
}
