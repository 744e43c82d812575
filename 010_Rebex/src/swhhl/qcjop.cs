/*
 * Contract gelya uses on providers holding a cmpgd: fmccs reads it, twgyl receives new entries,
 * and tubtm replaces it through a transform.
 */
using Rebex.IO.FileSystem;
namespace swhhl {
	interface qcjop {
		void vpfwk();
		void sknlg(cmpgd providers);
		void twgyl(cmpgd providers);
		cmpgd fmccs();
		void tubtm(kgbsq<cmpgd, cmpgd> update);
		elgkr bgucl();
	}
}
