/*
 * Fills an xskon with no name matching of its own. Every element or attribute node is forwarded to
 * ixaxt, which sends it on to tbaiu for Interval.
 */
using System;
using System.Xml;

namespace ewnwp
{
	internal class fzgpb : xavvk<xskon>
	{
		private ixaxt patternReader;

		public static fzgpb ipvha(string elementName)
		{
			fzgpb instance = uxmkg.sasvu<fzgpb>(elementName);
			if (instance == null)
			{
				instance = new fzgpb(elementName);
				uxmkg.gjwkz(instance);
			}
			return instance;
		}

		public fzgpb(string elementName)
			: base(elementName)
		{
			patternReader = ixaxt.jshun(null);
		}

		public override void ffxyf(XmlReader reader, xskon target)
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
					// This compiles only while xskon converts to gaikw. The rest of the chain then
					// needs gaikw to convert to kbrpz.
					patternReader.rvegu(reader, target);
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
