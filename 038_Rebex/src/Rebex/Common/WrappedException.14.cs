/*
 * Exception type that wraps another exception as its inner cause.
 */
namespace Rebex.Common
{
	using System;

	internal class WrappedException : Exception
	{
		public WrappedException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Reuses the inner exception's message, so a null argument throws NullReferenceException.
		/// </summary>
		public WrappedException(Exception innerException) : this(innerException.Message, innerException)
		{
		}
	}
}
