/*
 * Reads a wvvqq object from XML. A Day element's text is converted with Convert.ToInt32 into
 * fqvqw, and every other element or attribute name goes to an sntht deserializer's khvfj. audkv
 * reuses what tjugs.dcvcu returns for the name before building a new instance.
 */
using System;
using System.Xml;

namespace rtuin
{
	internal class ldsam : dlzjm<wvvqq>
	{
		public static ldsam audkv(string elementName)
		{
			var obj = tjugs.dcvcu<ldsam>(elementName);
			if (obj == null)
			{
				obj = new ldsam(elementName);
				tjugs.bxkbt(obj);
			}
			return obj;
		}

		private sntht baseDeserializer;

		public ldsam(string elementName)
			: base(elementName)
		{
			this.baseDeserializer = sntht.lyjhe(null);
		}

		public override void pnnag(XmlReader reader, wvvqq rebexObj)
		{
			if (lbfyj(reader))
				kauyc(reader);
			do
			{
				switch (reader.NodeType)
				{
					case XmlNodeType.Element:
					case XmlNodeType.Attribute:
						{
							switch (reader.LocalName)
							{
								case "Day":
									string day;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									day = reader.Value;
									// Text such as "15" becomes 15; non-numeric text throws
									// FormatException.
									rebexObj.fqvqw = Convert.ToInt32(day);
									break;
								default:
									this.baseDeserializer.khvfj(reader, rebexObj);
									break;
							}
						}
						break;
				}
				if (this.tmjpg)
					kauyc(reader);
			}
			while (this.xjgse(reader));
		}
	}
}
