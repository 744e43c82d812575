namespace Rebex.Mime
{
	/// <summary>
	/// Represents generic <b>MIME</b> parsing exception.
	/// </summary>
	public class MimeException : System.Exception
	{
		public MimeException()
		{

		}

		public MimeException(string message)
            : base(message)
		{

		}

		/// <summary>
		/// Keeps the underlying error reachable through the InnerException property.
		/// </summary>
		public MimeException(string message, System.Exception inner)
            : base(message, inner)
		{

		}
	}
}
