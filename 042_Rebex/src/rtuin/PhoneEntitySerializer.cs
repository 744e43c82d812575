/*
 * Fills a gzzps target from phone XML. OriginalPhoneString, PhoneString and Type go to uwhze,
 * agmbl and etatt, and any other name goes to the shared EntitySerializer. It reads the same
 * element names as PhoneSerializer but writes a different target type and keeps the fallback.
 */
namespace rtuin
{
	internal class PhoneEntitySerializer : dlzjm<gzzps>
	{
		private EntitySerializer entitySerializer;

		public static PhoneEntitySerializer GetInstance (string elementName)
		{
			var serializer = tjugs.dcvcu<PhoneEntitySerializer> (elementName);
			if (serializer == null)
			{
				serializer = new PhoneEntitySerializer (elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}

		public PhoneEntitySerializer (string elementName) : base(elementName)
		{
			entitySerializer = EntitySerializer.GetInstance(null);
		}

		public override void pnnag (global::System.Xml.XmlReader reader, gzzps target)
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
					if (name == "OriginalPhoneString")
					{
						// Each of the three string cases skips an empty element, leaving its field
						// unchanged, and otherwise stores the Value of the node that Read moves
						// to.
						if (!reader.IsEmptyElement)
						{
							reader.Read ();
							target.uwhze = reader.Value;
						}
					}
					else if (name == "PhoneString")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read ();
							target.agmbl = reader.Value;
						}
					}
					else if (name == "Type")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read ();
							target.etatt = reader.Value;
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
