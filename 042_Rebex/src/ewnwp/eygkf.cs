/*
 * Walks an element's children without storing anything into its rjgzj target. tbaiu, fupqk and
 * veuke hand it whatever names they do not match, so nothing from those nodes reaches the target.
 */
using System.Xml;

namespace ewnwp
{
	internal class eygkf : uyzch
	{
		public static eygkf vocxz(string elementName)
		{
			eygkf instance = uxmkg.sasvu<eygkf>(elementName);
			if (instance == null)
			{
				instance = new eygkf(elementName);
				uxmkg.gjwkz(instance);
			}
			return instance;
		}

		public eygkf(string elementName)
			: base(elementName)
		{
		}

		public void ujezg(XmlReader reader, rjgzj target)
		{
			bool flag = xwmph(reader);
			if (flag)
			{
				wybzf(reader);
			}
			do
			{
				if (!xzovl)
				{
					wybzf(reader);
				}
			}
			while (ipedp(reader));
		}
	}
}
