/*
 * Fills a bbvev from the RelativeMonthlyRecurrence element that lavqc hands it. DaysOfWeek and
 * DayOfWeekIndex are read here, and every other element or attribute goes to the tbaiu reader,
 * which takes Interval and passes the rest to eygkf.
 */
using System;
using System.Xml;

namespace ewnwp
{
	internal class combo : xavvk<bbvev>
	{
		private tbaiu intervalReader;

		public static combo deqls(string elementName)
		{
			combo instance = uxmkg.sasvu<combo>(elementName);
			if (instance == null)
			{
				instance = new combo(elementName);
				uxmkg.gjwkz(instance);
			}
			return instance;
		}

		public combo(string elementName)
			: base(elementName)
		{
			intervalReader = tbaiu.menny(null);
		}

		public override void ffxyf(XmlReader reader, bbvev target)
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
						// An empty DaysOfWeek element has no text node, so the field keeps its
						// earlier value instead of taking the value of whatever node Read would
						// reach next.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value2 = reader.Value;
							// Unlike sqrke and veuke, which store DaysOfWeek as raw text, this
							// converts it through ebpzw.zosjh before storing it.
							target.ajagz = ebpzw.zosjh(value2);
						}
						break;
					case "DayOfWeekIndex":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							target.ckyeo = vjent.fhyye(value);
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
