/*
 * Fills an svzbk target from XML. The text of a Url element goes to olqvw, and all other element
 * or attribute names go to the shared EntitySerializer; instances are cached for each element name
 * through tjugs.
 */
namespace rtuin
{
	internal class UrlEntitySerializer : dlzjm<svzbk>
	{
		private EntitySerializer entitySerializer;

		public static UrlEntitySerializer GetInstance (string elementName)
		{
			var serializer = tjugs.dcvcu<UrlEntitySerializer> (elementName);
			if (serializer == null)
			{
				serializer = new UrlEntitySerializer (elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}

		public UrlEntitySerializer (string elementName) : base(elementName)
		{
			entitySerializer = EntitySerializer.GetInstance(null);
		}

		public override void pnnag (global::System.Xml.XmlReader reader, svzbk target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == global::System.Xml.XmlNodeType.Element || reader.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Url")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read ();
							target.olqvw = reader.Value;
						}
					}
					else
					{
						// The shared serializer reads on from the current reader position, so this
						// loop resumes wherever that call leaves the reader.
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
