namespace Rebex.Internal
{
	using System;

	/// <summary>
	/// Exception that may be thrown if there is an internal error in Rebex.
	/// </summary>
	internal class InternalErrorException : Exception
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="InternalErrorException"/> class.
		/// </summary>
		public InternalErrorException(Exception ex)
			: this(ex.Message, ex)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="InternalErrorException"/> class.
		/// </summary>
		public InternalErrorException(string message, Exception inner)
			: base(message, inner)
		{
		}
	}
}
