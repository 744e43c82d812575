using System;


namespace Internal
{
	/// <summary>
	/// The class represents a wrapper around the specific exception.
	/// </summary>
	internal class WrappedException : Exception
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="WrappedException"/> class.
		/// </summary>
		/// <param name="innerEx">The original exception.</param>
		public WrappedException(Exception innerEx)
			: this(innerEx.Message, innerEx)
		{
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="WrappedException"/> class.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerEx">The exception that caused the current exception.</param>
		public WrappedException(string message, Exception innerEx)
			: base(message, innerEx)
		{
		}
	}
}
