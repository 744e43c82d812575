/*
 * Wraps another exception, passing its message through and keeping it as the inner exception.
 */
using System;

namespace Rebex.Common
{
	class WrappedException : System.Exception
	{
		/// <summary>
		/// Reads e.Message before delegating, so e must not be null.
		/// </summary>
		public WrappedException(System.Exception e) : this(e.Message, e)
		{
		}

		public WrappedException(string message, System.Exception inner) : base(message, inner)
		{
		}
	}
}
