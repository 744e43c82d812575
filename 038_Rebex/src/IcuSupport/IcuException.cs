namespace IcuSupport
{
	/// <summary>
	/// Exception class for errors in the ICU package.
	/// </summary>
	class IcuException : System.Exception
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public IcuException() : base()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="message">String that describes error.</param>
		public IcuException(string message) : base(message)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="message">String that describes error.</param>
		/// <param name="innerException">The exception inner exception.</param>
		public IcuException(string message, System.Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		/// <param name="info">The System.Runtime.Serialization.SerializationInfo that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The System.Runtime.Serialization.StreamingContext that contains contextual information about the source or destination.</param>
		protected IcuException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
