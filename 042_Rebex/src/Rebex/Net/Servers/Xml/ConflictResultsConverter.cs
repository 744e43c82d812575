/*
 * Reads a ConflictResults element, taking only its Count child into the ConflictResults object;
 * there is no fallback branch, so any other child is ignored.
 */
using System;
using System.Xml;

#pragma warning disable 1591

namespace Rebex.Net.Servers.Xml
{
	class ConflictResultsConverter : ObjectConverter<ConflictResults>
	{
		public static ConflictResultsConverter Create(string elementName)
		{
			var result = ObjectConverter.GetConverter<ConflictResultsConverter>(elementName);
			if (result == null)
			{
				result = new ConflictResultsConverter(elementName);
				ObjectConverter.PutConverter(result);
			}
			return result;
		}

		public ConflictResultsConverter(string elementName)
			: base(elementName)
		{
		}

		public override void ReadXml(XmlReader reader, ConflictResults value)
		{
			if (StartRead(reader))
			{
				Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// CHILD:Count
					if (reader.LocalName == "Count")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string Content = reader.Value;
							// An empty Count element leaves Count unchanged. Otherwise the text
							// node is parsed with Convert.ToInt32, which throws FormatException
							// for non-numeric text such as "two" and OverflowException for values
							// above 2147483647.
							value.Count = System.Convert.ToInt32(Content);
						}
					}
				}
				if (_simpleNode)
				{
					Skip(reader);
				}
			}
			while (ContinueRead(reader));
		}
	}
}
