/*
 * Wraps an exception, reusing its message and keeping it as InnerException.
 */
using System;

namespace Internals
{
	internal class WrappedException : Exception
	{
		/// <summary>
		/// Needs non-null ex, since ex.Message is read.
		/// </summary>
		public WrappedException(Exception ex) : this(ex.Message, ex)
		{
		}

		public WrappedException(string m, Exception i) : base(m, i)
		{
		}
	}
}
