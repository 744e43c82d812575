/*
 * Wraps another exception as its own type, keeping the original as InnerException and reusing its
 * message unless one is given.
 */
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Authentication;
using System.Security.Authentication.ExtendedProtection;
using System.Security.Cryptography.X509Certificates;

namespace snxtm
{
	internal class WrappedException : Exception
	{
		/// <summary>
		/// A null inner throws NullReferenceException here, because its Message is read first.
		/// </summary>
		public WrappedException(Exception inner) : this(inner.Message, inner)
		{
		}

		
		public WrappedException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
