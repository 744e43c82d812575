/*
 * Reads the Interval child as an integer into kbrpz.pvvdy and hands every other element or
 * attribute to eygkf. nkglb, pobts, sqrke, combo and ixaxt use it as their fallback.
 */
using System;
using System.Xml;

namespace ewnwp
{
	internal class tbaiu : uyzch
	{
		private eygkf baseReader;

		public static tbaiu menny(string elementName)
		{
			tbaiu instance = uxmkg.sasvu<tbaiu>(elementName);
			if (instance == null)
			{
				instance = new tbaiu(elementName);
				uxmkg.gjwkz(instance);
			}
			return instance;
		}

		public tbaiu(string elementName)
			: base(elementName)
		{
			baseReader = eygkf.vocxz(null);
		}

		public void xahby(XmlReader reader, kbrpz target)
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
					if (reader.LocalName == "Interval")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// An Interval element whose text is 2 gives pvvdy = 2. Text that is
							// not a number makes Convert.ToInt32 throw FormatException.
							target.pvvdy = Convert.ToInt32(value);
						}
					}
					else
					{
						baseReader.ujezg(reader, target);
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
