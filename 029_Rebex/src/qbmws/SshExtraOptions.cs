/*
 * Adds two SshOptions values, each a single distinct bit, so they can be combined with each other
 * by bitwise OR.
 */
using Rebex.Net;
using System.Runtime.CompilerServices;
using yyd;
namespace qbmws
{
	internal static class SshExtraOptions
	{
		public const SshOptions AuthenticationInfoEnabled = (SshOptions)0x200000;
		public const SshOptions UnsafeServerAuthEnabled = (SshOptions)0x400000;
	}
}
