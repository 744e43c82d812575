namespace Rebex
{
	internal class TlsException : System.Exception
	{
		/// <summary>
		/// Copies e's message and keeps e as cause; null e throws NullReferenceException.
		/// </summary>
		public TlsException(System.Exception e)
			: this(e.Message, e)
		{
		}
		public TlsException(string message, System.Exception inner)
			: base(message, inner)
		{
		}
	}
}
