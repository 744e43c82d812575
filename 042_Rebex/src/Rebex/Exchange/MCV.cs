/*
 * Reads only the Format item into an ENT, converting its text with LVE.D into result.D, and
 * ignores every other name. BCV and RCV fall back to it, so TNT and DNT results must be acceptable
 * where an ENT is expected.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Xml;
	using Rebex;

	internal class MCV : MO
	{
		public MCV(string name)
			: base(name)
		{
		}

		public static MCV SB(string name)
		{
			MCV instance = FO.B<MCV>(name);
			if (instance == null)
			{
				instance = new MCV(name);
				FO.N(instance);
			}
			return instance;
		}

		public void JB(XmlReader reader, ENT result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					string formatText;
					switch (localName)
					{
						case "Format":
							formatText = reader.ReadContentAsString();
							result.D = LVE.D(formatText);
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
