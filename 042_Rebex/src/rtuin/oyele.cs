/*
 * Reads a ugnio object from XML. DayOfWeek is stored as raw text in rqlhg, Occurrence is converted
 * to an int in bfixy, and all other names go to an sntht deserializer's khvfj. dnhcz returns the
 * instance tjugs.dcvcu gives for the name, creating and registering one only when that is null.
 */
using System;
using System.Xml;

namespace rtuin
{
	internal class oyele : dlzjm<ugnio>
	{
		public static oyele dnhcz(string elementName)
		{
			var obj = tjugs.dcvcu<oyele>(elementName);
			if (obj == null)
			{
				obj = new oyele(elementName);
				tjugs.bxkbt(obj);
			}
			return obj;
		}

		private sntht baseDeserializer;

		public oyele(string elementName)
			: base(elementName)
		{
			this.baseDeserializer = sntht.lyjhe(null);
		}

		public override void pnnag(XmlReader reader, ugnio rebexObj)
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
								case "DayOfWeek":
									string dayOfWeek;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									dayOfWeek = reader.Value;
									rebexObj.rqlhg = dayOfWeek;
									break;
								case "Occurrence":
									string occurrence;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									occurrence = reader.Value;
									// Text such as "2" becomes 2; non-numeric text throws
									// FormatException, and values beyond the Int32 range throw
									// OverflowException.
									rebexObj.bfixy = Convert.ToInt32(occurrence);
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
