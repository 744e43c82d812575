/*
 * Builds a new pqgaf for the Tls assembly, build 9448, on each call.
 */
using Rebex;

namespace jcgbt
{
	internal static class rurci
	{
		#region Constants
		public static pqgaf pgces()
		{
			return new pqgaf(aqmcs.dtlkv, "Tls", 9448, "7.0.9448", ".NET Framework 4.0-4.8", lfnla.yqurm);
		}
		#endregion
	}
}
