/*
 * Fills a kookk object. A TimeZoneDefinitions element is parsed by the hhhgq reader into eeluk,
 * which collects each TimeZoneDefinition inside it through sxnrt. Any other element goes to a
 * zhxsz reader built with a null element name, which fills the remaining fields of the same
 * object.
 */
using System;

using System.Xml.Serialization;
using Rebex;

namespace kdbmv
{
	internal class rsinb : wmkpm<kookk>
	{
		zhxsz baseReader;
		hhhgq definitionsReader;

		public static rsinb pxrfm(string elementName)
		{
			rsinb ser = kyvmi.pzgoh<rsinb>(elementName);
			if (ser == null)
			{
				ser = new rsinb(elementName);
				kyvmi.dzxae(ser);
			}
			return ser;
		}

		public rsinb(string elementName) : base(elementName)
		{
			this.baseReader = zhxsz.jhuyf(null);
		}

		public override void acrsd(System.Xml.XmlReader reader, kookk obj)
		{
			bool isEmptyElement = jxunj(reader);
			if (isEmptyElement)
			{
				yvdwq(reader);
			}

			do
			{
				// element or attribute?
				if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					string local = reader.LocalName;
					switch (local)
					{
						case "TimeZoneDefinitions":
							definitionsReader = hhhgq.zrgdt("TimeZoneDefinitions");
							// weocm gets a fresh subtree, so hhhgq sees only this element's
							// children; a second TimeZoneDefinitions element replaces eeluk.
							obj.eeluk = definitionsReader.weocm(reader.ReadSubtree()); ;
							fwmup(reader, "TimeZoneDefinitions");
							break;
						default:
							baseReader.acrsd(reader, obj);
							break;
					}
				}



				// non-element nodes and unknown types are ignored
				if (yqwke)
					yvdwq(reader);
			}
			while (mnarx(reader));
		}
	}
}
