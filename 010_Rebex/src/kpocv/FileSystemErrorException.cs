/*
 * Declares an exception type based on the Rebex FileSystemException, whose constructors pass any
 * message and inner exception unchanged to the base.
 */
using Rebex.IO.FileSystem;
using System;

#pragma warning disable 1591
namespace kpocv
{
	class FileSystemErrorException : global::Rebex.IO.FileSystem.FileSystemException { public FileSystemErrorException() { } public FileSystemErrorException(string message) : base(message) { } public FileSystemErrorException(string message, global::System.Exception innerException) : base(message, innerException) { } }
}
#pragma warning restore 1591
