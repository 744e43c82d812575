/*
 * Caches reflection handles for FtpWebRequest's parameterless GetResponse and GetRequestStream
 * methods; the private constructor prevents instances.
 */
using Rebex;
using System;
using System.Net;
using System.Reflection;

namespace Rebex.Net
{
	sealed class FtpWebRequestMethods
	{
		public readonly static MethodInfo GetResponseMethodInfo =
			typeof(FtpWebRequest).GetMethod("GetResponse", new Type[] { });
		public readonly static MethodInfo GetRequestStreamMethodInfo =
			typeof(FtpWebRequest).GetMethod("GetRequestStream", new Type[] { });

		FtpWebRequestMethods()
		{ }
	}
}
