/*
 * Frames one outgoing packet into a PX buffer: five header bytes are reserved, the body is written
 * (compressed when a compressor is given), the total is padded to a multiple of Q and the header
 * back-filled. When U is set, L.Process takes N's first four bytes and the plaintext,
 * U.TransformBlock then rewrites the packet in place, and L.GetHash's result is appended after it.
 */
using System;
using Rebex.Security.Cryptography;
using Rebex.IO;
using System.Security.Cryptography;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Protocols.Ssh.Packets;

namespace Rebex.Net.Protocols.Ssh
{
	internal class OutputPacketProcessor : FXN
	{
		public OutputPacketProcessor ()
		{
		}
        
        public OutputPacketProcessor(OutputPacketProcessor oldFormat, HashingAlgorithm inMacAlgorithm, System.Security.Cryptography.ICryptoTransform inCryptoTransform)
            : base(oldFormat, inMacAlgorithm, inCryptoTransform)
        {
        }


		public int WritePacket(KEA decompressed, PX output, EZA compression)
		{
			int bufferStart = output.C;

			// reserve 4-bytes for length and single for field for padding.
			output.UD (0);
			output.UD ((byte)0);

			// write packet
			if (compression != null) {
				try {
					compression.Compress (decompressed, output);
				} catch (Exception e) {
					throw new AFM (false, ODM.R, "Error while compressing data packet.", e);
				}
			} else {
				((QX)decompressed).EF (output);
			}

			// get real length
			int packetLength = output.C - bufferStart;

			// check packet size
			if (packetLength >= 35000) {
				throw new AFM (false, ODM.R, "Outgoing packet is too long.");
			}

			// calculate padding length
			int paddingLength = Q * ((packetLength + Q - 1) / Q) - packetLength;

			// Example with Q = 8 and packetLength 21: rounding up gives 24, so padding is 3; that
			// is below 4, so padding becomes 11 and the total 32.
			if (paddingLength < 4) {
				paddingLength += Q;
			}

			// write padding
			if (this.U != null) {
				if (C + paddingLength > D.Length) {
					// replenish pool of random bytes
					D = CryptoHelper.GetRandomBytes (I * 256);
					C = 0;
				}
				output.XD (D, C, paddingLength);
				C += paddingLength;
			} else {
                output.C += paddingLength;
			}

			// adjust length
			packetLength += paddingLength;

			// back-fill the 4-byte packet length and padding length
			var outputBuf = output.Q ();
			// Only bytes 2 and 3 are filled; bytes 0 and 1 keep the zeros from the reservation,
			// since a packet below 35000 bytes plus padding fits in 16 bits.
			int payloadLength = packetLength - 4;
			outputBuf [bufferStart + 2] = (byte)(payloadLength >> 8);
			outputBuf [bufferStart + 3] = (byte)(payloadLength & 255);
			outputBuf [bufferStart + 4] = (byte)paddingLength;

			if (this.U != null) {
				// calculate MAC and encrypt
				this.L.Reset ();
				this.L.Process (N, 0, 4);
				this.L.Process (outputBuf, bufferStart, packetLength);

				// Hashing must come first: TransformBlock writes over the same bytes, so the MAC
				// covers the plaintext.
				this.U.TransformBlock (outputBuf, bufferStart, packetLength, outputBuf, bufferStart);

                byte[] mac = this.L.GetHash();
                output.XD(mac, 0, mac.Length);
				packetLength += O;
			}

			// increment output counter
			EE ();

			return packetLength;
		}
	}
}
