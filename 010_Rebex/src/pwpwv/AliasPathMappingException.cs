using Rebex.IO.FileSystem;
using System;

namespace pwpwv
{
	/// <summary>
	/// Derives from FileSystemException, so handlers that catch that base type also receive alias
	/// path mapping failures. The three constructors follow the usual exception pattern of none,
	/// message, or message plus inner cause.
	/// </summary>
	internal class AliasPathMappingException : Rebex.IO.FileSystem.FileSystemException
	{
		// Summary:
		//     Initializes a new instance of the class with a specified error message.
		//
		// Parameters:
		//   message:
		//     The message that describes the error.
		public AliasPathMappingException(string message) : base(message)
		{
		}

		//
		// Summary:
		//     Initializes a new instance of the class with a specified error message and
		//     a reference to the inner exception that is the cause of this exception.
		//
		// Parameters:
		//   message:
		//     The error message that explains the reason for the exception.
		//
		//   inner:
		//     The exception that is the cause of the current exception. If the innerException
		//     parameter is not null, the current exception is raised in a catch block that
		//     handles the inner exception.
		public AliasPathMappingException(string message, Exception inner) : base(message, inner)
		{
		}

		//
		// Summary:
		//     Initializes a new instance of the class.
		public AliasPathMappingException()
		{
		}
	}
}
