/*
 * Internal exception that keeps another exception as its inner exception and copies that
 * exception's message by default.
 */
using System;

#pragma warning disable 1591 // compiled code only, no xml comments
namespace Rebex.Common
{
	internal class WrappedException : System.Exception
	{
		/// <summary>
		/// A null inner throws NullReferenceException here, because its Message is read before the
		/// base constructor runs.
		/// </summary>
		public WrappedException(System.Exception inner)
			: this(inner.Message, inner)
		{
		}

		public WrappedException(string msg, System.Exception inner)
			: base(msg, inner)
		{
		}
	}
}
#pragma warning restore 1591
