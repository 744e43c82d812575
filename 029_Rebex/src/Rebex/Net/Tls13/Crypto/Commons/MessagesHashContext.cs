/*
 * Wraps the context bytes placed into an HKDF label. There is no length check, so an empty span is
 * a valid context. A default instance has IsValid false and the span conversion throws for it;
 * equality and hashing work byte by byte.
 */
using System;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Tls13.Crypto.Commons
{
	/// <summary>
	/// Represents a hash of all messages available at the current time.
	/// </summary>
	internal readonly struct MessagesHashContext : IEquatable<MessagesHashContext>
	{
		public MessagesHashContext(ReadOnlySpan<byte> context)
		{
			// Keeps a view of the caller's memory; the bytes themselves are not copied.
			m_context = context;
			m_isValid = true;
		}

		public bool IsValid => m_isValid;

		public ReadOnlySpan<byte> Value => m_context;

		/// <inheritdoc />
		public bool Equals(MessagesHashContext other)
		{
			return Value.SequenceEqual(other.Value);
		}

		/// <inheritdoc />
		public override bool Equals(object? obj)
		{
			return ReferenceEquals(null, obj) is not true && obj is MessagesHashContext other && Equals(other);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			unchecked
			{
				int hashCode = 17;
				// Uses the same 17/31 rolling hash as MessagesHash, so equal bytes hash alike in
				// both types.
				foreach (byte b in Value)
				{
					hashCode = hashCode * 31 + b;
				}

				return hashCode;
			}
		}

		public static implicit operator ReadOnlySpan<byte>(MessagesHashContext context)
		{
			if (!context.IsValid)
			{
				ThrowHelpers.ThrowIfNotDefined<MessagesHashContext>();
			}

			return context.Value;
		}

		#region Fields

		private readonly ReadOnlySpan<byte> m_context;

		private readonly bool m_isValid;

		#endregion
	}
}
