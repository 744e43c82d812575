/*
 * Returns a product descriptor built only from constant values.
 */
using System;

namespace Rebex
{
	static class Version
	{
		public static IK GetVersion()
		{
			return new IK(SK.Sftp, "Sftp", 6508, "2017 R6", ".NET 4.0-4.7", TK.None);
		}
	}
}
