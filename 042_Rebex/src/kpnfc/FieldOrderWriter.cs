/*
 * Writes the kwwkm member of an ayiid value as an Order element, optionally wrapped in an outer
 * element, and shares one writer per namespace and local name.
 */
using System.Xml;
using Rebex.Net;
using Rebex;
using Rebex.Mail;

namespace kpnfc
{
	internal class FieldOrderWriter : ffygy
	{
		public static FieldOrderWriter GetInstance(string localName, string ns)
		{
			// The cache key is the namespace and local name joined by a slash; on a miss a new
			// writer is built and registered for reuse.
			FieldOrderWriter instance = xiilb.ekxey<FieldOrderWriter>(ns + "/" + localName);
			if (instance == null)
			{
				instance = new FieldOrderWriter(localName, ns);
				xiilb.vvhyu(instance);
			}
			return instance;
		}

		public FieldOrderWriter(string localName, string ns) : base(localName, ns)
		{
		}

		public void Write(XmlWriter writer, ayiid value)
		{
			if (base.jrllx != null)
			{
				writer.WriteStartElement(ozdji.rgbte(base.fziec), base.jrllx, base.fziec);
			}
			tvjga.hlmde(writer, value.kwwkm, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", xsety.dukmg);
			if (base.jrllx != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
