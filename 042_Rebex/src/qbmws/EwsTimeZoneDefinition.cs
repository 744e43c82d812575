/*
 * Gets or creates a definition keyed by name and id, and writes it as an empty XML element.
 */
namespace qbmws
{
	using System.Xml;

	internal class EwsTimeZoneDefinition : dxehg
	{
		public static EwsTimeZoneDefinition CreateInstance(string id, string name)
		{
			// The key is name, a slash, then id, so name "X" and id "1" give "X/1".
			EwsTimeZoneDefinition definition = hcvwu.ciszh<EwsTimeZoneDefinition>(name + "/" + id);
			if (definition == null)
			{
				definition = new EwsTimeZoneDefinition(id, name);
				hcvwu.zrlad(definition);
			}
			return definition;
		}
		public EwsTimeZoneDefinition(string id, string name) : base(id, name)
		{
		}
		public void WriteXml(XmlWriter writer, zuhks options)
		{
			if (ryfhn != null)
			{
				// ryfhn is the local name and ytwcp the namespace, with the prefix taken from
				// ytwcp; nothing is written when ryfhn is null.
				writer.WriteStartElement(rrfee.ssxai(ytwcp), ryfhn, ytwcp);
			}

			if (ryfhn != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
