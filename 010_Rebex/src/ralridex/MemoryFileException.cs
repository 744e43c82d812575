/*
 * Declares an exception deriving directly from Rebex FileSystemException rather than
 * FileException, so a handler catching FileException does not catch it.
 */
using FileSystemException = Rebex.IO.FileSystem.FileSystemException;
using System;

namespace ralridex;

public class MemoryFileException : FileSystemException
{
	public MemoryFileException()
	{
	}

	public MemoryFileException(string message)
		: base(message)
	{
	}

	public MemoryFileException(string message, Exception innerException)
		: base(message, innerException)
	{
	}
}
