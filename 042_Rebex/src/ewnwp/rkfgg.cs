/*
 * Fills an nbtvx by forwarding each element or attribute node to ixaxt. Any value the target gains
 * comes from tbaiu's Interval handling further down.
 */
using System;
using System.Xml;

namespace ewnwp
{
	internal class rkfgg : xavvk<nbtvx>
	{
		private ixaxt patternReader;

		public static rkfgg broij(string elementName)
		{
			rkfgg instance = uxmkg.sasvu<rkfgg>(elementName);
			if (instance == null)
			{
				instance = new rkfgg(elementName);
				uxmkg.gjwkz(instance);
			}
			return instance;
		}

		public rkfgg(string elementName)
			: base(elementName)
		{
			patternReader = ixaxt.jshun(null);
		}

		public override void ffxyf(XmlReader reader, nbtvx target)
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
					// nbtvx must convert to gaikw for this call. Names are not checked before
					// forwarding.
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
