using System;
using System.Security.Cryptography.X509Certificates;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

#if (PROTOCOL_FTP)
using System.Net.Sockets;
#endif

#pragma warning disable 1591 // Warning CS1591: Missing XML comment for publicly visible type or member

namespace okrfd
{
	class WrappedException : System.Exception
	{
		public WrappedException(System.Exception innerException)
			: this(innerException.Message, innerException)
		{
		}

		public WrappedException(string message, System.Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
