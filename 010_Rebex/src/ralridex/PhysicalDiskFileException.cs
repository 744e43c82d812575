using FileSystemException = Rebex.IO.FileSystem.FileSystemException;
using System;

namespace ralridex;

/// <summary>
/// Derives from FileSystemException, not FileException; catch it separately.
/// </summary>
public class PhysicalDiskFileException : FileSystemException
{
	public PhysicalDiskFileException()
	{
	}

	public PhysicalDiskFileException(string message)
		: base(message)
	{
	}

	public PhysicalDiskFileException(string message, Exception innerException)
		: base(message, innerException)
	{
	}
}
