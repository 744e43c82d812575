/*
 * Reads a bpjdp user record from XML, taking Name into zrrtx and UserId into ejdty. Unlike the
 * entity serializers it has no fallback, so the loop passes over any other element or attribute.
 */
namespace rtuin
{
	internal class EmailUserSerializer : dlzjm<bpjdp>
	{
		public static EmailUserSerializer GetInstance (string elementName)
		{
			// A null result from tjugs.dcvcu means no instance exists yet for this name, so one is
			// created and registered for later calls.
			var serializer = tjugs.dcvcu<EmailUserSerializer> (elementName);
			if (serializer == null)
			{
				serializer = new EmailUserSerializer (elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}

		public EmailUserSerializer (string elementName) : base(elementName)
		{
		}

		public override void pnnag (global::System.Xml.XmlReader reader, bpjdp target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == global::System.Xml.XmlNodeType.Element || reader.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					if (name == "Name")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read ();
							target.zrrtx = reader.Value;
						}
					}
					else if (name == "UserId")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read ();
							target.ejdty = reader.Value;
						}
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
