/*
 * Fills a cypby object. A Notification child is parsed by the hlvpx reader into zbnpb, and every
 * other element is handed to a zhxsz reader created with no element name, which fills the
 * remaining fields of the same object.
 */
using System;

using System.Xml.Serialization;
using Rebex;

namespace kdbmv
{
	internal class nrdpu : wmkpm<cypby>
	{
		zhxsz baseReader;
		hlvpx notificationReader;

		public static nrdpu paoek(string elementName)
		{
			nrdpu ser = kyvmi.pzgoh<nrdpu>(elementName);
			if (ser == null)
			{
				ser = new nrdpu(elementName);
				kyvmi.dzxae(ser);
			}
			return ser;
		}

		public nrdpu(string elementName) : base(elementName)
		{
			this.baseReader = zhxsz.jhuyf(null);
		}

		public override void acrsd(System.Xml.XmlReader reader, cypby obj)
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
						case "Notification":
							notificationReader = hlvpx.kwnny("Notification");
							// Only one notification is kept: a repeated Notification element
							// replaces zbnpb. The owmoy reader collects a list of them instead.
							obj.zbnpb = notificationReader.weocm(reader.ReadSubtree()); ;
							fwmup(reader, "Notification");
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
