/*
 * Internal subtype of Rebex FileSystemException offering the three customary constructors, each
 * forwarding its arguments unchanged to the base.
 */
using System;
using Rebex.IO.FileSystem;

namespace isowr;

internal class InternalFileSystemException : Rebex.IO.FileSystem.FileSystemException
{
	public InternalFileSystemException()
	{
	}

	public InternalFileSystemException(string message) : base(message)
	{
	}

	public InternalFileSystemException(string message, Exception innerException) : base(message, innerException)
	{
	}
}
