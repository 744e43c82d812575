/*
 * An exception type that carries only a message string, which it passes unchanged to the base
 * Exception constructor.
 */
namespace grcdc
{
using System;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using Rebex;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.IO;

internal class abdww : Exception
{
		public abdww(string message)
				: base(message)
		{
		}
}
}
