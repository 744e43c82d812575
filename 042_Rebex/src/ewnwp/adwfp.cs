/*
 * Fills an lxqsc by handing each element or attribute node it meets to the ixaxt reader obtained
 * in the constructor. No element names are matched in this class, so whatever the target gains
 * comes from further down that chain.
 */
using System;
using System.Xml;

namespace ewnwp
{
	internal class adwfp : xavvk<lxqsc>
	{
		private ixaxt patternReader;

		public static adwfp tdbgg(string elementName)
		{
			adwfp instance = uxmkg.sasvu<adwfp>(elementName);
			if (instance == null)
			{
				instance = new adwfp(elementName);
				uxmkg.gjwkz(instance);
			}
			return instance;
		}

		public adwfp(string elementName)
			: base(elementName)
		{
			patternReader = ixaxt.jshun(null);
		}

		public override void ffxyf(XmlReader reader, lxqsc target)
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
					// lxqsc must convert to gaikw, the target type rvegu accepts, for this call to
					// compile.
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
