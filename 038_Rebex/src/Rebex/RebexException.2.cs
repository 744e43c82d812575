/*
 * Internal exception type deriving from InvalidOperationException, so handlers for that base type
 * also catch it.
 */
using System;

namespace Rebex
{
	/// <summary>
	/// Generic Rebex Exception.
	/// </summary>
	internal class RebexException : InvalidOperationException
	{
		// ctors

		public RebexException(string messageFormat) : base(messageFormat)
		{
		}

		/// <summary>
		/// Keeps the given exception as InnerException; the message text is passed on unformatted.
		/// </summary>
		public RebexException(string messageFormat, Exception innerExceptionFormat) : base(messageFormat, innerExceptionFormat)
		{
		}
	}
}
