/*
 * Internal exception type that passes its message, inner exception and serialization data
 * unchanged to the matching base Exception constructors.
 */
using System;

namespace NetworkContainers
{
	internal class NetworkContainerException : Exception
	{
		public NetworkContainerException()
		{
		}
		public NetworkContainerException(string message) : base(message)
		{
		}
		public NetworkContainerException(string message, Exception innerException) : base(message, innerException)
		{
		}
		/// <summary>
		/// Called when the exception is rebuilt from serialized data.
		/// </summary>
		protected NetworkContainerException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
