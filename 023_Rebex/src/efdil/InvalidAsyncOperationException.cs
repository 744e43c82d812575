namespace efdil
{
	/// <summary>
	/// This exception is thrown to indicate that some operation cannot be completed because one of the other operations,
	/// initiated sometime earlier using the same object, has not finished yet.
	/// </summary>
	internal class InvalidAsyncOperationException : System.Exception
	{
		/// <overloads>Creates a new instance of the <b>InvalidAsyncOperationException</b> class.</overloads>
		/// <summary>
		/// Creates a new instance of the <b>InvalidAsyncOperationException</b> class with a default error description.
		/// </summary>
		public InvalidAsyncOperationException()
		{
		}

		/// <summary>
		/// Creates a new instance of the <b>InvalidAsyncOperationException</b> class using the given error
		/// description.
		/// </summary>
		/// <param name="message">Message describing the error condition.</param>
		public InvalidAsyncOperationException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Creates a new instance of the <b>InvalidAsyncOperationException</b> class using the given error
		/// description and inner exception.
		/// </summary>
		/// <param name="message">Message describing the error condition.</param>
		/// <param name="innerException">The exception causing this exception to be thrown.</param>
		public InvalidAsyncOperationException(string message, System.Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
