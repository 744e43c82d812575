namespace Rebex
{
	using System;

	/// <summary>
	/// Exception, which is used to wrap another exception.
	/// </summary>
	class WrappedException : Exception
	{

		/// <summary>
		/// Initializes a new instance of the WrappedException class.
		/// </summary>
		public WrappedException(Exception innerException)
			: this(innerException.Message, innerException)
		{
		}

		/// <summary>
		/// Initializes a new instance of the WrappedException class.
		/// </summary>
		public WrappedException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
