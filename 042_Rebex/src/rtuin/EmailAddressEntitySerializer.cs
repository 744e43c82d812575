/*
 * Fills a pzstm target from XML. The text of an EmailAddress element goes to krlgd, and every
 * other element or attribute goes to the shared EntitySerializer; instances are cached for each
 * element name through tjugs.
 */
namespace rtuin
{
	internal class EmailAddressEntitySerializer : dlzjm<pzstm>
	{
		private EntitySerializer entitySerializer;

		public static EmailAddressEntitySerializer GetInstance (string elementName)
		{
			var serializer = tjugs.dcvcu<EmailAddressEntitySerializer> (elementName);
			if (serializer == null)
			{
				serializer = new EmailAddressEntitySerializer (elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}

		public EmailAddressEntitySerializer (string elementName) : base(elementName)
		{
			entitySerializer = EntitySerializer.GetInstance(null);
		}

		public override void pnnag (global::System.Xml.XmlReader reader, pzstm target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == global::System.Xml.XmlNodeType.Element || reader.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					if (reader.LocalName == "EmailAddress")
					{
						// An empty EmailAddress element leaves krlgd unchanged; otherwise Read
						// moves to the child node, and its Value is stored as the address.
						if (!reader.IsEmptyElement)
						{
							reader.Read ();
							target.krlgd = reader.Value;
						}
					}
					else
					{
						entitySerializer.pnnag(reader, target);
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
}
