/*
 * Wraps another exception as its inner exception, optionally under a different message.
 */
using System;

namespace Rebex.Internal
{
	class WrappedException : Exception
	{
		/// <summary>
		/// Copies the inner exception's message, so a null inner throws here before the base
		/// constructor runs.
		/// </summary>
		public WrappedException ( Exception inner ) : this ( inner.Message , inner ) { }
		public WrappedException ( string message , Exception inner ) : base ( message , inner ) { }
	} ;
}
