using qwxwo = Rebex.IO.FileSystem.FileSystemException;
using System;

namespace ralridex;

/// <summary>
/// Derives from qwxwo, not FileException; catch it separately.
/// </summary>
public class PhysicalDiskFileException : qwxwo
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
