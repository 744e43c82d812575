/*
 * Represents a type-82 message that has no payload, so only its type byte is written or checked.
 */
using System.Runtime.CompilerServices;

namespace idwzl  {
	internal class opcsj : abzwl {
		public override void wxlhq (gdgnp p0) {
			abzwl.nujid(p0, 82);
		}
		
		public opcsj (byte[] p0, int p1, int p2, System.Text.Encoding p3) {
			mquyl reader = new mquyl(p0, p1, p2, p3);
			
			byte messageType = reader.ixmrw();
			if (messageType != 82) {
				throw new Rebex.Net.SshException(zkluw.srvih, buqhy.hzwmp("Unexpected packet {0}.", messageType));
			}
		}
		
		/// <summary>
		/// Used for sending, since there are no fields to set.
		/// </summary>
		public opcsj () {
		}
	}

}
