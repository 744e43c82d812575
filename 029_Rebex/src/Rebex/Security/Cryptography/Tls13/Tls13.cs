/*
 * Builds the labeled input used to expand a secret in the TLS 1.3 key schedule, and runs that
 * expansion. Label holds text along with its ASCII bytes, and Context holds raw context bytes.
 * DeriveSecret serializes both, with the requested output length, into a pooled buffer. It passes
 * that buffer to HkdfSha2.HkdfExpand, keyed by the incoming secret, then returns the buffer to the
 * pool.
 */
using System;
using System.Buffers;
using System.Text;

namespace Rebex.Security.Cryptography.Tls13
{
	/// <summary>
	/// Keeps label text and its ASCII bytes, both computed once in the constructor. A default
	/// instance has no bytes, reports IsInitialized as false and gives an empty string as Text.
	/// </summary>
	internal readonly struct Label : IEquatable<Label>
	{
		[NonSerialized]
		private static readonly Func<string, ReadOnlyMemory<byte>> s_textToByteArray;

		[NonSerialized]
		private readonly string? _label;

		[NonSerialized]
		private readonly ReadOnlyMemory<byte> _messageLabel;

		[NonSerialized]
		private readonly bool _initialized;
		static Label()
		{
			s_textToByteArray = GetAsciiBytes;
			s_textToByteArray = MemoryHelpers.PerfectInline(s_textToByteArray);
		}

		public Label(string rawLabel)
		{
			if (rawLabel == null)
			{
				throw new ArgumentNullException(nameof(rawLabel));
			}

			_label = rawLabel;
			_messageLabel = s_textToByteArray(rawLabel);

			_initialized = true;
		}

		public bool IsInitialized => _initialized;

		public ReadOnlyMemory<byte> MessageLabel => _messageLabel;

		public string Text => _label ?? string.Empty;

		/// <summary>
		/// Calls ThrowIfNotInitialized first, so a default Label is rejected before its bytes reach
		/// an encoder.
		/// </summary>
		public static implicit operator ReadOnlyMemory<byte>(Label label)
		{
			label.ThrowIfNotInitialized();

			return label.MessageLabel;
		}

		/// <summary>
		/// Text maps a missing label to an empty string, so default(Label) compares equal to new
		/// Label("").
		/// </summary>
		public bool Equals(Label other)
		{
			// Equality and the hash both use the text.
			return Text.Equals(other.Text);
		}

		public override bool Equals(object? obj)
		{
			return !ReferenceEquals(null, obj)
				&& (obj is Label && Equals((Label)obj));
		}

		public override int GetHashCode()
		{
			return Text.GetHashCode();
		}

		public void ThrowIfNotInitialized()
		{
			if (!IsInitialized)
			{
				Must.NotHappen<Label>();
			}
		}

		private static ReadOnlyMemory<byte> GetAsciiBytes(string label)
		{
			return Encoding.ASCII.GetBytes(label);
		}

		public override string ToString()
		{
			return $"{nameof(IsInitialized)}: {IsInitialized}, {nameof(Label)}: {Text}, {nameof(MessageLabel)}: {MessageLabel}";
		}
	}

	/// <summary>
	/// Equality relies on ReadOnlyMemory&lt;byte&gt;.Equals, which compares the referenced array,
	/// offset and length rather than the byte contents. Two contexts holding equal bytes in
	/// different arrays are therefore unequal.
	/// </summary>
	internal readonly struct Context : IEquatable<Context>
	{
		[NonSerialized]
		private readonly ReadOnlyMemory<byte> _value;

		[NonSerialized]
		private readonly bool _initialized;

		public Context(ReadOnlyMemory<byte> context)
		{
			_value = context;
			_initialized = true;
		}

		public bool IsInitialized => _initialized;

		public ReadOnlyMemory<byte> Value => _value;

		public bool Equals(Context other)
		{
			return Value.Equals(other.Value);
		}

		public override bool Equals(object? obj)
		{
			return !ReferenceEquals(null, obj)
				&& (obj is Context && Equals((Context)obj));
		}

		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}

		public static implicit operator ReadOnlyMemory<byte>(Context context)
		{
			if (!context.IsInitialized)
			{
				Must.NotHappen<Context>();
			}

			return context.Value;
		}
	}

	internal static class Tls13
	{
		/// <summary>
		/// Uses the transcript hash as the context and asks for exactly one hash length of output,
		/// for example 32 bytes when GetHashSize returns 32.
		/// </summary>
		public static Secret DeriveSecret(Secret preBaseSecret, Label label, MessagesHash messagesHash, HashingAlgorithmId hashingAlgorithmId)
		{
			return DeriveSecret(preBaseSecret, label, (Context)messagesHash, (int)hashingAlgorithmId.GetHashSize(), hashingAlgorithmId);
		}

		public static Secret DeriveSecret(
				Secret preBaseSecret,
				Label label,
				Context context,
				int outputKeyingMaterialLength,
				HashingAlgorithmId hashingAlgorithmId)
		{
			// The encoding lives in a pooled array, which goes back to the pool as soon as
			// HkdfExpand has consumed it.
			var subLabel = GetLabelEncoding(label, context, outputKeyingMaterialLength);
			var derived = HkdfSha2.HkdfExpand((PseudoRandomKey)preBaseSecret, subLabel, (int)hashingAlgorithmId.GetHashSize(), outputKeyingMaterialLength, hashingAlgorithmId);

			ArrayPoolHelpers.Return(subLabel);
			return (Secret)derived;
		}

		/// <summary>
		/// Layout is a two-byte output length, a one-byte label length, the label bytes, a one-byte
		/// context length, then the context bytes. The size is therefore 4 plus both lengths, so a
		/// 10-byte label with a 32-byte context gives 46 bytes.
		/// </summary>
		private static ReadOnlyMemory<byte> GetLabelEncoding(Label label, Context context, int outputKeyingMaterialLength)
		{
			ReadOnlyMemory<byte> contextValue = context.Value;
			int contextLength = contextValue.Length;
			ReadOnlyMemory<byte> labelBytes = label.MessageLabel;
			int labelLength = labelBytes.Length;
			int size = 4 + labelLength + contextLength;

			// A rented array can be longer than requested, so the memory is cut to exactly size
			// bytes.
			var encoded = new ReadOnlyMemory<byte>(ArrayPool<byte>.Shared.Rent(size), 0, size);

			using (BufferWriter writer = BufferWriterFactory.Default.Create(encoded))
			{
				writer.WriteUInt16((ushort)outputKeyingMaterialLength);
				writer.WriteByte((byte)labelLength);
				WriterHelpers.WriteBytes(writer, (ReadOnlyMemory<byte>)label);
				writer.WriteByte((byte)contextLength);
				WriterHelpers.WriteBytes(writer, (ReadOnlyMemory<byte>)context);
			}

			return encoded;
		}
	}
}
