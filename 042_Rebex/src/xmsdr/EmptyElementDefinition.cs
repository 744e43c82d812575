/*
 * Writes a content-free XML element, looking up its definition by a namespace/name key and
 * creating one when the lookup returns null.
 */
using System.Xml;


namespace xmsdr
{
	internal class EmptyElementDefinition : lirxq
	{
		public static EmptyElementDefinition GetOrRegister (string name, string xmlns)
		{
			EmptyElementDefinition definition = iwjhn.dypxw<EmptyElementDefinition> (xmlns + "/" + name);
			if (definition == null)
			{
				definition = new EmptyElementDefinition (name, xmlns);
				iwjhn.obexm (definition);
			}
			return definition;
		}
		public EmptyElementDefinition (string name, string xmlns)
		: base(name, xmlns)
		{
		}
		public void WriteEmptyElement (XmlWriter writer, lzyli serializationContext)
		{
			// A null yapev writes nothing; otherwise the start and end tags come back to back,
			// leaving the element empty.
			if (yapev != null)
			{
				writer.WriteStartElement (upgxu.vcqip (glwic), yapev, glwic);
			}
			if (yapev != null)
			{
				writer.WriteEndElement ();
			}
		}
	}
}
