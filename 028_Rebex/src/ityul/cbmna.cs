/*
 * Publishes the Type of an empty private nested class through a static read-only field.
 */
using System;
using System.Reflection;

namespace ityul
{
	internal static class cbmna
	{
		[Obfuscation(Exclude=true)]
		private class FtpSession
		{
		}

		public static readonly Type SessionType = typeof(cbmna.FtpSession);
	}
}
