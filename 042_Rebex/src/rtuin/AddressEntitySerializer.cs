/*
 * Fills an rxrdn target from XML. The text of an Address element goes to cgkbs, and any other
 * element or attribute goes to the shared EntitySerializer; GetInstance keeps one cached instance
 * for each element name through tjugs.
 */
namespace rtuin
{
	internal class AddressEntitySerializer : dlzjm<rxrdn>
	{
		private EntitySerializer entitySerializer;

		public static AddressEntitySerializer GetInstance (string elementName)
		{
			var serializer = tjugs.dcvcu<AddressEntitySerializer> (elementName);
			if (serializer == null)
			{
				serializer = new AddressEntitySerializer (elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}

		public AddressEntitySerializer (string elementName) : base(elementName)
		{
			// A null element name requests the same cached EntitySerializer that the other entity
			// serializers here also request.
			entitySerializer = EntitySerializer.GetInstance(null);
		}

		public override void pnnag (global::System.Xml.XmlReader reader, rxrdn target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == global::System.Xml.XmlNodeType.Element || reader.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Address")
					{
						// An empty Address element leaves cgkbs unchanged; otherwise Read moves to
						// the first child node, and its Value is stored.
						if (!reader.IsEmptyElement)
						{
							reader.Read ();
							target.cgkbs = reader.Value;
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
