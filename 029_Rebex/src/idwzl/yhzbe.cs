/*
 * Builds an outgoing type-94 message from a channel number and an array slice. The array is
 * stored, not copied, until wxlhq writes it.
 */
using System.Runtime.CompilerServices;

namespace idwzl  {
	internal class yhzbe : abzwl {
		uint recipientChannel;
		byte[] data;
		int offset;
		int count;
		public override void wxlhq (gdgnp p0) {
			abzwl.nujid(p0, 94);
			abzwl.flycz(p0, recipientChannel);
			abzwl.xqueb(p0, data, offset, count, false);
		}
		
		public yhzbe (uint p0, byte[] p1, int p2, int p3) {
			recipientChannel = p0;
			data = p1;
			offset = p2;
			count = p3;
		}
	}

}
