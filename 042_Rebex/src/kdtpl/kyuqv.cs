/*
 * Fills a blsia by passing every element or attribute node to an nkvfz reader created with a null
 * element name. No names are handled here. blsia must convert to nqymq for that call to compile.
 */
using System;
using System.Xml;

namespace kdtpl
{
	internal class kyuqv : yylyf<blsia>
	{
		public static kyuqv mmyxy(string elementName)
		{
			kyuqv instance = odbdk.avrui<kyuqv>(elementName);
			if (instance == null)
			{
				instance = new kyuqv(elementName);
				odbdk.exfmn(instance);
			}
			return instance;
		}
		nkvfz folderReader;
		public kyuqv(string elementName) : base(elementName)
		{
			folderReader = nkvfz.seiow(null);
		}

		public override void zwrmo(XmlReader reader, blsia eventArgs)
		{
			if (nsrgi(reader)) gynos(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					folderReader.zwrmo(reader, eventArgs);
				}
				if (owbsg) gynos(reader);
			}
			while (kyrlt(reader));
		}
	}
}
