/*
 * Writes a sort-order value as XML: an optional wrapper element named by the inherited vbxzq and
 * gfbnp, around an Order element that sxgdk.aeqwg writes from value.mngmk. GetOrCreate shares
 * instances through wlgps, keyed by namespace and name.
 */
using System.Xml;

namespace vjveh
{
	internal class SortOrderSerializer : ifhrs
	{
		public SortOrderSerializer(string name, string ns) : base(name, ns)
		{
		}

		public static SortOrderSerializer GetOrCreate(string name, string ns)
		{
			SortOrderSerializer serializer = wlgps.hlbvw<SortOrderSerializer>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new SortOrderSerializer(name, ns);
				wlgps.mmgoq(serializer);
			}
			return serializer;
		}

		public void Write(XmlWriter xmlWriter, vtagu value)
		{
			if (this.vbxzq != null)
			{
				xmlWriter.WriteStartElement(scopt.vkhjc(this.gfbnp), this.vbxzq, this.gfbnp);
			}
			sxgdk.aeqwg(xmlWriter, value.mngmk, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", ktteg.nvxrz);
			if (this.vbxzq != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
}
