/*
 * Returns a new SO built entirely from fixed constant arguments on every call.
 */
using A;
using Rebex;

namespace Rebex
{
	internal static class EBM
	{
		public static SO O()
		{
			return new SO(KO.SFTP, "Sftp", 6586, "2017 R6.3", ".NET 4.0-4.7", WO.WSO_TRIAL);
		}
	}
}
