/*
 * Fills an HPT with a typed value list: Type is converted by TVE.D into result.D, and each Value
 * element's text is appended to the string array result.J, seeded from any array already there.
 * AGV uses it for both DictionaryKey and DictionaryValue.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Collections.Generic;
	using System.Xml;
	using Rebex;

	internal class OGV : RO<HPT>
	{
		public OGV(string name)
			: base(name)
		{
		}

		public static OGV SB(string name)
		{
			OGV instance = FO.B<OGV>(name);
			if (instance == null)
			{
				instance = new OGV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, HPT result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			List<string> values;
			if (result.J == null)
			{
				values = new List<string>();
			}
			else
			{
				values = new List<string>(result.J);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Type":
							if (reader.IsEmptyElement)
							{
								break;
							}
							reader.Read();
							string typeText = reader.Value;
							result.D = TVE.D(typeText);
							break;

						case "Value":
							// An empty Value element adds an empty string.
							if (reader.IsEmptyElement)
							{
								values.Add(string.Empty);
								break;
							}
							reader.Read();
							string valueText = reader.Value;
							values.Add(valueText);
							break;
					}
				}
				if (YB)
				{
					GB(reader);
				}
			}
			while (FB(reader));
			// Example: <Value>a</Value><Value/> on a result whose J was null gives {"a", ""}; an
			// input with no Value element still turns a null result.J into an empty array.
			result.J = values.ToArray();
		}
	}
}
