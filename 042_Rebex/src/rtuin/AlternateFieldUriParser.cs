/*
 * Reads an alternate field URI into an iufuy. A FieldURI element or attribute is converted by
 * wygiy.tmaxp and stored in krdsp, and every other element or attribute is handed to the
 * PathParser fetched in the constructor.
 */
using System;
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex;
using Rebex.Net.Ews;

namespace rtuin
{
	internal class AlternateFieldUriParser : dlzjm<iufuy>
	{
		#region constructors and factories

		/// <summary>
		/// Returns what tjugs.dcvcu gives for elementName; only when that is null does it build a
		/// new parser and pass it to tjugs.bxkbt.
		/// </summary>
		public static AlternateFieldUriParser GetInstance(string elementName)
		{
			var instance = tjugs.dcvcu<AlternateFieldUriParser>(elementName);
			if (instance == null)
			{
				instance = new AlternateFieldUriParser(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}


		public AlternateFieldUriParser(string elementName)
			: base(elementName)
		{
			pathParser = PathParser.GetInstance(null);
		}

		#endregion

		#region methods

		private PathParser pathParser;
		public override void pnnag(XmlReader reader, iufuy value)
		{
			if (lbfyj(reader)) kauyc(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element ||
					reader.NodeType == XmlNodeType.Attribute)
				{
					String val, localName;
					if ((localName = (reader.LocalName as String)) != null && localName == "FieldURI")
					{
						val = reader.ReadContentAsString();
						value.krdsp = wygiy.tmaxp(val);
					}
					else pathParser.ParseBase(reader, value);
				}
				if (tmjpg) kauyc(reader);
			} while (xjgse(reader));
		}
		#endregion
	}
}
