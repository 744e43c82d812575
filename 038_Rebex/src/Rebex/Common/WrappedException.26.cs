/*
 * Wraps an exception as the inner exception, using its message unless another is given.
 */
using System;

namespace Rebex.Common
{

	class WrappedException : Exception
	{
		/// <summary>
		/// A null argument throws here, because its Message is read before the base constructor
		/// runs.
		/// </summary>
		public WrappedException(Exception exception) : this(exception.Message, exception) { }

		public WrappedException(string message, Exception exception) : base(message, exception) { }
	}

}
