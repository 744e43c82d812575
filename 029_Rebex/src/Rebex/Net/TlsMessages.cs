/*
 * Parses the bodies of TLS handshake messages (Certificate, CertificateRequest, CertificateVerify,
 * ClientHello, EncryptedExtensions, EndOfEarlyData and Finished) from a TlsReader into message
 * objects. Each deserializer overrides DeserializeInternal of the shared generic base and reads
 * its fields in wire order. Length-prefixed fields are taken as segments of the prefixed size.
 * Extension blocks are handed to the base's ReadExtensions together with the handshake body.
 */
using System;
using TlsProtocolVersion = global::Rebex.Networking.Internal.TlsProtocolVersion;
using TlsSignatureScheme = global::Rebex.Networking.Internal.TlsSignatureScheme;

namespace Rebex.Net
{
	internal class TlsCertificateDeserializer : TlsHandshakeBodyDeserializer<TlsCertificateMessage>
	{
		private const string InvalidEntryLengthMessage = "Deserializer - invalid length of the certificate entry.";

		public TlsCertificateDeserializer(TlsConnectionContext context, TlsProtocolOptions options)
			: base(context, options)
		{
		}

		protected override TlsCertificateMessage DeserializeInternal(TlsReader reader, TlsHandshakeBody body)
		{
			byte contextLength = reader.ReadByte();
			ReadOnlyBuffer<byte> requestContext = reader.ReadSegment(contextLength);

			// position counts the bytes consumed inside the certificate list, so each entry's
			// pieces are checked against listLength before they are read.
			int listLength = (int)TlsBase.ReadUInt24(reader);
			int position = 0;
			var entries = CollectionBuilder.Create<TlsCertificateEntry>(8);

			while (position < listLength)
			{
				// Accounts for the 3-byte certificate length prefix. For example, with listLength
				// 10 an entry with a 3-byte certificate and a 2-byte extension block moves
				// position to 3, then 6, then 8, then 10, and the loop ends exactly at the
				// boundary.
				position += 3;
				if (position > listLength)
				{
					throw new DeserializationException(InvalidEntryLengthMessage);
				}

				UInt24 certificateLength = TlsBase.ReadUInt24(reader);
				// Checks the certificate length against the list before reading, so a declared
				// length that runs past the list is rejected instead of consuming bytes that
				// belong to later data.
				position += (int)certificateLength;
				if (position > listLength)
				{
					throw new DeserializationException(InvalidEntryLengthMessage);
				}

				ReadOnlyBuffer<byte> certificateData = reader.ReadSegment((int)certificateLength);

				// Accounts for the 2-byte extensions length, then the extension bytes themselves,
				// before the same boundary check.
				position += 2;
				ushort extensionsLength = reader.ReadUInt16();
				position += extensionsLength;
				if (position > listLength)
				{
					throw new DeserializationException(InvalidEntryLengthMessage);
				}

				// the extension list reads its own length again
				reader.Position -= 2;
				TlsExtensionCollection extensions = ReadExtensions(reader, body);

				// Every entry is built with the X509 type and an empty second buffer. Only the
				// certificate bytes and extensions come from the wire.
				entries.Add(new TlsCertificateEntry(TlsCertificateEntryType.X509, ReadOnlyBuffer<byte>.Empty, certificateData, extensions));
			}

			// The builder's collected entries become the message's array, either as a copy or by
			// detaching the builder's own array, depending on the global buffer option.
			TlsCertificateEntry[] entryArray = BufferOptions.CopyOnDetach ? entries.ToArrayCopy() : entries.DetachArray();

			return new TlsCertificateMessage(body, requestContext, (ReadOnlyBuffer<TlsCertificateEntry>)entryArray);
		}
	}

	internal class TlsCertificateRequestDeserializer : TlsHandshakeBodyDeserializer<TlsCertificateRequest>
	{
		public TlsCertificateRequestDeserializer(TlsConnectionContext context, TlsProtocolOptions options)
			: base(context, options)
		{
		}

		protected override TlsCertificateRequest DeserializeInternal(TlsReader reader, TlsHandshakeBody body)
		{
			byte contextLength = reader.ReadByte();
			ReadOnlyBuffer<byte> requestContext = reader.ReadSegment(contextLength);
			TlsExtensionCollection extensions = ReadExtensions(reader, body);

			return new TlsCertificateRequest(body, requestContext, extensions);
		}
	}

	internal class TlsCertificateVerifyDeserializer : TlsHandshakeBodyDeserializer<TlsCertificateVerify>
	{
		public TlsCertificateVerifyDeserializer(TlsConnectionContext context, TlsProtocolOptions options)
			: base(context, options)
		{
		}

		protected override TlsCertificateVerify DeserializeInternal(TlsReader reader, TlsHandshakeBody body)
		{
			// The enum cast does not check the value, so scheme numbers with no named member pass
			// through unchanged.
			var signatureScheme = (TlsSignatureScheme)reader.ReadUInt16();
			ushort signatureLength = reader.ReadUInt16();
			ReadOnlyBuffer<byte> signature = reader.ReadSegment(signatureLength);

			return new TlsCertificateVerify(body, signatureScheme, signature);
		}
	}

	internal class TlsClientHelloDeserializer : TlsHandshakeBodyDeserializer<TlsClientHello>
	{
		/// <summary>
		/// The delegate is created once and reused by every ReadArray call for the cipher suite
		/// list.
		/// </summary>
		private static readonly Func<TlsReader, ushort> s_readCipherSuite = ReadCipherSuite;

		public TlsClientHelloDeserializer(TlsConnectionContext context, TlsProtocolOptions options)
			: base(context, options)
		{
		}

		protected override TlsClientHello DeserializeInternal(TlsReader reader, TlsHandshakeBody body)
		{
			var protocolVersion = (TlsProtocolVersion)reader.ReadUInt16();
			// The client random is always a fixed 32 bytes, with no length prefix.
			byte[] random = reader.ReadBytes(32);

			byte sessionIdLength = reader.ReadByte();
			ReadOnlyBuffer<byte> sessionId = reader.ReadSegment(sessionIdLength);

			// The prefix gives the list length in bytes and each suite takes two bytes, so a
			// 6-byte list yields 3 suites.
			int cipherSuiteCount = reader.ReadUInt16() / 2;
			ushort[] cipherSuites = TlsBase.ReadArray<ushort>(reader, s_readCipherSuite, cipherSuiteCount);

			byte compressionMethodsLength = reader.ReadByte();
			ReadOnlyBuffer<byte> compressionMethods = reader.ReadSegment(compressionMethodsLength);

			TlsExtensionCollection extensions = ReadExtensions(reader, body);

			return new TlsClientHello
			(
				body,
				protocolVersion,
				(ReadOnlyBuffer<byte>)random,
				sessionId,
				(ReadOnlyBuffer<ushort>)cipherSuites,
				compressionMethods,
				extensions
			);
		}

		private static ushort ReadCipherSuite(TlsReader reader)
		{
			return reader.ReadUInt16();
		}
	}

	internal class TlsEncryptedExtensionsDeserializer : TlsHandshakeBodyDeserializer<TlsEncryptedExtensions>
	{
		public TlsEncryptedExtensionsDeserializer(TlsConnectionContext context, TlsProtocolOptions options)
			: base(context, options)
		{
		}

		protected override TlsEncryptedExtensions DeserializeInternal(TlsReader reader, TlsHandshakeBody body)
		{
			TlsExtensionCollection extensions = ReadExtensions(reader, body);
			return new TlsEncryptedExtensions(body, extensions);
		}
	}

	internal class TlsEndOfEarlyDataDeserializer : TlsHandshakeBodyDeserializer<TlsEndOfEarlyData>
	{
		public TlsEndOfEarlyDataDeserializer(TlsConnectionContext context, TlsProtocolOptions options)
			: base(context, options)
		{
		}

		protected override TlsEndOfEarlyData DeserializeInternal(TlsReader reader, TlsHandshakeBody body)
		{
			// This message has an empty body, so nothing is read.
			return new TlsEndOfEarlyData(body);
		}
	}

	internal class TlsFinishedDeserializer : TlsHandshakeBodyDeserializer<TlsFinished>
	{
		public TlsFinishedDeserializer(TlsConnectionContext context, TlsProtocolOptions options)
			: base(context, options)
		{
		}

		protected override TlsFinished DeserializeInternal(TlsReader reader, TlsHandshakeBody body)
		{
			// The Finished message has no inner length prefix. Its verify data spans the whole
			// body length taken from the handshake header.
			ReadOnlyBuffer<byte> verifyData = reader.ReadSegment((int)body.Length);
			return new TlsFinished(body, verifyData);
		}
	}
}
