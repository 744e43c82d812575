/*
 * Two exceptions: one carrying no message, and one that reuses a wrapped exception's message and
 * keeps it as the inner exception.
 */
namespace aymjo
{
	internal class FtpInterruptException : System.Exception
	{
        public FtpInterruptException()
		{
		}
	}
    internal class FtpWrappedException : System.Exception
    {
        public FtpWrappedException(System.Exception innerException) : base(innerException.Message, innerException)
        {
        }
    }
}
