using System;
using Rebex.Security.Cryptography;

namespace swhhl
{
	// Extensions ::=		SEQUENCE OF Extension
	// Extension ::=		SEQUENCE {
	//	extnId				OBJECT IDENTIFIER,
	//	critical    		BOOLEAN DEFAULT FALSE,
	//	extnValue			OCTET STRING }

	internal class OcspExtensionList : CryptographicCollection<OcspExtension>, qspwr
	{
		// There can be 0 or more Extension in Extensions.
		internal OcspExtensionList()
			: base(yttwy.qbapg)
		{

		}

		/// <summary>
		/// A null or empty items array gives an empty list. dwpys runs here just as it does after a
		/// list is parsed.
		/// </summary>
		internal static OcspExtensionList Create(params OcspExtension[] items)
		{
			OcspExtensionList result = new OcspExtensionList();
			if (items != null)
			{
				foreach (OcspExtension ext in items)
					result.Add(ext);
			}
			result.dwpys();
			return result;
		}

		qspwr qspwr.cvkbv(yttwy type, bool constructed, int tag)
		{
			OcspExtension current = new OcspExtension();
			zgqpi.Add(current);
			return current;
		}

		public OcspExtension this[string oid]
		{
			get
			{
				// A null oid throws ArgumentNullException.
				if (oid == null)
					throw new ArgumentNullException("oid");

				// The OID match is an exact, case-sensitive string comparison.
				return yzjwh.vyhnc<OcspExtension>(zgqpi, extension => extension.Oid == oid);
			}
		}
	}
}
