/*
 * Collects Position values into the uncdk array of an xubls target. The other serializers here
 * pass it the elements they do not recognize, with their target given as this base type.
 */
namespace rtuin
{
	internal class EntitySerializer : dlzjm<xubls>
	{
		public static EntitySerializer GetInstance (string elementName)
		{
			var serializer = tjugs.dcvcu<EntitySerializer> (elementName);
			if (serializer == null)
			{
				serializer = new EntitySerializer (elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}

		public EntitySerializer (string elementName) : base(elementName)
		{
		}

		public override void pnnag (global::System.Xml.XmlReader reader, xubls target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			global::System.Collections.Generic.List<lehok> positions;
			if (target.uncdk != null)
			{
				// The existing positions are copied in first, so repeated calls on one target add
				// to the array instead of replacing it.
				positions = new global::System.Collections.Generic.List<lehok>(target.uncdk);
			}
			else
			{
				positions = new global::System.Collections.Generic.List<lehok>();
			}
			do
			{
				if (reader.NodeType == global::System.Xml.XmlNodeType.Element || reader.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Position")
					{
						reader.Read ();
						positions.Add(niuir.iuowy(reader.Value));
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
			// Written only after the loop ends, so an exception partway through leaves uncdk
			// unchanged.
			target.uncdk = positions.ToArray();
		}
	}
}
