namespace Rebex.Internal
{
	/// <summary>
	/// Represents errors that occur in XmlQi-based applications.
	/// </summary>
	class XmlQiException : System.Exception
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="T:Rebex.Internal.XmlQiException"/> class.
		/// </summary>
		public XmlQiException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Rebex.Internal.XmlQiException"/> class.
		/// </summary>
		/// <param name="message">A message describing the error.</param>
		public XmlQiException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Rebex.Internal.XmlQiException"/> class.
		/// </summary>
		/// <param name="message">A message describing the error.</param>
		/// <param name="inner">The exception that is the cause of the current exception. If the innerException parameter is not a null reference (Nothing in Visual Basic), the current exception is raised in a catch block that handles the inner exception.</param>
		public XmlQiException(string message, System.Exception inner)
			: base(message, inner)
		{
		}
	}
}
