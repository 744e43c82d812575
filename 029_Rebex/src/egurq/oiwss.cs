/*
 * An interface in which zyjvz returns two strings and two arrays through out parameters.
 */
using System.Threading.Tasks;

namespace egurq
{
	internal interface oiwss
	{
		void zyjvz(out string p0, out string p1, out string[] p2, out bool[] p3);

		zvdgq yfmjn();

		Task<bool> umlht(string[] p0);

		void mhbfb();
	}
}
