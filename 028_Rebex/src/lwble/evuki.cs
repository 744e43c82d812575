/*
 * Declares a byte producer with no input, vofnf, and a byte-array mapping, lfagw; jccnd.mbxra
 * returns one for a user name.
 */
using rkmwx;

namespace lwble {
	internal interface evuki {
		byte[] vofnf();

		byte[] lfagw(byte[] data);
	}
}
