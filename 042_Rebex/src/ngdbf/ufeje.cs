/*
 * Gets or creates one element per namespace-and-name key through a shared cache, and writes it as
 * an empty XML element.
 */
using System.Xml;

namespace ngdbf
{
	internal class ufeje : jtqdp
	{
		public static ufeje atvmu(string localName, string namespaceUri)
		{
			// The key joins namespace and name with a slash, as in "urn:x/item".
			ufeje element = iyfyl.aworw<ufeje>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new ufeje(localName, namespaceUri);
				iyfyl.xywnk(element);
			}
			return element;
		}

		public ufeje(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		/// <summary>
		/// Writes nothing when txpxi is null; otherwise writes an empty element, with the prefix
		/// derived from usmfv.
		/// </summary>
		public void tzowx(XmlWriter writer, wpnpz context)
		{
			if (this.txpxi != null)
			{
				writer.WriteStartElement(tufbg.txwsu(this.usmfv), this.txpxi, this.usmfv);
			}
			if (this.txpxi != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
