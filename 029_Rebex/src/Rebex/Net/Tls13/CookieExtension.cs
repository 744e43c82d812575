/*
 * Models the cookie extension. Parsing reads a two-byte extension length, a two-byte cookie length
 * of at least 1, the cookie bytes, and then nothing more. Encoding sets the extension length to
 * the cookie length plus 2, and writing emits that length, then the cookie length and the cookie
 * bytes.
 */
namespace Rebex.Net.Tls13
{
	using System;

	internal class CookieExtension : HandshakeExtension, IEquatable<CookieExtension>
	{
		public const int MinCookieLength = 1;
		public const int MaxCookieLength = 65535;

		[DebuggerDisplayByDefault]
		private Cookie cookie;
		private ushort length;

		public CookieExtension(Cookie cookie, HandshakeMessageContext context)
			: base(HandshakeExtensionType.Cookie, context)
		{
			this.cookie = cookie;
		}

		public CookieExtension(ArraySegment<byte> content, HandshakeMessageContext context)
			: base(HandshakeExtensionType.Cookie, content, context)
		{
			this.DoRead();
		}

		public ArraySegment<byte> CookieData
		{
			get { return this.cookie.Value; }
		}

		private void DoRead()
		{
			using (var reader = LittleToBigEndianStreamFactory.Default.Create(this.Content))
			{
				ushort extensionLength = reader.ReadUInt16();
				// An extension length under 2 cannot even hold the cookie length field.
				if (extensionLength < 2)
				{
					this.ThrowInvalidExtension();
				}

				ushort cookieLength = reader.ReadUInt16();
				// A ushort cannot exceed 65535, so in practice only a zero length is rejected
				// here.
				if (cookieLength < MinCookieLength || cookieLength > MaxCookieLength)
				{
					this.ThrowInvalidExtension();
				}

				this.cookie = new Cookie(reader.ReadSegment(cookieLength));

				if (!Basics.IsAtEnd(reader))
				{
					this.ThrowInvalidExtension();
				}
			}
		}

		public bool Equals(CookieExtension other)
		{
			return this.CookieData.Equals(other.CookieData);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}

			return obj is CookieExtension && this.Equals((CookieExtension)obj);
		}

		public override int GetHashCode()
		{
			return this.CookieData.GetHashCode();
		}

		protected override void InternalWrite(Stream stream)
		{
			stream.WriteUInt16(this.length);
			stream.WriteUInt16((ushort)this.cookie.Value.Count);
			StreamTools.Write(stream, this.cookie.Value);
		}

		protected override ushort InternalEncode()
		{
			// Example: a 32-byte cookie gives 34. InternalWrite relies on this cached value, so
			// encoding must come first.
			this.length = (ushort)(this.cookie.Value.Count + 2);
			return this.length;
		}
	}
}
