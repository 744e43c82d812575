/*
 * Wraps another exception, taking its message unless a separate message is given.
 */
using System;

namespace Rebex
{
#pragma warning disable 1591
	class RebexException : Exception
	{
		/// <summary>
		/// Reads inner.Message first, so a null inner throws NullReferenceException.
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
#pragma warning restore 1591
}
