/*
 * Fills a wzpxj. A SearchParameters element is parsed by cvlwk into ensrp. Every other element or
 * attribute goes to an nkvfz reader, so a wzpxj also receives the folder fields that reader sets.
 */
using System;
using System.Xml;

namespace kdtpl
{
	internal class nhgyd : yylyf<wzpxj>
	{
		public static nhgyd xvvot(string elementName)
		{
			nhgyd instance = odbdk.avrui<nhgyd>(elementName);
			if (instance == null)
			{
				instance = new nhgyd(elementName);
				odbdk.exfmn(instance);
			}
			return instance;
		}
		nkvfz folderReader;
		public nhgyd(string elementName) : base(elementName)
		{
			folderReader = nkvfz.seiow(null);
		}

		cvlwk searchParametersReader;

		public override void zwrmo(XmlReader reader, wzpxj eventArgs)
		{
			if (nsrgi(reader)) gynos(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// The name test runs before delegation, so SearchParameters never reaches
					// nkvfz.
					if (reader.LocalName == "SearchParameters")
					{
						searchParametersReader = cvlwk.scwcp("SearchParameters");
						eventArgs.ensrp = searchParametersReader.bslip(reader.ReadSubtree());
						ryhfi(reader, "SearchParameters");
					}
					else folderReader.zwrmo(reader, eventArgs);
				}
				if (owbsg) gynos(reader);
			}
			while (kyrlt(reader));
		}
	}
}
