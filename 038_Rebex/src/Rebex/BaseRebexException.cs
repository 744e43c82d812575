/*
 * Exception type that wraps another exception, reusing its message and keeping it as the inner
 * exception.
 */
using System;

namespace Rebex
{
	/// <exclude/>
	internal class BaseRebexException : Exception
	{
		public BaseRebexException(Exception exception) : this(exception.Message, exception)
		{
		}

		public BaseRebexException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
