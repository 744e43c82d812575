/*
 * Exposes, through a read-only static field, the Type of a private nested class that has a public
 * parameterless constructor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Versioning;
using System.Security.Cryptography;



using Rebex;
using Rebex.Net;






namespace xaaom
{
	static class FtpSessionTypeHolder
	{
		[Obfuscation(Exclude = true)]
		private class FtpSession
		{
			public FtpSession() { }
		}

		public static readonly Type SessionType = typeof(FtpSession);
	}
}
