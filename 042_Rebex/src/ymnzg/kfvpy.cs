/*
 * Gets or creates kfvpy instances keyed by namespace and element name, and writes one as an empty
 * XML element.
 */
namespace ymnzg {
	using System.Xml;
	using Rebex;
	using Rebex.Mail;
	using Rebex.Net;
	using System.Security;
internal class kfvpy : fcwjg {
	public static kfvpy hoauw(string elementName, string xmlNamespace) {
		{
			// The lookup key joins namespace and name with a slash, e.g. "urn:x/item".
			kfvpy result = sqsmg.pavyk<kfvpy>(xmlNamespace + "/" + elementName);
			if (result == null) {
				result = new kfvpy(elementName, xmlNamespace);
				sqsmg.rruah(result);
			}
			return result;
		}
	}
	public kfvpy(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
	}

	public void linmg(XmlWriter xw, axivs _parameters) {
		// When robgd is null nothing is written, and the same check keeps start and end elements
		// paired.
		if (robgd != null) {
			xw.WriteStartElement(spvmq.uueoy(wpvsq), robgd, wpvsq);
		}
		if (robgd != null) {
			xw.WriteEndElement();
		}
	}

}
}
