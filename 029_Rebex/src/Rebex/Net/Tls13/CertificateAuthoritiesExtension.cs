/*
 * Models the certificate authorities extension, a sequence of distinguished names. Parsing reads a
 * two-byte extension length, a two-byte name-list length, and then names that each carry a
 * two-byte length prefix, with no bytes allowed after them. InternalEncode serializes each name
 * with ToArray and caches the bytes and both length fields, which InternalWrite then emits, so
 * encoding must come before writing. Equality, hashing and ToString all go through one
 * semicolon-joined string of the names.
 */
namespace Rebex.Net.Tls13
{
	using System;
	using System.Linq;
	using Rebex.Security.Certificates;

	internal class CertificateAuthoritiesExtension : HandshakeExtension, IEquatable<CertificateAuthoritiesExtension>
	{
		public const string InvalidDistinguishedNameLength = "CertificateAuthoritiesExtension - invalid distinguished name length.";
		/// <summary>
		/// 5 is the 2-byte list length plus one name of at least 1 byte with its 2-byte prefix; 3
		/// is that minimal name alone.
		/// </summary>
		public const int MinLength = 5;
		public const int MaxLength = 65535;
		public const int MinNameListLength = 3;
		public const int MaxNameListLength = 65535;
		public const int MinNameLength = 1;
		public const int MaxNameLength = 65535;

		[DebuggerDisplayByDefault]
		private ArraySegment<DistinguishedName> authorities;
		private byte[][] encodedAuthorities;

		private ushort nameListLength;
		private ushort lengthField;

		public CertificateAuthoritiesExtension(ArraySegment<byte> content, HandshakeMessageContext context)
			: base(HandshakeExtensionType.CertificateAuthorities, content, context)
		{
			this.DoRead();
		}

		public CertificateAuthoritiesExtension(ArraySegment<DistinguishedName> authorities, HandshakeMessageContext context)
			: base(HandshakeExtensionType.CertificateAuthorities, context)
		{
			// Only a null segment is refused; an empty segment is accepted and encodes to a list
			// length of 0.
			if (authorities.IsNull)
			{
				throw new ArgumentException("authorities");
			}

			this.authorities = authorities;
		}

		public ArraySegment<DistinguishedName> CertificateAuthorities
		{
			get { return this.authorities; }
		}

		public bool Equals(CertificateAuthoritiesExtension other)
		{
			return this.AllAuthoritiesHaveToBeEqual().Equals(other.AllAuthoritiesHaveToBeEqual());
		}

		public override string ToString()
		{
			return this.AllAuthoritiesHaveToBeEqual();
		}

		protected override ushort InternalEncode()
		{
			this.encodedAuthorities = new byte[this.CertificateAuthorities.Count][];
			int thisLength = 0;

			for (int i = 0; i < this.authorities.Count; ++i)
			{
				var encodedAuthority = this.authorities[i].ToArray();
				this.encodedAuthorities[i] = encodedAuthority;
				this.nameListLength = 0;

				// Each name adds its DER bytes plus its two-byte length prefix; names of 20 and 30
				// bytes give 54, so lengthField becomes 56.
				thisLength += encodedAuthority.Length + 2;
			}

			this.nameListLength = (ushort)thisLength;
			this.lengthField = (ushort)(this.nameListLength + 2);

			return this.lengthField;
		}

		protected override void InternalWrite(Stream stream)
		{
			stream.WriteUInt16(this.lengthField);
			stream.WriteUInt16(this.nameListLength);

			foreach (var name in this.encodedAuthorities)
			{
				stream.WriteUInt16((ushort)name.Length);
				stream.Write(name);
			}
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}

			return obj is CertificateAuthoritiesExtension && this.Equals((CertificateAuthoritiesExtension)obj);
		}

		public override int GetHashCode()
		{
			return this.AllAuthoritiesHaveToBeEqual().GetHashCode();
		}

		private void DoRead()
		{
			using (var reader = LittleToBigEndianStreamFactory.Default.Create(this.Content))
			{
				ushort extensionLength = reader.ReadUInt16();
				if (extensionLength < MinLength || extensionLength > MaxLength)
				{
					this.ThrowInvalidExtension();
				}

				ushort currentNamesListLength = reader.ReadUInt16();
				if (currentNamesListLength < MinNameListLength || extensionLength > MaxLength)
				{
					this.ThrowInvalidExtension();
				}

				// Basics.ReadArrayOf gets the list length in bytes together with the per-name
				// reader delegate.
				this.authorities = Basics.ReadArrayOf(reader, ReadDistinguishedNameFunc, currentNamesListLength);

				if (!Basics.IsAtEnd(reader))
				{
					this.ThrowInvalidExtension();
				}
			}
		}

		private static DistinguishedName ReadDistinguishedName(LittleToBigEndianStream littleStreamReader)
		{
			ushort distinguishedNameLength = littleStreamReader.ReadUInt16();
			// A name length of zero is rejected; a ushort cannot exceed the upper bound.
			if (distinguishedNameLength < MinNameLength || distinguishedNameLength > MaxNameLength)
			{
				throw new Tls13SyntaxException(CertificateAuthoritiesExtension.InvalidDistinguishedNameLength);
			}

			byte[] tmpDistinguishedName = littleStreamReader.ReadBytes(distinguishedNameLength);
			var distinguishedName = new DistinguishedName(tmpDistinguishedName);

			return distinguishedName;
		}

		private string AllAuthoritiesHaveToBeEqual()
		{
			string attributesString = string.Empty;

			using (var e = this.CertificateAuthorities.CreateEnumerator())
			{
				while (e.MoveNext())
				{
					var current = e.Current;
					// The first name starts the string and each later one is appended after ";";
					// no names yield an empty string.
					attributesString = attributesString.Equals(string.Empty)
					                   ? current.ToString()
					                   : attributesString + ";" + current;
				}
			}
			return attributesString;
		}

		/// <summary>
		/// Delegate created once and reused for every name read.
		/// </summary>
		[DebuggerDisplayByDefault]
		private static Func<LittleToBigEndianStream, DistinguishedName> ReadDistinguishedNameFunc = ReadDistinguishedName;
	}
}
