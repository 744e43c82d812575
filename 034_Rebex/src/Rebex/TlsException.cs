/*
 * Exception carrying a message, an optional inner exception and, from one constructor only, a
 * network session status.
 */
namespace Rebex
{
	internal class TlsException : System.Exception
	{
		public TlsException(string message)
			: base(message)
		{
		}
		/// <summary>
		/// Takes the wrapped exception's message and keeps that exception as the inner one.
		/// </summary>
		public TlsException(System.Exception e)
			: this(e.Message, e)
		{
		}
		public TlsException(string message, System.Exception inner)
			: base(message, inner)
		{
		}
		public TlsException(string message, System.Exception inner, Net.NetworkSessionExceptionStatus status)
			: base(message, inner)
		{
			Status = status;
		}
		/// <summary>
		/// Stays at the enum's default value unless the status constructor sets it.
		/// </summary>
		public Net.NetworkSessionExceptionStatus Status { get; private set; }
	}
}
