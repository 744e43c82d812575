/*
 * Handshake messages share a four-byte header: one type byte, then the payload length as a 24-bit
 * big-endian number. Subclasses report a Length that includes those four header bytes and call
 * this CopyTo first, so their payload belongs at index + 4. Parse reads the first byte of a
 * received message and hands the whole buffer, from that type byte onward, to the matching
 * subclass constructor.
 */
using System;

namespace Rebex.Net
{
	// http://isi.edu/in-notes/rfc2246.txt
	// 7.4. Handshake protocol
	/// <exclude/>
	internal abstract class Handshake : Fragment
	{
		private HandshakeType _type;

		// copy fragment content into a buffer
		public override void CopyTo(byte[] array, int index)
		{
			// Length counts the header, so the header's length field stores four less:
			// HelloRequest has Length 4 and encodes as type, 0, 0, 0, while Length 300 encodes 296
			// as 0x00, 0x01, 0x28.
			int payloadLength = this.Length - 4;
			array[index + 0] = (byte) this._type;
			array[index + 1] = (byte) ((payloadLength >> 16) & 0xFF);
			array[index + 2] = (byte) ((payloadLength >>  8) & 0xFF);
			array[index + 3] = (byte)  (payloadLength        & 0xFF);
		}

		// message type
		public HandshakeType Type
		{
			get { return this._type; }
		}

		// construct new message
		public Handshake(HandshakeType type) : base(ContentType.Handshake)
		{
			this._type = type;
		}

		// parse handshake message
		public static Handshake Parse(byte[] buffer, int offset, int length)
		{
			// message type byte
			int header = buffer[offset];

			// depending on message type, return specific message
			switch (header)
			{
				// Each constructor gets the offset of the type byte, not of the payload, together
				// with the length exactly as passed in.
				case (int) HandshakeType.HelloRequest:
					return new HelloRequest(buffer, offset, length);
				case (int) HandshakeType.ClientHello:
					return new ClientHello(buffer, offset, length);
				case (int) HandshakeType.ServerHello:
					return new ServerHello(buffer, offset, length);
				case (int) HandshakeType.Certificate:
					return new HandshakeCertificate(buffer, offset, length);
				case (int) HandshakeType.ServerKeyExchange:
					return new ServerKeyExchange(buffer, offset, length);
				case (int) HandshakeType.CertificateRequest:
					return new CertificateRequest(buffer, offset, length);
				case (int) HandshakeType.ServerHelloDone:
					return new ServerHelloDone(buffer, offset, length);
				case (int) HandshakeType.CertificateVerify:
					return new CertificateVerify(buffer, offset, length);
				case (int) HandshakeType.ClientKeyExchange:
					return new ClientKeyExchange(buffer, offset, length);
				case (int) HandshakeType.Finished:
					return new Finished(buffer, offset, length);
			}

			// An unrecognised type byte yields null rather than an exception, so callers must
			// check the result.
			return null;
		}
	}
}
