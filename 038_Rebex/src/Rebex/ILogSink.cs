/*
 * Defines a log target that exposes a Level and two Write overloads; the second also takes a
 * buffer slice given by offset and length.
 */
using Rebex;
using Rebex.Net;
using Rebex.IO;
using Rebex.Security.Cryptography;
using System.Security.Cryptography;
using Rebex.Security.Cryptography.X509Certificates;
using Rebex.Net.Servers;

namespace Rebex
{
	internal interface ILogSink
	{
		Rebex.LogLevel Level { get; }
		void Write(Rebex.LogLevel level, string source, string message);
		void Write(Rebex.LogLevel level, string source, string message, byte[] buffer, int offset, int length);
	}
}
