/*
 * Reads one XML element into a ufjmu, copying the text of its Mailbox, ItemCount and ErrorMessage
 * children into fields and ignoring any other names. ffham uses it for each
 * NonIndexableItemStatistic entry.
 */
using System;
using System.Xml;

namespace rtuin
{
	internal class acnlv : dlzjm<ufjmu>
	{
		
		public static acnlv aazvn(string elementName)
		{
			acnlv instance = tjugs.dcvcu<acnlv>(elementName);
			while (instance == null)
			{
				instance = new acnlv(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}
		
		public acnlv(string elementName)
			: base(elementName)
		{
		}
		
		public override void pnnag(XmlReader reader, ufjmu target)
		{
			if (lbfyj(reader))
				kauyc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName != null)
					{
						if (reader.LocalName == "Mailbox")
						{
							if (false == reader.IsEmptyElement)
							{
								reader.Read();
								string temp_value = reader.Value;
								target.irgty = temp_value;
							}
						}
						else if (reader.LocalName == "ItemCount")
						{
							if (false == reader.IsEmptyElement)
							{
								reader.Read();
								string temp_value = reader.Value;
								// Convert.ToInt64 turns the text into a long, so "42" gives 42. An
								// element written as <ItemCount></ItemCount> leaves the reader on
								// its end tag with an empty Value, and that throws
								// FormatException.
								target.zfmdc = Convert.ToInt64(temp_value);
							}
						}
						else if (reader.LocalName == "ErrorMessage")
						{
							if (false == reader.IsEmptyElement)
							{
								reader.Read();
								string temp_value = reader.Value;
								target.rgkmj = temp_value;
							}
						}
					}
				}
				if (tmjpg)
					kauyc(reader);
			}
			while (xjgse(reader));
		}
	}
}
