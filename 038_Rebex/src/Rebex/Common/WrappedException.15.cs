namespace Rebex.Common
{
	using System;

	// wraps another exception, keeping its message
	internal class WrappedException : Exception
	{
		/// <summary>
		/// A null inner throws NullReferenceException when reading its Message.
		/// </summary>
		public WrappedException(Exception inner)
			: this(inner.Message, inner)
		{
		}

		public WrappedException(string message, Exception inner)
			: base(message, inner)
		{
		}
	}
}
