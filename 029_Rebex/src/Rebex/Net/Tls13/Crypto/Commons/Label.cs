using System;
using System.Text;

namespace Rebex.Net.Tls13.Crypto.Commons
{
	/// <summary>
	/// Represents a constant used for extract-n-expand operations.
	/// </summary>
	internal readonly struct Label : IEquatable<Label>
	{
		/// <summary>
		/// Memoizing means each distinct label string is ASCII-encoded only once.
		/// </summary>
		private static readonly Func<string, ReadOnlySpan<byte>> LabelFunc = FuncHelpers.Memoize<ReadOnlySpan<byte>, string>(GetLabelBytes);

		public Label(string rawLabel)
		{
			// A null label is rejected, so only default instances lack a raw label. For those,
			// RawLabel reports "<Null>".
			if (rawLabel is null)
			{
				throw new ArgumentNullException(nameof(rawLabel));
			}

			m_rawLabel = rawLabel;
			m_value = LabelFunc(rawLabel);
			m_isValid = true;
		}

		public bool IsValid => m_isValid;

		public ReadOnlySpan<byte> Value => m_value;

		public string RawLabel => m_rawLabel ?? "<Null>";

		public static implicit operator ReadOnlySpan<byte>(Label label)
		{
			label.CheckDefined();
			return label.Value;
		}

		/// <inheritdoc />
		public bool Equals(Label other)
		{
			// Equals compares RawLabel strings, and GetHashCode hashes RawLabel too. Keep the two
			// consistent if either changes.
			return RawLabel.Equals(other.RawLabel);
		}

		/// <inheritdoc />
		public override bool Equals(object? obj)
		{
			return ReferenceEquals(null, obj) is not true && obj is Label other && Equals(other);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			return RawLabel.GetHashCode();
		}

		/// <summary>
		/// Checks if current label is defined.
		/// </summary>
		public void CheckDefined()
		{
			if (!IsValid)
			{
				ThrowHelpers.ThrowIfNotDefined<Label>();
			}
		}

		private static ReadOnlySpan<byte> GetLabelBytes(string rawLabel)
		{
			return Encoding.ASCII.GetBytes(rawLabel);
		}

		/// <inheritdoc />
		public override string ToString()
		{
			return $"IsValid: {IsValid}, RawLabel: {RawLabel}, Value: {Value}";
		}

		private readonly string? m_rawLabel;
		private readonly ReadOnlySpan<byte> m_value;
		private readonly bool m_isValid;
	}
}
