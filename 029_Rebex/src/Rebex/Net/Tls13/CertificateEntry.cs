/*
 * A value type for one entry in a certificate list: either X.509 certificate data or a raw subject
 * public key info, together with an owner of that entry's handshake extensions. Every
 * extension-related member forwards to the owner supplied at construction. Dispose detaches that
 * owner from this copy and disposes it.
 */
namespace Rebex.Net.Tls13
{
	using System;
	using System.Collections.Generic;
	using System.Threading;

	internal struct CertificateEntry : IEquatable<CertificateEntry>, IHandshakeExtensionsOwner, IDisposable
	{
		public const string DurableToString = "CertificateEntry";

		[DebuggerDisplayByDefault]
		private CertificateEntryType certificateEntryType;
		[DebuggerDisplayByDefault]
		private ArraySegment<byte> asn1SubjectPublicKeyInfo;
		[DebuggerDisplayByDefault]
		private ArraySegment<byte> certData;

		[DebuggerDisplayByDefault]
		private IHandshakeExtensionsOwner extensionsOwner;

		public CertificateEntry(
			CertificateEntryType type,
			ArraySegment<byte> asn1SubPublicKey,
			ArraySegment<byte> certData,
			IHandshakeExtensionsOwner owner)
			: this()
		{
			// X509 entries require certData and RawPublicKey entries require the key info; the
			// other segment is not checked, and any other type is refused.
			switch (type)
			{
				case CertificateEntryType.X509:
					if (certData.IsNull)
					{
						throw new ArgumentNullException("certData");
					}

					break;
				case CertificateEntryType.RawPublicKey:
					if (asn1SubPublicKey.IsNull)
					{
						throw new ArgumentNullException("asn1SubjectPublicKeyInfo");
					}

					break;
				default:
					throw new ArgumentException("type");
			}

			this.certificateEntryType = type;
			this.asn1SubjectPublicKeyInfo = asn1SubPublicKey;
			this.certData = certData;
			this.extensionsOwner = owner;
		}

		public CertificateEntryType CertificateType
		{
			get { return this.certificateEntryType; }
		}

		public ArraySegment<byte> Asn1SubjectPublicKeyInfo
		{
			get { return this.asn1SubjectPublicKeyInfo; }
		}

		public ArraySegment<byte> CertData
		{
			get { return this.certData; }
		}

		/// <summary>
		/// Non-X509 entries return the subject public key info, while X509 entries return the whole
		/// certificate data.
		/// </summary>
		public ArraySegment<byte> SubjectPublicKey()
		{
			if (this.CertificateType != CertificateEntryType.X509)
			{
				return this.Asn1SubjectPublicKeyInfo;
			}

			return this.CertData;
		}

		public IEnumerable<HandshakeExtension> HandshakeExtensions
		{
			get { return this.extensionsOwner.HandshakeExtensions; }
		}

		public Optional<HandshakeExtension> LastHandshakeExtensionOrNil
		{
			get { return this.extensionsOwner.LastHandshakeExtensionOrNil; }
		}

		public int HandshakeExtensionsCount
		{
			get { return this.extensionsOwner.HandshakeExtensionsCount; }
		}

		public IHandshakeExtensionsOwner ExtensionsOwner
		{
			get { return this.extensionsOwner; }
		}

		public Optional<HandshakeExtension> GetHandshakeExtensionByTypeOrDefault(HandshakeExtensionType type)
		{
			return this.ExtensionsOwner.GetHandshakeExtensionByTypeOrDefault(type);
		}

		public int HandshakeExtensionsLength()
		{
			return this.ExtensionsOwner.HandshakeExtensionsLength();
		}

		public bool HasHandshakeExtensionType(HandshakeExtensionType type)
		{
			return this.ExtensionsOwner.HasHandshakeExtensionType(type);
		}

		public void ReplaceHandshakeExtension(HandshakeExtension extension)
		{
			this.extensionsOwner.ReplaceHandshakeExtension(extension);
		}

		public void UpdateHandshakeExtensions()
		{
			this.extensionsOwner.UpdateHandshakeExtensions();
		}

		public bool Equals(CertificateEntry other)
		{
			// Compares the type, both segments and the extension sequences, each using its own
			// Equals.
			return
				this.CertificateType == other.CertificateType &&
				this.Asn1SubjectPublicKeyInfo.Equals(other.Asn1SubjectPublicKeyInfo) &&
				this.CertData.Equals(other.CertData) &&
				this.HandshakeExtensions.Equals(other.HandshakeExtensions);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}

			return obj is CertificateEntry && this.Equals((CertificateEntry)obj);
		}

		public override int GetHashCode()
		{
			int hashCode = (int)this.CertificateType;
			hashCode = (hashCode * 397) ^ this.Asn1SubjectPublicKeyInfo.GetHashCode();
			hashCode = (hashCode * 397) ^ this.CertData.GetHashCode();
			hashCode = (hashCode * 397) ^ this.HandshakeExtensions.GetHashCode();
			return hashCode;
		}

		public override string ToString()
		{
			return CompoundToStringPool.ToString(this, new ToStringFormat()).ToString();
		}

		public void Dispose()
		{
			// CompareExchange clears the field only if it still holds the owner read above, and
			// disposes it only in that case. Because this is a struct, each copy has its own
			// field, and clearing it affects only this copy.
			IHandshakeExtensionsOwner tmpExtensionsOwner = this.extensionsOwner;
			if ((tmpExtensionsOwner != null) && (Interlocked.CompareExchange(ref this.extensionsOwner, null, tmpExtensionsOwner) != null))
			{
				tmpExtensionsOwner.Dispose();
			}
		}
	}
}
