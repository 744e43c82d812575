using System;
using System.Reflection;

namespace Rebex.Net
{
	/// <summary>
	/// MethodInfos of Rebex methods that needs to be exposed for .NET Framework FtpWebRequest.
	/// </summary>
	/// <exclude/>
	internal sealed class FtpMethod
	{
		/// <exclude/>
		public static readonly MethodInfo GetResponse = typeof(FtpWebRequest).GetMethod("GetResponse", new Type[] { });
		/// <exclude/>
		public static readonly MethodInfo GetRequestStream = typeof(FtpWebRequest).GetMethod("GetRequestStream", new Type[] { });

		/// <summary>
		/// Private so the holder of static method handles is never instantiated.
		/// </summary>
		private FtpMethod()
		{
		}
	}
}
