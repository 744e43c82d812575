using FileSystemException = Rebex.IO.FileSystem.FileSystemException;
using System;

namespace ralridex;

/// <summary>
/// Catching this misses MemoryFileException and PhysicalDiskFileException, which derive from FileSystemException
/// directly.
/// </summary>
public class FileException : FileSystemException
{
	public FileException()
	{
	}

	public FileException(string message)
		: base(message)
	{
	}

	public FileException(string message, Exception innerException)
		: base(message, innerException)
	{
	}
}
