/*
 * Lists three public members, drdmb 0, phjge 1 and aczge 2.
 */
namespace lwble {
	public enum vxgmd {
		drdmb,
		phjge,
		aczge,
	}
}
