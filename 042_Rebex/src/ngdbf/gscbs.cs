/*
 * Looks up a descriptor by namespace and name, creating and registering one on a miss, and writes
 * a value's alsdc through dmhpf.bjewg, inside an element only when txpxi is set.
 */
using System.Xml;

namespace ngdbf
{
	internal class gscbs : jtqdp
	{
		public static gscbs fnene(string name, string namespaceUri)
		{
			// The key joins namespaceUri and name with a slash, so name "Item" in "urn:x" gives
			// "urn:x/Item".
			gscbs descriptor = iyfyl.aworw<gscbs>(namespaceUri + "/" + name);
			if (descriptor == null)
			{
				descriptor = new gscbs(name, namespaceUri);
				iyfyl.xywnk(descriptor);
			}
			return descriptor;
		}

		public gscbs(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void dmyjt(XmlWriter writer, xicjd value)
		{
			// Start and end element share the same txpxi check, so they stay paired.
			if (this.txpxi != null)
			{
				writer.WriteStartElement(tufbg.txwsu(this.usmfv), this.txpxi, this.usmfv);
			}
			dmhpf.bjewg(writer, value.alsdc, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", mshqf.igdhi);
			if (this.txpxi != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
