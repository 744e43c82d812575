using System;

namespace Rebex.Common
{
	/// <summary>
	/// Exception that wraps an inner exception.
	/// </summary>
	internal class WrappedException : Exception
	{
		/// <summary>
		/// Copies the inner message, so a null inner throws NullReferenceException.
		/// </summary>
		public WrappedException(Exception inner) : this(inner.Message, inner)
		{
		}

		public WrappedException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
