using System;
using Rebex.IO.FileSystem;

namespace fxdmr;

/// <summary>
/// An exception that is thrown in case of general error condition in the <see cref="T:Rebex.IO.FileSystem.FileSystem" /> class (and its descendants).
/// </summary>
/// <threadsafety static="true" instance="false" />
class GeneralFileSystemException : FileSystemException
{
	/// <inheritdoc />
	public GeneralFileSystemException(){}

	/// <inheritdoc />
	public GeneralFileSystemException(string message)
		: base(message){}

	/// <inheritdoc />
	public GeneralFileSystemException(string message, Exception innerException)
		: base(message, innerException){}
}
