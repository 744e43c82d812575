/*
 * Collects TimeZoneDefinition children into fgdgi.lbtim, parsing each one with an sxnrt reader and
 * ignoring any other element. Entries already in lbtim are copied first, so reading into a filled
 * object appends rather than replaces. The array is rebuilt only after the loop ends.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;
using Rebex;

namespace kdbmv
{
	internal class hhhgq : wmkpm<fgdgi>
	{
		sxnrt definitionReader;

		public static hhhgq zrgdt(string elementName)
		{
			hhhgq ser = kyvmi.pzgoh<hhhgq>(elementName);
			if (ser == null)
			{
				ser = new hhhgq(elementName);
				kyvmi.dzxae(ser);
			}
			return ser;
		}

		public hhhgq(string elementName) : base(elementName) { }

		public override void acrsd(System.Xml.XmlReader reader, fgdgi obj)
		{
			bool isEmptyElement = jxunj(reader);
			if (isEmptyElement)
			{
				yvdwq(reader);
			}

			// Copying the existing array keeps earlier entries: with two present and three parsed,
			// lbtim ends with five.
			List<jdglr> itemsList;
			if (obj.lbtim == null)
				itemsList = new List<jdglr>();
			else
				itemsList = new List<jdglr>(obj.lbtim);

			do
			{
				// element or attribute?
				if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					string local = reader.LocalName;
					switch (local)
					{
						case "TimeZoneDefinition":
							definitionReader = sxnrt.gbljv("TimeZoneDefinition");
							itemsList.Add(definitionReader.weocm(reader.ReadSubtree()));
							fwmup(reader, "TimeZoneDefinition");
							break;
					}
				}

				// non-element nodes and unknown types are ignored
				if (yqwke)
					yvdwq(reader);
			}
			while (mnarx(reader));
			// lbtim is written back once after the loop, so it is unchanged if parsing throws
			// midway.
			obj.lbtim = itemsList.ToArray();
		}
	}
}
