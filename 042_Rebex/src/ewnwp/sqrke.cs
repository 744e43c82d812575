/*
 * Fills a basyj for WeeklyRecurrence, keeping the DaysOfWeek and FirstDayOfWeek text exactly as
 * read with no parsing. Any other element or attribute goes to tbaiu for Interval.
 */
using System;
using System.Xml;

namespace ewnwp
{
	internal class sqrke : xavvk<basyj>
	{
		private tbaiu intervalReader;

		public static sqrke llwuy(string elementName)
		{
			sqrke instance = uxmkg.sasvu<sqrke>(elementName);
			if (instance == null)
			{
				instance = new sqrke(elementName);
				uxmkg.gjwkz(instance);
			}
			return instance;
		}

		public sqrke(string elementName)
			: base(elementName)
		{
			intervalReader = tbaiu.menny(null);
		}

		public override void ffxyf(XmlReader reader, basyj target)
		{
			bool flag = xwmph(reader);
			if (flag)
			{
				wybzf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "DaysOfWeek":
						// The IsEmptyElement guard leaves afxip unset for an empty DaysOfWeek
						// element, where Read would otherwise land on the following node.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value2 = reader.Value;
							// Unlike combo, which converts DaysOfWeek through ebpzw.zosjh, this
							// stores the text node's value in afxip unchanged.
							target.afxip = value2;
						}
						break;
					case "FirstDayOfWeek":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							target.wjffw = value;
						}
						break;
					default:
						intervalReader.xahby(reader, target);
						break;
					}
				}
				if (!xzovl)
				{
					wybzf(reader);
				}
			}
			while (ipedp(reader));
		}
	}
}
