/*
 * Declares an exception for a failed asynchronous wait; each of its four constructors only
 * forwards to the matching Exception constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Rebex.AsyncHelpers
{
	internal class AsyncWaitFailedException : Exception
	{
		public AsyncWaitFailedException()
		{
			// Empty.
		}

		public AsyncWaitFailedException( String message )
			: base( message )
		{
			// Empty.
		}

		public AsyncWaitFailedException( String message, Exception innerException )
			: base( message, innerException )
		{
			// Empty.
		}

		protected AsyncWaitFailedException( SerializationInfo info, StreamingContext context )
			: base( info, context )
		{
			// Empty.
		}
	}
}
