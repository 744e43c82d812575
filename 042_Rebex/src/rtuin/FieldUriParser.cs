/*
 * Reads a field URI into an fjlfa. The FieldURI element or attribute text is converted through
 * ynmxa.acryl into ymrvj, and every other element or attribute is passed to the PathParser
 * obtained in the constructor.
 */
using System;
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex;
using Rebex.Net.Ews;

namespace rtuin
{
	internal class FieldUriParser : dlzjm<fjlfa>
	{
		#region constructors and factories

		public static FieldUriParser GetInstance(string elementName)
		{
			var instance = tjugs.dcvcu<FieldUriParser>(elementName);
			if (instance == null)
			{
				instance = new FieldUriParser(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}


		public FieldUriParser(string elementName)
			: base(elementName)
		{
			pathParser = PathParser.GetInstance(null);
		}

		#endregion

		#region methods

		private PathParser pathParser;
		public override void pnnag(XmlReader reader, fjlfa value)
		{
			if (lbfyj(reader)) kauyc(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element ||
					reader.NodeType == XmlNodeType.Attribute)
				{
					String val, localName;
					// Because attribute nodes pass the check too, a FieldURI attribute is read
					// just like an element, with ReadContentAsString returning the attribute's
					// value.
					if ((localName = (reader.LocalName as String)) != null && localName == "FieldURI")
					{
						val = reader.ReadContentAsString();
						value.ymrvj = ynmxa.acryl(val);
					}
					else pathParser.ParseBase(reader, value);
				}
				if (tmjpg) kauyc(reader);
			} while (xjgse(reader));
		}
		#endregion
	}
}
