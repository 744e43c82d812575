/*
 * Gets or creates a property definition keyed by namespace and name, and writes a source's Format
 * value as XML, wrapped in an outer element when adyvh is set.
 */
using System.Xml;

namespace ockpw;
internal class FormatPropertyDefinition : avmny {

	public static FormatPropertyDefinition GetOrCreate(string name, string namespaceUri) {
		// The key joins namespaceUri and name with a slash, e.g. "urn:x/Color"; on null a new
		// definition is built and handed to jtzuo.zkmye.
		FormatPropertyDefinition definition = jtzuo.uvwhj<FormatPropertyDefinition>(namespaceUri + "/" + name);
		if (definition == null) {
			definition = new FormatPropertyDefinition(name, namespaceUri);
			jtzuo.zkmye(definition);
		}
		return definition;
	}

	public FormatPropertyDefinition(string name, string namespaceUri) : base(name, namespaceUri) {
	}

	public void WriteFormat(XmlWriter writer, moscf source) {
		// The start element here and the end element below are both gated on adyvh, so they stay
		// paired.
		if (adyvh != null) {
			writer.WriteStartElement(wtpmo.saqrw(glrhp), adyvh, glrhp);
		}
		ljntm.ruvuu(writer, source.mrytl, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", xcvjj.psxad);
		if (adyvh != null) {
			writer.WriteEndElement();
		}
	}
}
