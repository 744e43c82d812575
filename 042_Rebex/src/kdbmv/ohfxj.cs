/*
 * Fills a tbmlj object with the SubscriptionId and Watermark element texts as strings, leaving
 * each unchanged when its element is empty. All other elements go to a zhxsz reader built with a
 * null element name. The static xjxpc returns the instance kyvmi.pzgoh finds for the name, or
 * builds a new one and passes it to kyvmi.dzxae.
 */
using System;

using System.Xml.Serialization;
using Rebex;

namespace kdbmv
{
	internal class ohfxj : wmkpm<tbmlj>
	{
		zhxsz baseReader;

		public static ohfxj xjxpc(string elementName)
		{
			ohfxj ser = kyvmi.pzgoh<ohfxj>(elementName);
			if (ser == null)
			{
				ser = new ohfxj(elementName);
				kyvmi.dzxae(ser);
			}
			return ser;
		}

		public ohfxj(string elementName) : base(elementName)
		{
			this.baseReader = zhxsz.jhuyf(null);
		}

		public override void acrsd(System.Xml.XmlReader reader, tbmlj obj)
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
						case "SubscriptionId":
							if (!reader.IsEmptyElement)
							{
								// The text is stored without conversion; for a start and end tag
								// with nothing between, Read lands on the end tag and the value
								// stored is an empty string.
								reader.Read();
								string value = reader.Value;
								obj.eqrcf = value;

							}
							break;
						case "Watermark":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								obj.thsoc = value;

							}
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
