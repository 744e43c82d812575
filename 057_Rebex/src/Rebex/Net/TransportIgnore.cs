/*
 * Builds and parses SSH transport-layer messages. Each class's Write emits its message-type byte
 * and then its fields into an EnhancedMemoryStream. Each buffer constructor reads them back in the
 * same order with PacketParser and throws a ProtocolError SshException when the first byte is not
 * the expected type. For key exchange, TransportKexDhInit creates the client's Diffie-Hellman pair
 * from G and P and sends E. The server's TransportKexDhReply supplies F through GetF, and the
 * caller passes F to GetSharedSecretKey. The reply also exposes the host key blob and its
 * signature for verification.
 */
using System;
using System.Diagnostics;
using System.Text;
using Rebex;

namespace Rebex.Net
{
	internal class TransportIgnore : Packet
	{
		private byte[] _data;

		/// <summary>
		/// Serializes as the type byte followed by the payload bytes.
		/// </summary>
		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)PacketType.Ignore);
			// When no data was supplied, a zero uint is written in place of the byte array, so a
			// null payload still produces a well-formed field.
			if (_data != null)
				Packet.Write(output, _data, false);
			else
				Packet.Write(output, (uint)0);
		}

		public TransportIgnore(byte[] data)
		{
			_data = data;
		}
		
		public TransportIgnore(byte[] buffer, int offset, int count, Encoding encoding) : base()
		{
			PacketParser parser = new PacketParser(buffer, offset, count, encoding);
			byte opcode = parser.ReadByte();
			if (opcode != (byte)PacketType.Ignore)
				throw new SshException(SshDisconnectReason.ProtocolError, string.Format(System.Globalization.CultureInfo.InvariantCulture, "Unexpected packet {0}.", opcode));
			_data = parser.ReadBytes();
		}

		/// <summary>
		/// Shared instance whose payload is a zero-length array; Write sends it through the
		/// non-null branch.
		/// </summary>
		public static readonly TransportIgnore Empty = new TransportIgnore(new byte[0]);
	}

	internal class TransportServiceAccept : Packet
	{
		private string _name;

		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)PacketType.ServiceAccept);
			// The service name is encoded with the stream's string writer; the parsing constructor
			// reads it back with ReadString.
			Packet.Write(output, _name);
		}

		public TransportServiceAccept(string name)
		{
			_name = name;
		}
		
		public TransportServiceAccept(byte[] buffer, int offset, int count, Encoding encoding) : base()
		{
			PacketParser parser = new PacketParser(buffer, offset, count, encoding);
			byte opcode = parser.ReadByte();
			if (opcode != (byte)PacketType.ServiceAccept)
				throw new SshException(SshDisconnectReason.ProtocolError, string.Format(System.Globalization.CultureInfo.InvariantCulture, "Unexpected packet {0}.", opcode));
			_name = parser.ReadString();
		}
	}

	internal class TransportServiceRequest : Packet
	{
		private string _name;

		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)PacketType.ServiceRequest);
			Packet.Write(output, _name);
		}

		public TransportServiceRequest(string name)
		{
			_name = name;
		}
		
		public TransportServiceRequest(byte[] buffer, int offset, int count, Encoding encoding) : base()
		{
			PacketParser parser = new PacketParser(buffer, offset, count, encoding);
			byte opcode = parser.ReadByte();
			if (opcode != (byte)PacketType.ServiceRequest)
				throw new SshException(SshDisconnectReason.ProtocolError, string.Format(System.Globalization.CultureInfo.InvariantCulture, "Unexpected packet {0}.", opcode));
			_name = parser.ReadString();
		}
	}

	internal class TransportUnimplemented : Packet
	{
		/// <summary>
		/// Sequence number of the received packet that this side did not recognise.
		/// </summary>
		private uint _sequenceNumber;

		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)PacketType.Unimplemented);
			Packet.Write(output, (uint)_sequenceNumber);
		}

		public TransportUnimplemented(uint sequenceNumber)
		{
			_sequenceNumber = sequenceNumber;
		}
		
		public TransportUnimplemented(byte[] buffer, int offset, int count, Encoding encoding) : base()
		{
			PacketParser parser = new PacketParser(buffer, offset, count, encoding);
			byte opcode = parser.ReadByte();
			if (opcode != (byte)PacketType.Unimplemented)
				throw new SshException(SshDisconnectReason.ProtocolError, string.Format(System.Globalization.CultureInfo.InvariantCulture, "Unexpected packet {0}.", opcode));
			_sequenceNumber = parser.ReadUInt32();
		}
	}

	internal class TransportNewKeys : Packet
	{
		/// <summary>
		/// The message carries no fields beyond its type byte.
		/// </summary>
		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)PacketType.NewKeys);
		}

		public TransportNewKeys() : base()
		{
		}

		public TransportNewKeys(byte[] buffer, int offset, int count, Encoding encoding) : base()
		{
			PacketParser parser = new PacketParser(buffer, offset, count, encoding);
			byte opcode = parser.ReadByte();
			// After the opcode check nothing further is read, so any trailing bytes are ignored.
			if (opcode != (byte)PacketType.NewKeys)
				throw new SshException(SshDisconnectReason.ProtocolError, string.Format(System.Globalization.CultureInfo.InvariantCulture, "Unexpected packet {0}.", opcode));
		}
	}

	internal class TransportKexDhInit : Packet
	{
		private byte[] _P;
		private byte[] _E;
		/// <summary>
		/// Private exponent; it stays in memory and is never written, since Write sends only E.
		/// </summary>
		private byte[] _X;

		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)PacketType.KexDhInit);
			Packet.Write(output, (byte[])_E, false);
		}

		public byte[] GetE()
		{
			Debug.Assert(_E != null, "GetE(): _E is null");
			return _E;
		}

		/// <summary>
		/// Combines the stored P and private X with the server's public value f (from
		/// TransportKexDhReply.GetF) to produce the shared secret.
		/// </summary>
		public byte[] GetSharedSecretKey(byte[] f)
		{
			byte[] key;
			key = Rebex.Security.Cryptography.CryptoHelper.GetDiffieHellmanSharedSecretKey(_P, _X, f);
			return key;
		}

		public TransportKexDhInit(byte[] G, byte[] P) : base()
		{
			_P = P;
			// Key generation happens at construction, so GetE and GetSharedSecretKey are usable
			// immediately and every instance uses a fresh X.
			Rebex.Security.Cryptography.CryptoHelper.GenerateDiffieHellmanKeys(G, _P, out _X, out _E);
		}
	}

	internal class TransportKexDhReply : Packet
	{
		private byte[] _key;
		private byte[] _f;
		private byte[] _signature;

		public byte[] GetF()
		{
			return _f;
		}

		public System.Security.Cryptography.RSAParameters GetRSAParameters()
		{

			// The host key blob is parsed again on each call rather than cached.
			PacketParser pp = new PacketParser(_key, 0, _key.Length, Encoding.ASCII);
			string type;
			type = pp.ReadString();
			if (type != "ssh-rsa")
				throw new NotSupportedException();
			System.Security.Cryptography.RSAParameters keyParams;
			keyParams = new System.Security.Cryptography.RSAParameters();
			// For ssh-rsa the blob holds the exponent before the modulus, so the two reads must
			// stay in this order.
			keyParams.Exponent = pp.ReadNumber(true);
			keyParams.Modulus = pp.ReadNumber(true);
			return keyParams;
		}

		public System.Security.Cryptography.DSAParameters GetDSAParameters()
		{

			PacketParser pp = new PacketParser(_key, 0, _key.Length, Encoding.ASCII);
			string type;
			type = pp.ReadString();
			if (type != "ssh-dss")
				throw new NotSupportedException();

			System.Security.Cryptography.DSAParameters keyParams;
			keyParams = new System.Security.Cryptography.DSAParameters();
			// For ssh-dss the blob order is P, Q, G, Y, and the reads must follow it.
			keyParams.P = pp.ReadNumber(true);
			keyParams.Q = pp.ReadNumber(true);
			keyParams.G = pp.ReadNumber(true);
			keyParams.Y = pp.ReadNumber(true);
			return keyParams;
		}

		public byte[] GetSignature()
		{
			// A 40-byte signature under a DSS host key is taken as the bare r and s values (20
			// bytes each) and returned unchanged. The length alone is not enough; the key type
			// must also be ssh-dss.
			if (_signature.Length == 40)
			{
				PacketParser pp = new PacketParser(_key, 0, _key.Length, Encoding.ASCII);
				string type;
				type = pp.ReadString();
				if (type == "ssh-dss")
					return _signature;
			}
			// Otherwise the signature is parsed as a type string followed by the signature bytes.
			// Only those inner bytes are returned, and unknown types throw NotSupportedException.
			PacketParser pp3 = new PacketParser(_signature, 0, _signature.Length, Encoding.ASCII);
			string keyType = pp3.ReadString();
			switch (keyType)
			{
				case "ssh-dss":
				case "ssh-rsa":
					return pp3.ReadBytes();
			}
			throw new NotSupportedException();
		}

		public byte[] GetKey()
		{
			return _key;
		}

		/// <summary>
		/// Protected so that derived reply types can reuse this parsing with their own expected
		/// opcode.
		/// </summary>
		protected TransportKexDhReply(byte[] buffer, int offset, int count, PacketType expectedType, Encoding encoding) : base()
		{
			PacketParser parser = new PacketParser(buffer, offset, count, encoding);
			byte opcode = parser.ReadByte();
			if (opcode != (byte)expectedType)
				throw new SshException(SshDisconnectReason.ProtocolError, string.Format(System.Globalization.CultureInfo.InvariantCulture, "Unexpected packet {0}.", opcode));

			// The fields arrive as host key blob, then f, then signature, and must be read in that
			// order.
			_key = parser.ReadBytes();
			_f = parser.ReadBytes();
			_signature = parser.ReadBytes();
		}

		public TransportKexDhReply(byte[] buffer, int offset, int count, Encoding encoding) : this(buffer, offset, count, PacketType.KexDhReply, encoding)
		{
		}
	}
}
