/*
 * Derives secrets by label expansion. ExpandLabel serializes the wanted length, the label and the
 * context into a pooled info buffer, passes that buffer to HkdfFunctionsCore.Expand and then
 * releases it. DeriveSecret is ExpandLabel with a MessagesHash as context and one hash length as
 * output size.
 */
using System.Buffers;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.CryptoServices.Extensions;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Cryptography;
using Rebex.Utils;

namespace Rebex.Net.Tls13.PseudoRandomComputation
{
	internal static class KeyDerivationFunctions
	{
		public static Secret DeriveSecret(Secret secret, Label label,
										  MessagesHash messagesHash, HashingAlgorithmId hashingAlgorithmId)
		{
			// messagesHash turns into a Context through its implicit conversion, which throws if
			// it is invalid. For a 32-byte hash, the derived secret is 32 bytes.
			return ExpandLabel(secret, label, messagesHash,
							   (int)hashingAlgorithmId.GetHashSizeInBytes(),
							   hashingAlgorithmId);
		}

		public static Secret ExpandLabel(Secret secret, Label label, Context context,
										 int length, HashingAlgorithmId hashingAlgorithmId)
		{
			var hkdfLabel = createHkdfLabel(label, context, length);

			var result = HkdfFunctionsCore.Expand(secret, hkdfLabel,
												  (int)hashingAlgorithmId.GetHashSizeInBytes(),
												  length, hashingAlgorithmId);
			// The rented buffer is handed back only after Expand has returned, because Expand
			// reads it.
			hkdfLabel.Release();
			return result;
		}

		private static ArrayView<byte> createHkdfLabel(Label label, Context context, int outputLength)
		{
			var contextCount = context.Value.Count;
			var labelCount = label.Value.Count;
			// The layout is a 2-byte output length, a 1-byte label length, the label, a 1-byte
			// context length and then the context. For example, a 12-byte label with a 32-byte
			// context gives 2+1+12+1+32 = 48 bytes.
			var length = 2 + 1 + labelCount + 1 + contextCount;

			// ArrayPool may return a larger array, so the view is cut to exactly length bytes.
			var buffer = ArrayPool<byte>.Shared.Rent(length).Slice(0, length);

			using (var ps = PacketStreamPool.Default.Rent(buffer))
			{
				ps.Write((ushort)outputLength);
				ps.Write((byte)labelCount);
				ps.WriteArrayView(label);
				ps.Write((byte)contextCount);
				ps.WriteArrayView(context);
			}

			return buffer;
		}
	}
}
