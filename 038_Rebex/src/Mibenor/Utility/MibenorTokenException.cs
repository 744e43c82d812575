/*
 * Wraps another exception as the inner cause, reusing its message or a supplied one.
 */
using System;

namespace Mibenor.Utility
{
	internal class MibenorTokenException : Exception
	{
		/// <summary>
		/// Reads ex.Message, so ex must not be null.
		/// </summary>
		public MibenorTokenException(Exception ex) : this(ex.Message, ex)
		{
		}
		public MibenorTokenException(string message, Exception faultException)
			: base(message, faultException)
		{
			
		}
	}
}
