/*
 * Builds and parses three TLS handshake messages: a certificate request, a server hello done and a
 * finished message. Each is a Handshake subclass. Length gives the total byte count, and CopyTo
 * writes the message from index onward. CopyTo first calls the base CopyTo for the 4-byte header,
 * then writes the body at index + 4, so the target array needs at least Length bytes from index.
 * Each parsing constructor expects the header at offset, skips it, and throws TlsException with
 * DecodeError when a declared count runs past offset + length. The hash-and-signature list is
 * built and parsed only for TLS 1.2 or later.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Rebex;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using AlertDescription = global::Rebex.Net.Tls13.AlertProtocol.AlertDescription;


namespace Rebex.Net
{
	// Certificate Request	

	internal class CertificateRequest : Handshake
	{

		// data

		byte[]				_types;
		/// <summary>
		/// Each entry is a two-byte code, sent high byte first; it stays null below TLS 1.2, and
		/// then Length and CopyTo leave the list out entirely.
		/// </summary>
		ushort[]			_algorithms;
		/// <summary>
		/// Length and CopyTo read _names.Length, so the building constructor needs a non-null
		/// array; an empty array gives a zero-length name list.
		/// </summary>
		DistinguishedName[]	_names;


		// properties

		public DistinguishedName[] DistinguishedNames { get { return _names; } }


		// length

		public override int Length
		{

			// Example: two types, the six default algorithms and no names give 4 + 3 + 14 + 2 = 23
			// bytes.
			get
			{

				// HANDSHAKE type (1) + length (3)
				var length = 4;

				// count (1) + CertificateTypes
				length += 1 + _types.Length;
				
				// count (2) + HashAndSignatureAlgorithms
				if (_algorithms != null) length += 2 + (_algorithms.Length * 2);
				
				// count (2) + DistinguishedNames
				length += 2;										// count

				// Each name costs its encoded bytes plus a two-byte length prefix.
				for (int i = 0; i < _names.Length; i++)
					length += _names[i].ToArray().Length + 2;		// item + length

				return length;
			}
		}


		// construct message

		public override void CopyTo(byte[] array, int index)
		{

			// HANDSHAKE type (1) + length (3)
			base.CopyTo(array, index); index += 4;
			
			// serialize CertificateTypes

			array[index] = (byte)_types.Length; index++;						// count
			_types.CopyTo(array, index);										// array
			index += _types.Length;

			// serialize HashAndSignatureAlgorithms

			if (_algorithms != null)
			{
				// The prefix counts bytes, not entries, so six algorithms give 12.
				var count = _algorithms.Length * 2;

				array[index] = (byte)((count >> 8) & 0xff);						// length
				array[index+1] = (byte)(count & 0xff);
				index += 2;

				for (int i = 0; i < _algorithms.Length; i++)
				{
					array[index]   = (byte)(_algorithms[i] >> 8);				// values
					array[index+1] = (byte)(_algorithms[i] & 0xff);
					index += 2;
				}
			}

			// serialize DistinguishedNames
			
			index += 2;															// reserve space for length
			// start marks the first byte after the two placeholder bytes; the list length is only
			// known after the loop, so it is filled in afterwards.
			var start = index;

			for (int i = 0; i < _names.Length; i++)
			{
				var dn = _names[i].ToArray();
				array[index] = (byte)((dn.Length >> 8) & 0xff);					// dn length
				array[index + 1] = (byte)(dn.Length & 0xff);
				index += 2;

				dn.CopyTo(array, index);										// dn data
				index += dn.Length;
			}

			// index now holds the number of bytes the names took, and this is written big-endian
			// into the two reserved bytes.
			index -= start;
			array[start - 2] = (byte)((index >> 8) & 0xff);						// real length
			array[start - 1] = (byte)(index & 0xff);
		}


		// construct a message with certificate request

		public CertificateRequest(DistinguishedName[] names, TlsProtocol protocol) : base(HandshakeType.CertificateRequest)
		{

			_names = names;

			// construct default values

			_types = new byte[] { (byte)ClientCertificateTypes.RSA_Sign, (byte)ClientCertificateTypes.DSS_Sign };

			// The algorithm list is added only for TLS 1.2 or later, matching the version check in
			// the parsing constructor.
			if (protocol >= TlsProtocol.Tls12) _algorithms = new ushort[] {
				0x0101,		// MD5 + RSA
				0x0201,		// SHA1 + RSA
				0x0401,		// SHA256 + RSA
				0x0501,		// SHA384 + RSA
				0x0601,		// SHA512 + RSA
				0x0202,		// SHA1 + DSA
			};
		}
		
		
		// construct a message received from remote host

		public CertificateRequest(byte[] buffer, int offset, int length, TlsProtocol protocol) : base(HandshakeType.CertificateRequest)
		{

			// length covers the header and the body, so offset + length is the end bound for every
			// check below.
			int index = offset + 4;											// skip the header (type + length)

			if (offset + length < index + 1)
				throw new TlsException(AlertDescription.DecodeError, StringUtil.Format("Invalid {0} message.", "CertificateRequest"));

			int count = buffer[index]; index++;								// parse the count of CertificateTypes

			if (offset + length < index + count)
				throw new TlsException(AlertDescription.DecodeError, StringUtil.Format("Invalid {0} message.", "CertificateRequest"));

			_types = new byte[count];
			Array.Copy(buffer, index, _types, 0, count); index += count;


			// parse SignatureAndHashAlgorithms (TLS 1.2+)

			if (protocol >= TlsProtocol.Tls12)
			{

				// length + algorithms

				if (offset + length < index + 2)
					throw new TlsException(AlertDescription.DecodeError, StringUtil.Format("Invalid {0} message.", "CertificateRequest"));

				count = (buffer[index] << 8) | buffer[index + 1];
				index += 2;

				// An odd byte count cannot hold whole two-byte pairs.
				if ((offset + length < index + count) || ((count & 0x01) != 0))
					throw new TlsException(AlertDescription.DecodeError, StringUtil.Format("Invalid {0} message.", "CertificateRequest"));

				count /= 2;

				_algorithms = new ushort[count];

				for (int i = 0; i < count; i++)
				{
					_algorithms[i] = (ushort)((buffer[index] << 8) | buffer[index + 1]);
					index += 2;
				}
			}


			// parse list of DistiniguishedNames

			if (offset + length < index + 2)										// length
				throw new TlsException(AlertDescription.DecodeError, StringUtil.Format("Invalid {0} message.", "CertificateRequest"));

			int truelen = (buffer[index] << 8) | buffer[index + 1];
			index += 2;

			// The loop runs until index reaches end, which comes from the declared list length;
			// each item is also checked against offset + length.
			int end = index + truelen;
			var list = new List<DistinguishedName>();

			while (index < end)
			{

				// length

				if (offset + length < index + 2)
					throw new TlsException(AlertDescription.DecodeError, StringUtil.Format("Invalid {0} message.", "CertificateRequest"));

				// Two-byte big-endian item length; + gives the same result as | because the
				// shifted byte and the low byte do not overlap.
				int dnlen = (buffer[index] << 8) + buffer[index + 1];

				if (offset + length < index + 2 + dnlen)
					throw new TlsException(AlertDescription.DecodeError, StringUtil.Format("Invalid {0} message.", "CertificateRequest"));


				// item

				var dndata = new byte[dnlen];
				Array.Copy(buffer, index+2, dndata, 0, dnlen);

				// Each item's raw encoded bytes go straight to DistinguishedName without the
				// length prefix.
				var dn = new DistinguishedName(dndata);
				list.Add(dn);
				index += 2 + dnlen;
			}

			_names = list.ToArray();
		}
	}



	// Server Hello Done

	internal class ServerHelloDone : Handshake
	{

		// length

		public override int Length
		{
			// The body is empty; only the 4-byte header is sent.
			get { return 4; }
		}


		// construct message

		public override void CopyTo(byte[] array, int index)
		{
			base.CopyTo(array, index);
		}


		// construct a message received from remote host

		public ServerHelloDone(byte[] buffer, int offset, int length) : base(HandshakeType.ServerHelloDone)
		{
		}


		public ServerHelloDone() : base(HandshakeType.ServerHelloDone)
		{
		}
	}



	// Client/Server finished

	internal class Finished : Handshake
	{
		byte[]		_verifyData;

		// length

		public override int Length
		{
			get { return 4 + _verifyData.Length; }
		}


		// construct message

		public override void CopyTo(byte[] array, int index)
		{
			base.CopyTo(array, index);
			// The verify data follows the header directly, so the message is 4 +
			// _verifyData.Length bytes.
			_verifyData.CopyTo(array, index + 4);
		}

		public byte[] VerifyData
		{
			get { return _verifyData; }
		}

		// construct a message received from remote host

		public Finished (byte[] buffer, int offset, int length)
            : base (HandshakeType.Finished)
		{
			// At least one verify-data byte must follow the 4-byte header; for example, a length
			// of 16 keeps 12 bytes.
			if (length < (5)) throw new TlsException(AlertDescription.DecodeError, "Invalid Finished verify data.");
			_verifyData = new byte[length - 4];
			Array.Copy(buffer, offset + 4, _verifyData, 0, length - 4);
		}

		// construct from verify data

		public Finished(byte[] verifyData) : base(HandshakeType.Finished)
		{
			// The array is stored as given, so later changes the caller makes to it show up in the
			// message.
			_verifyData = verifyData;
		}
	}
}
