/*
 * Writes an outgoing message made of a type byte and a recipient channel, casting the xuhyj value
 * to a byte.
 */
using System.Runtime.CompilerServices;
using System;

namespace idwzl  {
	internal class vgvcp : abzwl {
		xuhyj messageType;
		uint recipientChannel;
		public override void wxlhq (gdgnp p0) {
			abzwl.nujid(p0, (byte)messageType);
			abzwl.flycz(p0, recipientChannel);
		}
		
		public vgvcp (xuhyj p0, uint p1) {
			xuhyj type = p0;
			// Only these five types share this layout; any other value throws instead of building
			// a message.
			switch (type) {
			case xuhyj.jyiuw:
			case xuhyj.soqqg:
			case xuhyj.nfgda:
			case xuhyj.thujp:
			case xuhyj.efpxk:
				messageType = p0;
				recipientChannel = p1;
				return;
			}
			throw new System.NotSupportedException();
		}
	}

}
