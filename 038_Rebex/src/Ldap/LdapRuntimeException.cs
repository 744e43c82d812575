namespace Ldap
{

	using System;


	/// <summary>
	/// The exception that is thrown when an LDAP runtime error occurs.
	/// </summary>
	internal class LdapRuntimeException : Exception
	{

		/// <summary>
		/// Initializes a new instance of the <c>LdapRuntimeException</c> class.
		/// </summary>
		public LdapRuntimeException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <c>LdapRuntimeException</c> class with a specified error message.
		/// </summary>
		/// <param name="message">Message that describes the error.</param>
		public LdapRuntimeException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <c>LdapRuntimeException</c> class with a
		/// specified error message and a reference to the inner exception that is
		/// the cause of this exception.
		/// </summary>
		/// <param name="message">Error message string.</param>
		/// <param name="innerException">
		/// Exception that is the cause of the current exception, or null if no
		/// inner exception is specified.
		/// </param>
		public LdapRuntimeException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
