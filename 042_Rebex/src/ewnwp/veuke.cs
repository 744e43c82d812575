/*
 * Fills an nuppl for RelativeYearlyRecurrence from DaysOfWeek, DayOfWeekIndex and Month. Other
 * nodes go straight to eygkf and skip tbaiu, so Interval is not read into the target here.
 */
using System;
using System.Xml;

namespace ewnwp
{
	internal class veuke : xavvk<nuppl>
	{
		private eygkf baseReader;

		public static veuke dyxoe(string elementName)
		{
			veuke instance = uxmkg.sasvu<veuke>(elementName);
			if (instance == null)
			{
				instance = new veuke(elementName);
				uxmkg.gjwkz(instance);
			}
			return instance;
		}

		public veuke(string elementName)
			: base(elementName)
		{
			baseReader = eygkf.vocxz(null);
		}

		public override void ffxyf(XmlReader reader, nuppl target)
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
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value3 = reader.Value;
							// DaysOfWeek is kept as raw text, as in sqrke, while combo converts
							// the same element through ebpzw.zosjh.
							target.qibbz = value3;
						}
						break;
					case "DayOfWeekIndex":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value2 = reader.Value;
							// DayOfWeekIndex and Month go through the same converters that combo
							// and fupqk use, vjent.fhyye and hnnmd.cflgb.
							target.nhstn = vjent.fhyye(value2);
						}
						break;
					case "Month":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							target.lvrck = hnnmd.cflgb(value);
						}
						break;
					default:
						baseReader.ujezg(reader, target);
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
