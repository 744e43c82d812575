/*
 * Fills an njurl from an extended field URI by matching each element or attribute name against a
 * six-entry lookup and storing its text in the matching field, parsed first where the field needs
 * it. Names not in the lookup go to the PathParser, which stores nothing from them.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex;
using Rebex.Net.Ews;

namespace rtuin
{
	internal class ExtendedFieldUriParser : dlzjm<njurl>
	{
		#region constructors and factories

		public static ExtendedFieldUriParser GetInstance(string elementName)
		{
			var instance = tjugs.dcvcu<ExtendedFieldUriParser>(elementName);
			if (instance == null)
			{
				instance = new ExtendedFieldUriParser(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}


		public ExtendedFieldUriParser(string elementName)
			: base(elementName)
		{
			pathParser = PathParser.GetInstance(null);
		}

		#endregion

		#region methods

		private PathParser pathParser;
		public override void pnnag(XmlReader reader, njurl value)
		{
			if (lbfyj(reader)) kauyc(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element ||
					reader.NodeType == XmlNodeType.Attribute)
				{
					String setIdText, typeText, localName;
					bool handled = false;
					if ((localName = (reader.LocalName as String)) != null)
					{
						// The name-to-index dictionary is built on first use and kept in
						// rjkkm.sdrop, so later calls only look names up. Its indexes must stay in
						// step with the case labels below.
						if (rjkkm.sdrop == null) rjkkm.sdrop = new Dictionary<String, int>(6) {{"DistinguishedPropertySetId",0},{"PropertySetId",1},{"PropertyTag",2},{"PropertyName",3},{"PropertyId",4},{"PropertyType",5}};
						int index;
						if (rjkkm.sdrop.TryGetValue(localName, out index))
						{
							handled = true;
							switch (index)
							{
								case 0 : // "DistinguishedPropertySetId"
									setIdText = reader.ReadContentAsString();
									value.mjtbr = etaed.lisdq(setIdText);
									// njqqq is set whenever a DistinguishedPropertySetId is read,
									// and vcfwf likewise whenever a PropertyId is read, so they
									// show which of these fields were given.
									value.njqqq = true;
									break;

								case 1 : // "PropertySetId"
									value.hqjig = reader.ReadContentAsString();
									break;

								case 2 : // "PropertyTag"
									value.ijihz = reader.ReadContentAsString();
									break;

								case 3 : // "PropertyName"
									value.rejmo = reader.ReadContentAsString();
									break;

								case 4 : // "PropertyId"
									// ReadContentAsInt throws on text that is not a decimal whole
									// number, such as "0x8005", and in that case jobqp and vcfwf
									// are left unset.
									value.jobqp = reader.ReadContentAsInt();
									value.vcfwf = true;
									break;

								case 5 : // "PropertyType"
									typeText = reader.ReadContentAsString();
									value.eldhx = wsymy.qxedd(typeText);
									break;

								default:
									handled = false;
									break;
							}
						}
					}
					// Any node whose name is not in the dictionary falls through to
					// PathParser.ParseBase.
					if (!handled) pathParser.ParseBase(reader, value);
				}
				if (tmjpg) kauyc(reader);
			} while (xjgse(reader));
		}
		#endregion
	}
}
