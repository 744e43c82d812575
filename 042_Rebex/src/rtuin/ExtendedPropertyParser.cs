/*
 * Parses one extended property into a jraxh. Its ExtendedFieldURI subtree goes through
 * ExtendedFieldUriParser into vzutf. Then either the text of a single Value or a Values list
 * parsed by ExtendedPropertyValuesParser is stored in djzvs.
 */
using System;
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex;
using Rebex.Net.Ews;

namespace rtuin
{
	internal class ExtendedPropertyParser : dlzjm<jraxh>
	{
		#region constructors and factories

		public static ExtendedPropertyParser GetInstance(string elementName)
		{
			var instance = tjugs.dcvcu<ExtendedPropertyParser>(elementName);
			if (instance == null)
			{
				instance = new ExtendedPropertyParser(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}


		public ExtendedPropertyParser(string elementName) : base(elementName)
		{
		}

		#endregion

		#region methods

		private ExtendedFieldUriParser fieldUriParser;
		private ExtendedPropertyValuesParser valuesParser;
		public override void pnnag(XmlReader reader, jraxh value)
		{
			if (lbfyj(reader)) kauyc(reader);
			
			do
			{
				if (reader.NodeType == XmlNodeType.Element ||
					reader.NodeType == XmlNodeType.Attribute)
				{
					String text, localName;
					if ((localName = (reader.LocalName as String)) != null)
					{
						if (localName == "ExtendedFieldURI") {
							fieldUriParser = ExtendedFieldUriParser.GetInstance("ExtendedFieldURI");
							value.vzutf = fieldUriParser.wfwje(reader.ReadSubtree());
							bhzob(reader, "ExtendedFieldURI");
							}
						else if (localName == "Value"){
							// For a non-empty Value, Read steps onto its first child and
							// reader.Value takes that node's text; an empty <Value/> leaves djzvs
							// as it was.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								text = reader.Value;
								value.djzvs = text;
							}
							}
						else if (localName == "Values") {
							valuesParser = ExtendedPropertyValuesParser.GetInstance("Values");
							// Value and Values both write djzvs, so whichever comes later in the
							// element wins.
							value.djzvs = valuesParser.wfwje(reader.ReadSubtree());
							bhzob(reader, "Values");
						}
					}
				}
				if (tmjpg) kauyc(reader);
			} while (xjgse(reader));
		}
		#endregion
	}
}
