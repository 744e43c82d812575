/*
 * Holds reflection handles for FtpWebRequest's parameterless GetResponse and GetRequestStream
 * methods, in a class whose private constructor prevents instances.
 */
using Rebex.Net;
using System;
using System.Reflection;
namespace aymjo
{
	internal sealed class dpsmd
	{
		public static readonly MethodInfo ebjrh = typeof(FtpWebRequest).GetMethod("GetResponse", Type.EmptyTypes);

		public static readonly MethodInfo ccego = typeof(FtpWebRequest).GetMethod("GetRequestStream", Type.EmptyTypes);

		private dpsmd()
		{
		}
	}
}
