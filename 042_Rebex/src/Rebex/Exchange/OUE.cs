/*
 * Writes a YVW source's D value as an Order element, inside an outer element only when ElementName
 * is set.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class OUE : ITE
	{
		public OUE (string name, string xmlNamespace): base(name, xmlNamespace)
		{}

		public static OUE YB(string name, string xmlNamespace)
		{
			// Key is namespace, slash, name, e.g. "ns" and "Sort" give "ns/Sort"; a new instance
			// is built only when HO.Q returns null.
			OUE instance = HO.Q<OUE>(xmlNamespace + "/" + name);
			if (instance == null)
			{
				instance = new OUE(name, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public void JB(XmlWriter writer, YVW source)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			this.ValueWriter.J(writer, source.D, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
