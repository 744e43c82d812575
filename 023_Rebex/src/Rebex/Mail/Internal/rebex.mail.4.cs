/*
 * Declares an assembly-internal exception type whose three constructors pass an optional message
 * and inner exception on to Exception.
 */
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Net.Http;

namespace Rebex.Mail.Internal
{
	class InternalMailException : Exception
	{
		public InternalMailException() { }
		public InternalMailException(string msg) : base(msg) { }
		/// <summary>
		/// Keeps the wrapped exception as InnerException, so its cause stays reachable.
		/// </summary>
		public InternalMailException(string msg, Exception e) : base(msg, e) { }
	}
}
