/*
 * Builds a new nnbaj record naming the Telnet product, build 9673 and version 8.0.9673, on every
 * call.
 */
using System.Runtime.CompilerServices;
using Rebex;

namespace qqufa
{
	internal static class ProductInfo
	{
		public static nnbaj GetInfo()
		{
			return new nnbaj(bwjjq.KB8, "Telnet", 9673, "8.0.9673", ".NET 10", vcctc.JGb);
		}
	}
}
