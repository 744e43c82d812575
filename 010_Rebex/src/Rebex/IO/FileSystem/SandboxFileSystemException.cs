/*
 * Exception for sandbox file-system errors; the constructors pass any message and inner exception
 * on to FileSystemException.
 */
using System;

namespace Rebex.IO.FileSystem {
	class SandboxFileSystemException : FileSystemException {
		public SandboxFileSystemException() { }
		public SandboxFileSystemException(string message) : base(message) { }
		public SandboxFileSystemException(string message, Exception innerException) : base(message, innerException) { }
	}
}
