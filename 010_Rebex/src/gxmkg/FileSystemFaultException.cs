/*
 * Exception raised for file system faults, derived from geica, with the usual empty, message-only
 * and message-plus-inner-exception constructors.
 */
using System;
using gxmkg;
using hhrab;
using ubawu;

namespace gxmkg;

internal class FileSystemFaultException : geica
{
	public FileSystemFaultException()
	{
	}

	public FileSystemFaultException(string message)
		: base(message)
	{
	}

	public FileSystemFaultException(string message, Exception innerException)
		: base(message, innerException)
	{
	}
}
