/*
 * Wraps another exception as its inner cause, reusing that exception's message by default.
 */
using System;

namespace Rebex.Common
{
	internal class WrappedException : Exception
	{
		/// <summary>
		/// Reads ex.Message, so passing null throws NullReferenceException.
		/// </summary>
		public WrappedException(Exception ex) : this(ex.Message, ex)
		{
		}

		public WrappedException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
