namespace Codes
{
	using System;

	/// <summary> Represents errors that wrap an inner exception. </summary>
	internal class TransferException : Exception
	{
		/// <summary> Creates a new instance with wrapped exception. </summary>
		public TransferException(Exception inner) : this(inner.Message, inner) { }

		/// <summary> Creates a new instance with custom message and wrapped exception. </summary>
		public TransferException(string message, Exception inner) : base(message, inner) { }
	}
}
