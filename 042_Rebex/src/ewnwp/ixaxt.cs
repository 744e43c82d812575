/*
 * Forwards each element or attribute node inside the current element to the tbaiu reader and adds
 * no field handling of its own. adwfp, fzgpb, gxoep and rkfgg all route through it.
 */
using System;
using System.Xml;

namespace ewnwp
{
	internal class ixaxt : uyzch
	{
		private tbaiu intervalReader;

		public static ixaxt jshun(string elementName)
		{
			ixaxt instance = uxmkg.sasvu<ixaxt>(elementName);
			if (instance == null)
			{
				instance = new ixaxt(elementName);
				uxmkg.gjwkz(instance);
			}
			return instance;
		}

		public ixaxt(string elementName)
			: base(elementName)
		{
			intervalReader = tbaiu.menny(null);
		}

		public void rvegu(XmlReader reader, gaikw target)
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
					intervalReader.xahby(reader, target);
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
