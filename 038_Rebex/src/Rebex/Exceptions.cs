using System;
using System.Security;

namespace Rebex
{
	/// <summary>
	/// The exception that is thrown when a method call is invalid for the object's current state.
	/// </summary>
	internal class MyInvalidStateException : Exception
	{
		/// <summary>
		/// Likewise not an InvalidOperationException, so handlers for that type miss it.
		/// </summary>
		public MyInvalidStateException(string message) : base(message) {}
		public MyInvalidStateException(string message, Exception innerException) : base(message, innerException) {}
	}

	/// <summary>
	/// The exception that is thrown when a method is called with an invalid or illegal argument.
	/// </summary>
	internal class MyArgumentException : Exception
	{
		/// <summary>
		/// Derives directly from Exception, so catch blocks for ArgumentException will not catch
		/// it.
		/// </summary>
		public MyArgumentException(string message) : base(message) {}
		public MyArgumentException(string message, Exception innerException) : base(message, innerException) {}
	}
}
