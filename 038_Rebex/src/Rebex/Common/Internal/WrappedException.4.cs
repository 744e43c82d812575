/*
 * Wraps another exception as the inner one, copying its message unless one is given.
 */
using System;

namespace Rebex.Common.Internal;

internal class WrappedException : Exception
{
	/// <summary>
	/// A null innerEx throws NullReferenceException when its Message is read.
	/// </summary>
	public WrappedException(Exception innerEx)
		: this(innerEx.Message, innerEx)
	{
	}
	public WrappedException(string message, Exception innerEx) : base(message, innerEx)
	{
	}
}
