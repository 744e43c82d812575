/*
 * Wraps an exception, keeping it as the inner exception.
 */
using System;

namespace Rebex.Common
{
	internal class WrappedException : Exception
	{
		/// <summary>
		/// Reuses ex.Message, so a null ex throws NullReferenceException.
		/// </summary>
		public WrappedException(Exception ex)
			: this(ex.Message, ex)
		{
		}
		public WrappedException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
