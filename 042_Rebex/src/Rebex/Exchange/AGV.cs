/*
 * Fills a QPT from an entry element: the DictionaryKey and DictionaryValue children are each
 * parsed by an OGV taken from OGV.SB under that element's name, and the results go to result.D and
 * result.J respectively.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Xml;
	using Rebex;

	internal class AGV : RO<QPT>
	{
		private OGV objectReader;

		public AGV(string name)
			: base(name)
		{
		}

		public static AGV SB(string name)
		{
			AGV instance = FO.B<AGV>(name);
			if (instance == null)
			{
				instance = new AGV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, QPT result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "DictionaryKey":
							objectReader = OGV.SB("DictionaryKey");
							// ReadSubtree gives a reader scoped to this element and its
							// descendants, so the OGV cannot read past the key element.
							result.D = objectReader.JB(reader.ReadSubtree());
							QB(reader, "DictionaryKey");
							break;

						case "DictionaryValue":
							objectReader = OGV.SB("DictionaryValue");
							result.J = objectReader.JB(reader.ReadSubtree());
							QB(reader, "DictionaryValue");
							break;
					}
				}
				if (YB)
				{
					GB(reader);
				}
			}
			while (FB(reader));
		}
	}
}
