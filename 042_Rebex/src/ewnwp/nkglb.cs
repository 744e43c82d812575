/*
 * Fills an xpehd for AbsoluteMonthlyRecurrence by reading DayOfMonth as an integer. Every other
 * element or attribute goes to tbaiu, which takes Interval and passes the rest to eygkf.
 */
using System;
using System.Xml;

namespace ewnwp
{
	internal class nkglb : xavvk<xpehd>
	{
		private tbaiu intervalReader;

		public static nkglb uzsye(string elementName)
		{
			nkglb instance = uxmkg.sasvu<nkglb>(elementName);
			if (instance == null)
			{
				instance = new nkglb(elementName);
				uxmkg.gjwkz(instance);
			}
			return instance;
		}

		public nkglb(string elementName)
			: base(elementName)
		{
			intervalReader = tbaiu.menny(null);
		}

		public override void ffxyf(XmlReader reader, xpehd target)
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
					// Only DayOfMonth is matched here. The else branch needs xpehd to convert to
					// kbrpz, the type tbaiu.xahby accepts.
					if (reader.LocalName == "DayOfMonth")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							target.gizku = Convert.ToInt32(value);
						}
					}
					else
					{
						intervalReader.xahby(reader, target);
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
