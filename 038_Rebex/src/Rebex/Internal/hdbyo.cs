/*
 * Declares two internal exception types that only forward a message and an optional inner
 * exception to System.Exception.
 */
namespace Rebex.Internal
{
	internal class InternalException : System.Exception
	{
		public InternalException(string msg) : base(msg)
		{

		}

		public InternalException(string msg, System.Exception innerException) : base(msg, innerException)
		{

		}
	}

	/// <summary>
	/// Not derived from InternalException, so a handler for one never catches the other.
	/// </summary>
	internal class InternalStateException : System.Exception
	{
		public InternalStateException(string msg) : base(msg)
		{
		}

		public InternalStateException(string msg, System.Exception innerException) : base(msg, innerException)
		{
		}
	}
}
