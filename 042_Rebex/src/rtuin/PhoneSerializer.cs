/*
 * Reads one kosum phone record, storing OriginalPhoneString, PhoneString and Type in twcig, sfwli
 * and ddeod. ContactEntitySerializer requests it under the name Phone and hands it a separate
 * subtree reader for each entry.
 */
namespace rtuin
{
	internal class PhoneSerializer : dlzjm<kosum>
	{
		public static PhoneSerializer GetInstance (string elementName)
		{
			var serializer = tjugs.dcvcu<PhoneSerializer> (elementName);
			if (serializer == null)
			{
				serializer = new PhoneSerializer (elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}

		public PhoneSerializer (string elementName) : base(elementName)
		{
		}

		public override void pnnag (global::System.Xml.XmlReader reader, kosum target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				// Unlike PhoneEntitySerializer there is no fallback, so the loop passes over names
				// other than these three without storing them.
				if (reader.NodeType == global::System.Xml.XmlNodeType.Element || reader.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					if (name == "OriginalPhoneString")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read ();
							target.twcig = reader.Value;
						}
					}
					else if (name == "PhoneString")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read ();
							target.sfwli = reader.Value;
						}
					}
					else if (name == "Type")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read ();
							target.ddeod = reader.Value;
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
