/*
 * Returns a shared instance keyed by namespace and element name, creating and registering one on a
 * miss, and writes a value's fjdxm as a Format item, wrapped in an element only when gyetg is set.
 */
using System.Xml;

namespace kgduy
{
	internal class zjpdg : sjswq
	{
		public static zjpdg pfnwk(string elementName, string xmlNamespace)
		{
			zjpdg instance = juwix.fojfn<zjpdg>(xmlNamespace + "/" + elementName);
			// Runs at most once, since the new instance is registered and assigned.
			while (instance == null)
			{
				zjpdg created = new zjpdg(elementName, xmlNamespace);
				juwix.jtdbd(created);
				instance = created;
			}
			return instance;
		}

		public zjpdg(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void ekejm(XmlWriter writer, snsna value)
		{
			while (this.gyetg != null)
			{
				writer.WriteStartElement(njywi.orbpb(this.phygo), this.gyetg, this.phygo);
				break;
			}
			daxxc.qxhoe(writer, value.fjdxm, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", tvusn.kumhi);
			// Must match the start-element check above so the tags stay balanced.
			if (this.gyetg != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
