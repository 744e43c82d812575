/*
 * Caches references by change key and id, and writes each as an empty XML element.
 */
using System.Xml;

namespace hbhcc
{
	internal class ItemReference : vjmye
	{
		public static ItemReference GetOrCreate(string id, string changeKey)
		{
			// Key is change key, slash, id, e.g. "ck1/id7".
			ItemReference reference = cghzs.izbmr<ItemReference>(changeKey + "/" + id);
			if (reference == null)
			{
				reference = new ItemReference(id, changeKey);
				cghzs.eblxw(reference);
			}
			return reference;
		}

		public ItemReference(string id, string changeKey) : base(id, changeKey)
		{
		}

		public void WriteTo(XmlWriter writer, mzjnk version)
		{
			if (this.bfjxl != null)
			{
				// bfjxl is the local name; the prefix comes from uqdqh.
				writer.WriteStartElement(pobox.syisj(uqdqh), this.bfjxl, uqdqh);
			}
			if (this.bfjxl != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
