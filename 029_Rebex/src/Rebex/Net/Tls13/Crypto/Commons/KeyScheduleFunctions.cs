/*
 * Derives a secret by building the TLS 1.3 HkdfLabel structure (output length, label, context) in
 * a rented stack buffer and passing it to HKDF Expand-Label. The MessagesHash overload fixes the
 * output length to the algorithm's hash size and converts the hash to a context, which throws if
 * the hash was never defined. The general overload builds the label, expands it and cleanses the
 * label bytes before returning.
 */
using System;

using Rebex.Net.Tls13.Crypto.Commons;
using Rebex.Net.Tls13.Internals.Extensions;
using Rebex.Net.Tls13.Messages.Pdu;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Tls13.Crypto.Commons
{
	internal static class KeyScheduleFunctions
	{
		public static SecretKey DeriveSecret(SecretKey secret, Label label, MessagesHash messagesHash, HashingAlgorithmId secretHashingAlgorithmId)
		{
			return DeriveSecret(secret, label, (MessagesHashContext)messagesHash, (int)secretHashingAlgorithmId.GetHashSizeInBytes(), secretHashingAlgorithmId);
		}

		public static SecretKey DeriveSecret(SecretKey secret, Label label, MessagesHashContext hash, int secretLengthInOctets, HashingAlgorithmId secretHashingAlgorithmId)
		{
			ReadOnlySpan<byte> hkdfLabelFormat = GenerateHkdfLabelFormat(label, hash, secretLengthInOctets);

			SecretKey result = HkdfFunctions.ExpandLabel((PseudoRandomKey)secret, hkdfLabelFormat, (int)secretHashingAlgorithmId.GetHashSizeInBytes(), secretLengthInOctets, secretHashingAlgorithmId);

			CryptoUtils.CleanseMemory(hkdfLabelFormat);

			return result;
		}

		/// <summary>
		/// Generates HkdfLabelFormat with length of messages
		/// </summary>
		/// <param name="label">A label.</param>
		/// <param name="hash">A client Context hash</param>
		/// <param name="secretLengthInOctets">A secret byte length</param>
		private static ReadOnlySpan<byte> GenerateHkdfLabelFormat(Label label, MessagesHashContext hash, int secretLengthInOctets)
		{
			int contextLength = hash.Value.Length, labelLength = label.Value.Length;
			// The fixed 4 bytes are two for the length and one each for the label and context
			// lengths, so a 10-byte label with a 32-byte context needs 4 + 10 + 32 = 46 bytes.
			int fullLength = 4 + labelLength + contextLength;
			ReadOnlySpan<byte> hkdfLabelFormat = SpanHelpers.AsSpan<byte>(StackMemoryPool<byte>.Shared.Rent(fullLength), 0, fullLength);

			using (TlsMessageWriter hkdfLabelFormatWriter = TlsMessageWriterFactory.Default.Create(hkdfLabelFormat))
			{
				// The casts keep only the low bits, so the output length must fit in 16 bits and
				// the label and context must each be at most 255 bytes.
				hkdfLabelFormatWriter.WriteUInt16((ushort)secretLengthInOctets); // length
				hkdfLabelFormatWriter.WriteByte((byte)labelLength); // label_length
				hkdfLabelFormatWriter.WriteBytes(label); // label
				hkdfLabelFormatWriter.WriteByte((byte)contextLength); // context_length
				hkdfLabelFormatWriter.WriteBytes(hash); // context
			}

			return hkdfLabelFormat;
		}
	}
}
