/*
 * Wraps an exception in a new one that has the same message and keeps the original as the inner
 * exception.
 */
using System;

namespace Rebex.Internal
{
	class WrappedException : System.Exception
	{
#pragma warning disable 1591
		/// <summary>
		/// Reuses ex.Message, so a null ex throws before the base constructor runs.
		/// </summary>
		public WrappedException(Exception ex) : this(ex.Message, ex)
#pragma warning restore 1591
		{
		}

#pragma warning disable 1591
		public WrappedException(string message, Exception innerException) : base(message, innerException)
#pragma warning restore 1591
		{
		}
	}
}
