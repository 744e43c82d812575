/*
 * A serializable exception base whose constructors hand a message or serialization data straight
 * to Exception.
 */
using System;
using System.Runtime.Serialization;


namespace Rebex
{
	[Serializable]
	internal class BaseRebexException : Exception
	{
		/// <summary>
		/// Passing null leaves Exception to report its default message.
		/// </summary>
		protected BaseRebexException() : base (null) { }

		// We create these constructors as a convenience.
		internal BaseRebexException(string message) : base(message) { } 

		/// <summary>
		/// Restores the exception's state when it is deserialized.
		/// </summary>
		protected BaseRebexException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
