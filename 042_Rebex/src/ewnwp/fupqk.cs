/*
 * Fills a tgoxe for the AbsoluteYearlyRecurrence element that lavqc hands it. DayOfMonth is taken
 * as an integer and Month goes through hnnmd.cflgb. Every other element or attribute goes to
 * eygkf, which stores nothing.
 */
using System;
using System.Xml;

namespace ewnwp
{
	internal class fupqk : xavvk<tgoxe>
	{
		private eygkf baseReader;

		public static fupqk zvflo(string elementName)
		{
			fupqk instance = uxmkg.sasvu<fupqk>(elementName);
			if (instance == null)
			{
				instance = new fupqk(elementName);
				uxmkg.gjwkz(instance);
			}
			return instance;
		}

		public fupqk(string elementName)
			: base(elementName)
		{
			baseReader = eygkf.vocxz(null);
		}

		public override void ffxyf(XmlReader reader, tgoxe target)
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
					case "DayOfMonth":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value2 = reader.Value;
							// For a DayOfMonth element whose text is 15, Read moves onto that text
							// node and ynzpv becomes 15. Non-numeric text makes Convert.ToInt32
							// throw FormatException, and values beyond the Int32 range make it
							// throw OverflowException.
							target.ynzpv = Convert.ToInt32(value2);
						}
						break;
					case "Month":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							target.hgpew = hnnmd.cflgb(value);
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
