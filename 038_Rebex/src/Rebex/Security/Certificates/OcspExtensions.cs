using System;
using System.Linq;

namespace Rebex.Security.Certificates
{
	/// <summary>
	/// Collection of OCSP extensions.
	/// </summary>
	public class OcspExtensionCollection : DerCollection<OcspExtension>, IDerType
	{
		internal OcspExtensionCollection() : base(Asn1Type.Sequence)
		{
		}

		/// <summary>
		/// Finish is called even when no extensions are given, so the returned collection is always
		/// completed and may be empty.
		/// </summary>
		internal static OcspExtensionCollection Create(params OcspExtension[] extensions)
		{
			var collection = new OcspExtensionCollection();
			if (extensions != null)
			{
				foreach (var extension in extensions)
					collection.Add(extension);
			}
			collection.Finish();
			return collection;
		}

		/// <summary>
		/// Every child element is read as an extension, whatever its tag.
		/// </summary>
		IDerType IDerType.CreateChild(Asn1Type type, bool constructed, int tag)
		{
			var extension = new OcspExtension();
			Items.Add(extension);
			return extension;
		}

		/// <summary>
		/// Gets the extension with the given object identifier, or null if there is none.
		/// </summary>
		public OcspExtension this[string oid]
		{
			get
			{
				if (oid == null)
					throw new ArgumentNullException(StringTable.Get(5445));

				// The first extension with a matching identifier wins; duplicates after it are not
				// reachable through this indexer.
				return Items.FirstOrDefault(extension => extension.Oid == oid);
			}
		}
	}

	/// <summary>
	/// OCSP extension.
	/// </summary>
	public class OcspExtension : CertificateExtension
	{
		public const string NonceOid = "1.3.6.1.5.5.7.48.1.2";
		public const string NoCheckOid = "1.3.6.1.5.5.7.48.1.5";

		internal OcspExtension()
		{
		}

		/// <summary>
		/// Creates an <see cref="OcspExtension"/> instance.
		/// </summary>
		public OcspExtension(string oid, bool critical, byte[] value)
			: base(new ObjectIdentifier(oid), critical, value)
		{
		}

		/// <summary>
		/// Creates a nonce extension.
		/// </summary>
		public static OcspExtension CreateNonce(byte[] nonce)
		{
			return new OcspExtension(StringTable.Get(669), false, new DerOctetString(nonce).Encode());
		}
	}
}
