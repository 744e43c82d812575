/*
 * isfzp declares calls that take a phfay, a flag and a count, one of which returns another isfzp,
 * plus a byte-range call, a call with no arguments and a call taking an ezett.
 */
namespace idwzl {
internal interface isfzp {
	void pakgs(phfay value, bool flag, int count);

	isfzp vgxuj(phfay value, bool flag, int count);

	void dthzf(byte[] buffer, int offset, int count);
	void nbnsl();
	void vdzlq(ezett value);
}
}
