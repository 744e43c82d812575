/*
 * An exception type whose message is given directly, with an inner exception, or formatted from
 * arguments.
 */
using System;

namespace efdil
{
	internal class InternalMailException : Exception
	{
		public InternalMailException(string message) : base(message)
		{
		}

		public InternalMailException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// A message plus one Exception argument binds to the inner-exception constructor, not to
		/// this params overload.
		/// </summary>
		internal InternalMailException(string format, params object[] args) : base(gneqx.kuqlb(format, args))
		{
		}
	}
}
