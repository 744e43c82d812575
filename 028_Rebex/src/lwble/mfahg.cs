/*
 * Declares the contract that sziyq.kbwsr builds from a sobix; kxldl hands out a jxjwm and avbph an
 * ebrci, and three calls return btpha from a date, a file or an nint.
 */
using System.Collections.Generic;

namespace lwble
{
	internal interface mfahg {
		bool ivzrv();

		bool pvsmr(vrrvg date);

		jxjwm kxldl();

		btpha zbbay(vrrvg date, byte[] data, byte[] spare, string size);

		btpha jfhow(string file);

		btpha givna(nint cellInternal);

		ebrci avbph();

		bool fxxwp(string wrkediteor, string cwd);

		IList<string> dlsxa();

		/// <summary>
		/// Returns an exzbg and also a vgbrb through the out parameter.
		/// </summary>
		exzbg   edneq(IEnumerable<vgbrb> documentIds, out vgbrb userType);
	}
}
