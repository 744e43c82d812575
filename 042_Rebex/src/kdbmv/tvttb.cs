/*
 * Fills an atpsa from XML. OrganizerLocation and AttendeeLocation are read as text into djubk and
 * unpkr. Every other element or attribute goes to the shared ezybn reader, whose acrsd steps
 * through nodes but sets nothing on the item.
 */
using System;
using System.Xml;

namespace kdbmv
{
	internal class tvttb : wmkpm<atpsa>
	{
		private ezybn baseReader;

		/// <summary>
		/// Gets the shared instance for the element name, creating and registering it when missing.
		/// </summary>
		public static tvttb czqpn(string elementName)
		{
			tvttb s = kyvmi.pzgoh<tvttb>(elementName);
			if (s == null)
			{
				s = new tvttb(elementName);
				kyvmi.dzxae(s);
			}
			return s;
		}

		public tvttb(string elementName) : base(elementName)
		{
			this.baseReader = ezybn.upuwl(null);
		}

		/// <summary>
		/// Read XML element.
		/// </summary>
		public override void acrsd(XmlReader reader, atpsa item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "OrganizerLocation":
						{
							// An empty element such as <OrganizerLocation/> has no child node, so
							// the field keeps its prior value. Otherwise Read moves onto the first
							// child node and that node's Value is stored.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string organizerLocation = reader.Value;
								item.djubk = organizerLocation;
							}
							break;
						}
						case "AttendeeLocation":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string attendeeLocation = reader.Value;
								item.unpkr = attendeeLocation;
							}
							break;
						}
						default:
						{
							this.baseReader.acrsd(reader, item);
							break;
						}
					}
				}
				if (this.yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}
}
