/*
 * Represents an SSH channel-open confirmation (type 91). It holds recipient and sender channel
 * numbers, an initial window size and a maximum packet size. It is either parsed from a byte range
 * or built for sending, and wxlhq writes the four uints in the order the parser reads them.
 */
using System.Runtime.CompilerServices;

namespace idwzl  {
	internal class vjply : abzwl {
		uint recipientChannel;
		uint senderChannel;
		uint initialWindowSize;
		uint maximumPacketSize;
		public uint onhfi {
			get {
				return recipientChannel;
			}
		}
		
		public uint hlogc {
			get {
				return senderChannel;
			}
		}
		
		public uint junja {
			get {
				return initialWindowSize;
			}
		}
		
		public int fllbh {
			get {
				// The packet size is a uint on the wire but is exposed as an int, so larger values
				// are clamped. For example, 3000000000 yields 2147483647, while 32768 passes
				// through unchanged.
				if (maximumPacketSize <= int.MaxValue) {
					return (int)maximumPacketSize;
				}
				return int.MaxValue;
			}
		}
		
		public override void wxlhq (gdgnp p0) {
			abzwl.nujid(p0, 91);
			abzwl.flycz(p0, recipientChannel);
			abzwl.flycz(p0, senderChannel);
			abzwl.flycz(p0, initialWindowSize);
			abzwl.flycz(p0, maximumPacketSize);
		}
		
		public vjply (byte[] p0, int p1, int p2, System.Text.Encoding p3) {
			mquyl reader = new mquyl(p0, p1, p2, p3);
			
			byte messageType = reader.ixmrw();
			if (messageType != 91) {
				throw new Rebex.Net.SshException(zkluw.srvih, buqhy.hzwmp("Unexpected packet {0}.", messageType));
			}
			recipientChannel = reader.ndkqd();
			senderChannel = reader.ndkqd();
			initialWindowSize = reader.ndkqd();
			maximumPacketSize = reader.ndkqd();
		}
		
		public vjply (uint p0, uint p1, uint p2, uint p3) {
			recipientChannel = p0;
			senderChannel = p1;
			initialWindowSize = p2;
			maximumPacketSize = p3;
		}
	}

}
