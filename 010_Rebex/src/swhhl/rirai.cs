/*
 * Enumeration with three members, hmazw, bwdhr and dtvzp, valued 0 to 2.
 */
namespace swhhl {
	enum rirai {
		hmazw,
		bwdhr,
		dtvzp,
	}
}
