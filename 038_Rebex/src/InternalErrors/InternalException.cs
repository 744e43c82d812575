/*
 * Defines an internal exception that passes a message, and optionally a wrapped cause, to
 * System.Exception.
 */
namespace InternalErrors
{
	internal class InternalException : System.Exception
	{
		public InternalException(string message)
			: base(message)
		{
		}

		public InternalException(string message, System.Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
