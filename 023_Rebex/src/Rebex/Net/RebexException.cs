namespace Rebex.Net
{
	/// <summary>
	/// The exception that is thrown in case of an error.
	/// </summary>
	[System.Serializable]
	internal class RebexException: System.Exception
	{
		/// <summary>
		/// Creates a new Rebex.Net.RebexException instance with a specified error message.
		/// </summary>
		/// <param name="message">Error description.</param>
		public RebexException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Creates a new Rebex.Net.RebexException instance with a specified error message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">Error description.</param>
		/// <param name="innerException">The exception that is the cause of the current exception.</param>
		public RebexException(string message, System.Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Builds the message from a pattern and arguments. A lone Exception argument binds to the
		/// inner-exception overload instead, and a message alone binds to the plain constructor, so
		/// it is never formatted.
		/// </summary>
		internal RebexException(string message, params object[] args)
			: base(StringHelper.Format(message, args))
		{
		}
	}
}
