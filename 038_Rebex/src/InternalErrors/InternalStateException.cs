/*
 * Built like InternalException but derived directly from System.Exception, so a catch for
 * InternalException does not catch it.
 */
namespace InternalErrors
{
	internal class InternalStateException : System.Exception
	{
		public InternalStateException(string message)
			: base(message)
		{
		}

		public InternalStateException(string message, System.Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
