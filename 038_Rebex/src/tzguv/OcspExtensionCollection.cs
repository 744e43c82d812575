/*
 * Keeps OcspExtension items in the base list pnlnd, looks them up by OID, and appends a fresh,
 * empty extension for each nested element read.
 */
using System;
using System.Linq;

namespace tzguv
{
	public class OcspExtensionCollection : sjczh<OcspExtension>, xlbgj
	{
		public OcspExtension this[string oid]
		{
			get
			{
				if (oid == null)
				{
					throw new ArgumentNullException("oid");
				}
				// Returns the first extension whose ayxbv equals oid, or null if none does; any
				// later duplicate of that OID is never returned here.
				return pnlnd.FirstOrDefault((OcspExtension o) => o.ayxbv == oid);
			}
		}

		internal OcspExtensionCollection()
			: base(xkjxt.fcdgo)
		{
		}

		internal static OcspExtensionCollection Create(params OcspExtension[] items)
		{
			OcspExtensionCollection collection = new OcspExtensionCollection();
			if (items != null)
			{
				foreach (OcspExtension item in items)
				{
					collection.Add(item);
				}
			}
			// rdvsx runs once all items are added, the same call the reading classes make in hkgcg
			// after their extensions are read.
			collection.rdvsx();
			return collection;
		}

		xlbgj xlbgj.ecuha(xkjxt tagClass, bool isConstructed, int tag)
		{
			OcspExtension item = new OcspExtension();
			pnlnd.Add(item);
			return item;
		}
	}
}
