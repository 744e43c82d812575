using System;

namespace Rebex.Utils
{
	/// <summary>
	/// Represents an exception that wraps an inner exception and by default takes its message from it.
	/// </summary>
	internal class InnerException : Exception
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="InnerException"/> class.
		/// </summary>
		/// <param name="inner">The inner exception.</param>
		public InnerException( Exception inner )
			: this( inner.Message, inner )
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="InnerException"/> class.
		/// </summary>
		/// <param name="message">The exception message.</param>
		/// <param name="inner">The inner exception.</param>
		public InnerException( String message, Exception inner )
			: base( message, inner )
		{
		}
	}
}
