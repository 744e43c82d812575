/*
 * kfcky returns four values through out parameters: two strings and two arrays.
 */
using System.Threading.Tasks;

namespace rumfr
{
	internal interface sueam
	{
		void kfcky(out string p0, out string p1, out string[] p2, out bool[] p3);

		fognf vzstq();

		Task<bool> nsasj(string[] p0);

		void msneg();
	}
}
