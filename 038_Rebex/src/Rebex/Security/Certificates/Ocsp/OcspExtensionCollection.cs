/*
 * Holds an OCSP message's extensions as an ASN.1 sequence. While decoding, each child element
 * becomes a new OcspExtension appended to the list.
 */
using System;
using System.Linq;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Asn1;
using Rebex.Security.Certificates.Extensions;

namespace Rebex.Security.Certificates.Ocsp
{
	internal class OcspExtensionCollection : CryptographicCollection<OcspExtension>, IAsn1Node
	{
		internal OcspExtensionCollection()
			: base(Asn1Type.Sequence)
		{
		}

		/// <summary>
		/// Skips a null array, so a call with no arguments gives an empty collection, which is
		/// frozen after filling.
		/// </summary>
		internal static OcspExtensionCollection CreateReadOnly(params OcspExtension[] extensions)
		{
			var collection = new OcspExtensionCollection();
			if (extensions != null)
			{
				foreach (OcspExtension cext in extensions)
				{
					collection.Add(cext);
				}
			}
			collection.SetReadOnly();
			return collection;
		}

		IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
		{
			var extension = new OcspExtension();
			this.Items.Add(extension);
			return extension;
		}

		public OcspExtension this[string oid]
		{
			get
			{
				if (oid == null)
					throw new ArgumentNullException("oid");

				// Returns the first match, or null when no extension has that OID.
				return this.Items.FirstOrDefault(ext => ext.Oid == oid);
			}
		}
	}
}
