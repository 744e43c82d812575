/*
 * Writes an XML element with no content; instances are looked up under the key namespace + "/" +
 * name, and created and registered when the lookup returns null.
 */
using System.Xml;

namespace hsppt
{
	#nullable disable
	internal class EmptyElementType : itdzm
	{
		public static EmptyElementType GetOrCreate(string name, string ns)
		{
			// For example, name "br" and ns "urn:x" give the key "urn:x/br".
			EmptyElementType item = cfhqc.xrmwu<EmptyElementType>(ns + "/" + name);
			if (item == null)
			{
				item = new EmptyElementType(name, ns);
				cfhqc.ajxea(item);
			}
			return item;
		}

		public EmptyElementType(string name, string ns) : base(name, ns)
		{
		}

		public void Write(XmlWriter writer, aqrds context)
		{
			if (nmhzu != null)
			{
				// The first argument is the prefix, derived from wtppd; nmhzu is the local name.
				writer.WriteStartElement(ddaea.syxrb(wtppd), nmhzu, wtppd);
			}
			// Same check as above, so an end call is only made after a start.
			if (nmhzu != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
