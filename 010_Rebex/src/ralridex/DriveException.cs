/*
 * Declares an exception deriving directly from Rebex FileSystemException; its constructors only
 * forward the message and inner exception to the base.
 */
using FileSystemException = Rebex.IO.FileSystem.FileSystemException;
using System;

namespace ralridex;

public class DriveException : FileSystemException
{
	public DriveException()
	{
	}

	public DriveException(string message)
		: base(message)
	{
	}

	public DriveException(string message, Exception innerException)
		: base(message, innerException)
	{
	}
}
