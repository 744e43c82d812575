/*
 * Writes an htpvk's string list as XML, each item as a String element in the Exchange types
 * namespace, optionally wrapped in an element named by deqia.
 */
using System.Xml;
using System;

namespace lvxao
{
	internal class lajgn : tcozf<htpvk>
	{
		public static lajgn djwqr(string name, string namespaceUri)
		{
			// The lookup key joins namespace and name, e.g. "urn:x" and "Item" give "urn:x/Item".
			lajgn instance = xpast.rustw<lajgn>(namespaceUri + "/" + name);
			if (instance == null)
			{
				instance = new lajgn(name, namespaceUri);
				xpast.sqtpb(instance);
			}
			return instance;
		}

		public lajgn(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public override void clxix(XmlWriter writer, htpvk value)
		{
			// With a null deqia the items go straight into the writer's current element.
			if (this.deqia != null)
			{
				writer.WriteStartElement(sphqa.nhaxu(ykwbj), this.deqia, this.ykwbj);
			}
			// A null list still yields the empty wrapper element.
			bool flag = value.rvmsz != null;
			if (flag)
			{
				foreach (string item in value.rvmsz)
				{
					lalxf.iyphr(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", xdqmn.udxcr);
				}
			}
			// Only closes the element opened above.
			bool flag2 = this.deqia != null;
			if (flag2)
			{
				writer.WriteEndElement();
			}
		}
	}
}
