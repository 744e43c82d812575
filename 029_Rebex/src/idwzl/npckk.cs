/*
 * Carries a channel window adjustment (type 93): a recipient channel and a count of bytes to add.
 * It is either built for sending or parsed from a byte range, and both paths use the same field
 * order.
 */
using System.Runtime.CompilerServices;

namespace idwzl  {
	internal class npckk : abzwl {
		uint recipientChannel;
		uint bytesToAdd;
		public uint dubln {
			get {
				return recipientChannel;
			}
		}
		
		public uint fonmh {
			get {
				return bytesToAdd;
			}
		}
		
		public override void wxlhq (gdgnp p0) {
			abzwl.nujid(p0, 93);
			abzwl.flycz(p0, recipientChannel);
			abzwl.flycz(p0, bytesToAdd);
		}
		
		public npckk (uint p0, uint p1) {
			recipientChannel = p0;
			bytesToAdd = p1;
		}
		
		public npckk (byte[] p0, int p1, int p2, System.Text.Encoding p3) {
			mquyl reader = new mquyl(p0, p1, p2, p3);
			
			byte messageType = reader.ixmrw();
			// A different first byte means the buffer holds some other message, so parsing stops
			// with an SshException.
			if (messageType != 93) {
				throw new Rebex.Net.SshException(zkluw.srvih, buqhy.hzwmp("Unexpected packet {0}.", messageType));
			}
			recipientChannel = reader.ndkqd();
			bytesToAdd = reader.ndkqd();
		}
	}

}
