/*
 * Supplies the message and exception for unsupported process impersonation. Each read of
 * NotSupportedError creates a new exception, and Check does nothing.
 */
using System;

namespace mhtpo;

public static class Impersonation
{
	public const string NotSupportedMessage = "Process impersonation is not supported yet.";
	public static NotSupportedException NotSupportedError => new NotSupportedException("Process impersonation is not supported yet.");

    public static void Check()
	{
	}
}
