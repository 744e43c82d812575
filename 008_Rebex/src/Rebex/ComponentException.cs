using System;

namespace Rebex
{
	/// <summary>
	/// Generic exception that is thrown by Rebex components.
	/// </summary>
	internal class ComponentException : Exception
	{
		/// <summary>
		/// Initializes a new instance of <see cref="ComponentException"/>
		/// with the specified inner exception.
		/// </summary>
		/// <param name="innerException">
		/// The exception causing this exception.
		/// </param>
		public ComponentException(Exception innerException) : this(innerException.Message, innerException)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="ComponentException"/> 
		/// with the specified message and inner exception.
		/// </summary>
		/// <param name="message">The message describing this exception.</param>
		/// <param name="innerException">
		/// The exception causing this exception.
		/// </param>
		public ComponentException(string message, Exception innerException) : base(message, innerException)
		{

		}
	}
}
