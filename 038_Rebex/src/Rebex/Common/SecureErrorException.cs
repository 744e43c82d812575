/*
 * Declares an internal exception type that adds no state; each constructor passes its arguments
 * unchanged to the matching Exception constructor.
 */
using System;

namespace Rebex.Common
{
	internal class SecureErrorException : Exception
	{
		public SecureErrorException()
		{
		}
		public SecureErrorException(string message) : base(message)
		{
		}
		public SecureErrorException(string message, Exception innerException) : base(message, innerException)
		{
		}
		/// <summary>
		/// Rebuilds the exception from serialized data by handing it to the base constructor.
		/// </summary>
		protected SecureErrorException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
