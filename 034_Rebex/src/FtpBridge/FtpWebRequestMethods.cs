/*
 * Holds reflected handles to FtpWebRequest's parameterless GetResponse and GetRequestStream
 * methods; the private constructor prevents creating instances.
 */
using System;
using System.Reflection;
using Rebex.Net;

namespace FtpBridge
{
	internal sealed class FtpWebRequestMethods
	{
		public static readonly MethodInfo GetResponseMethod = typeof(FtpWebRequest).GetMethod("GetResponse", new Type[] {});
		public static readonly MethodInfo GetRequestStreamMethod = typeof(FtpWebRequest).GetMethod("GetRequestStream", new Type[] {});

		private FtpWebRequestMethods() { }
	}
}
