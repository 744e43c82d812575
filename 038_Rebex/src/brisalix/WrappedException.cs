namespace brisalix
{
	using System;


	/// <inheritdoc />
	internal class WrappedException : Exception
	{
		/// <summary>
		///   Initializes a new instance of the <see cref="WrappedException" /> class.
		/// </summary>
		/// <param name="ex">The exception.</param>
		public WrappedException(Exception ex)
			: this(ex.Message, ex)
		{
		}


		/// <summary>
		///   Initializes a new instance of the <see cref="WrappedException" /> class with specified message and inner exception.
		/// </summary>
		/// <param name="messageFormat">The message format string.</param>
		/// <param name="ex">The inner exception.</param>
		public WrappedException(string messageFormat, Exception ex)
			: base(messageFormat, ex)
		{
		}
	}
}
