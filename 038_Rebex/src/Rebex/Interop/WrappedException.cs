/*
 * Internal exception that carries another exception as its inner one, reusing its message by
 * default.
 */
using System;

namespace Rebex.Interop
{
	internal class WrappedException : Exception
	{
		/// <summary>
		/// A null argument throws NullReferenceException when its Message is read.
		/// </summary>
		public WrappedException(Exception innerException)
			: this(innerException.Message, innerException)
		{
		}

		public WrappedException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
