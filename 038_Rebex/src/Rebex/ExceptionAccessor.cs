using System;

namespace Rebex
{
	/// <summary>
	/// Class acting as an accessor for Exceptions.
	/// </summary>
	internal class ExceptionAccessor : Exception
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="inner">Exception to wrapp.</param>
		public ExceptionAccessor(Exception inner)
			: this(inner.Message, inner)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="message">Error message.</param>
		/// <param name="inner">Exception to wrapp.</param>
		public ExceptionAccessor(string message, Exception inner)
			: base(message, inner)
		{
		}
	}
}
