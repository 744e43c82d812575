/*
 * Reads an XML element into a tzcwt by turning each element node into an XmlElement through the
 * nfbfm serializer registered under a null name. The results are appended to any elements spguk
 * already holds.
 */
using System.Collections.Generic;
using System.Xml;
namespace gnyis
{
	internal class nwkyj : zfvls<tzcwt>
	{
		private nfbfm elementSerializer;
		public static nwkyj occag(string name)
		{
			nwkyj instance = ldtsy.mchvn<nwkyj>(name);
			if (instance == null)
			{
				instance = new nwkyj(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public nwkyj(string name)
			: base(name)
		{
			elementSerializer = nfbfm.dnogd(null);
		}
		public override void sblzi(XmlReader reader, tzcwt target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			// Existing elements are copied in first, so spguk grows across calls instead of being
			// reset.
			List<XmlElement> elements = ((target.spguk == null) ? new List<XmlElement>() : new List<XmlElement>(target.spguk));
			while (true)
			{
				// Only element nodes are collected here; attribute nodes, which the other readers
				// in this namespace also accept, are not.
				if (reader.NodeType == XmlNodeType.Element)
				{
					elements.Add(elementSerializer.yxnto(reader));
				}
				if (rvymr)
				{
					dspjo(reader);
				}
				if (!kqgdt(reader))
				{
					break;
				}
			}
			target.spguk = elements.ToArray();
		}
	}
}
