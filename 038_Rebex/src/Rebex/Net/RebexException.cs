/*
 * Exception type that wraps another exception as its inner cause.
 */
namespace Rebex.Net
{
	using System;

	internal class RebexException : Exception
	{
		/// <summary>
		/// Reuses the inner exception's message, so a null inner throws NullReferenceException.
		/// </summary>
		public RebexException(Exception inner)
			: this(inner.Message, inner)
		{
		}

		public RebexException(string message, Exception inner)
			: base(message, inner)
		{
		}
	}
}
