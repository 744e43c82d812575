using Rebex.Security.Cryptography;
using System.Security.Cryptography;
using Rebex.Net.Protocols.Ssh;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh.Packets;

namespace Rebex.Net.Protocols.Ssh
{
	/// <summary>
	/// Decrypts and checks incoming packets: the header block first to learn the length, then the
	/// rest of the packet and its integrity code.
	/// </summary>
	internal class InputPacketProcessor : FXN
	{
		public InputPacketProcessor ()
		{
		}

		public InputPacketProcessor (InputPacketProcessor oldFormat, HashingAlgorithm inMacAlgorithm, ICryptoTransform inCryptoTransform)
			: base(oldFormat, inMacAlgorithm, inCryptoTransform)
		{
		}

		/// <summary>
		/// Decrypts the first block in place, seeds the integrity hash with N and the block, and
		/// returns the total bytes to read including the trailing code of O bytes.
		/// </summary>
		public int DecodeHeader(PX bufL)
		{
			if (U != null) {
				this.L.Reset ();
				this.L.Process (N, 0, 4);
				var buf = bufL.Q ();
				var pos = bufL.T;
				// Only the first Q bytes are decrypted here, so the length and padding fields can
				// be read before the rest of the packet arrives.
				int decSize = this.U.TransformBlock (buf, pos, Q, buf, pos);
				this.L.Process (buf, pos, Q);
			}

			int start = bufL.T;
			if (bufL [start] != 0) {
				// high byte must be 0 for sizes below 2^24
				throw new AFM (true, ODM.D, "Broken packet - bad length.");
			}
			// Big-endian length from bytes 1 to 3; byte 0 was checked to be zero above, so the
			// value stays below 2^24.
			int packetLength = (bufL [start + 1] << 16) + (bufL [start + 2] << 8) + bufL [start + 3];

			// length of zero is invalid
			if (packetLength == 0) {
				throw new AFM (false, ODM.D, "Broken packet - zero length.");
			}

			// don't forget about the size field
			packetLength += 4;

			// length must be a multiple of the cipher block size
			if (packetLength % I != 0) {
				throw new AFM (false, ODM.D, "Broken packet - not a multiple of block length");
			}

			int paddingLength = bufL [start + 4];

			// padding is always at least 4 bytes
			if (paddingLength < 4) {
				throw new AFM (false, ODM.D, "Broken packet - insufficient padding.");
			}

			// packet length must always be greater than padding
			if (packetLength <= paddingLength) {
				throw new AFM (false, ODM.D, "Broken packet - padding too long.");
			}

			// increment the input counter after each packet processed
			EE ();

			return packetLength + O;
		}


		/// <summary>
		/// Decrypts what follows the first block, compares the integrity code and returns the
		/// payload length.
		/// </summary>
		public int DecodePayload(PX bufL, int bufLength)
		{
			if (U != null) {
				var buf = bufL.Q ();
				var pos = bufL.T + Q;
				// Total length minus the header block already decrypted and minus the trailing
				// code; zero when the packet fits in one block.
				var size = bufLength - Q - O;

				if (size > 0) {
					int decSize = this.U.TransformBlock (buf, pos, size, buf, pos);
				}
				// The hash must still see the rest, even when it is empty, so it matches what the
				// sender hashed.
				this.L.Process (buf, pos, size);

				var caclulatedMac = this.L.GetHash ();
				// Any differing byte rejects the packet before its payload is used.
				for (int i = 0; i < O; i++) {
					if (caclulatedMac [i] != bufL [bufL.T + bufLength - O + i]) {
						throw new AFM (false, ODM.V, "Message authentication code does not match.");
					}
				}
			}

			int paddingLengthOut = bufL [bufL.T + 4];
			// Example: 32 bytes with a 4-byte length, 1 padding-length byte and 6 bytes of
			// padding, and no code, leave 21 payload bytes.
			return bufLength - 5 - paddingLengthOut - O; // return payload length only (without the size field, padding...)
		}
	}
}
