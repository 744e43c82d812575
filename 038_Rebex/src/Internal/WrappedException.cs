/*
 * Defines an internal exception type that wraps another exception, keeping it as InnerException
 * while either copying its message or taking a caller-supplied one.
 */
using System;
using System.Web;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Xml.Serialization;
using BindingFlags = System.Reflection.BindingFlags;

#pragma warning disable 3021  // Disable warning [CLSCompliant(false)] for class;
#pragma warning disable 0183  // Disable warning [unnecessary as/is test]
#pragma warning disable 0219  // Disable warning [unused local variable]
#pragma warning disable 0618  // Disable warning [obsolete]
#pragma warning disable 0169  // Disable warning [unused field]
#pragma warning disable 0108  // Disable warning [member hides inherited member]
#pragma warning disable 0660  // Disable warning [class defines == or != but does not override Equals]
#pragma warning disable 0661  // Disable warning [class defines == or != but does not override GetHashCode]
#pragma warning disable 0252  // Disable warning [possible unintended reference comparison]
#pragma warning disable 0282  // Disable warning [no defined ordering between fields of partial struct]
namespace Internal
{
	internal class WrappedException : Exception
	{
		/// <summary>
		/// Copies the wrapped exception's Message as this exception's own message; a null argument
		/// fails with NullReferenceException when reading Message, before any base constructor
		/// runs.
		/// </summary>
		public WrappedException(Exception innerException) : this(innerException.Message, innerException)
		{
		}
		/// <summary>
		/// Hands both values to Exception, so Message returns the given text and InnerException
		/// returns the wrapped exception unchanged.
		/// </summary>
		public WrappedException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

}
