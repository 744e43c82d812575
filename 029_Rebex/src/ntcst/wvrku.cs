/*
 * Base for MAC-protected record transforms. It holds a MAC, a protocol version and an 8-byte
 * big-endian sequence number, and rztex computes a MAC over that number followed by record bytes.
 */
using System;

namespace ntcst {
	internal abstract class wvrku : azzvy {
		private hitzb mac;
		private njazk protocolVersion;
		private byte[] sequenceNumber = new byte[8];

		public wvrku(hitzb mac, njazk protocolVersion) {
			this.mac = mac;
			this.protocolVersion = protocolVersion;
		}

		public njazk uzcpv {
			get {
				return this.protocolVersion;
			}
		}

		public byte[] ifagb {
			get {
				return this.sequenceNumber;
			}
		}

		/// <summary>
		/// Big-endian increment: for example, ...00 FF becomes ...01 00. After all eight bytes are
		/// FF, the number wraps to zero.
		/// </summary>
		public void ewcdw() {
			for (int i = 7; i >= 0; i--) {
				if (this.sequenceNumber[i] < 255) {
					this.sequenceNumber[i] += 1;
					return;
				}
				this.sequenceNumber[i] = 0;
			}
			Array.Clear(this.sequenceNumber, 0, 8);
		}

		public byte[] rztex(byte[] data, int offset, int count) {
			this.mac.bihta();
			this.mac.gsnsm(this.sequenceNumber, 0, 8);
			// For versions below 769, the MAC covers the first byte and then skips bytes 1 and 2
			// of the data.
			if ((int)this.protocolVersion >= 769) {
				this.mac.gsnsm(data, offset, count);
			} else {
				this.mac.gsnsm(data, offset, 1);
				this.mac.gsnsm(data, offset + 3, count - 3);
			}
			return this.mac.phrbm();
		}

		public override void kvtst() {
			((IDisposable)this.mac).Dispose();
			base.kvtst();
		}
	}
}
