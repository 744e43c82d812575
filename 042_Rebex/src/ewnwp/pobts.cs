/*
 * Fills a giiye for DailyRecurrence. It matches no names itself and forwards each element or
 * attribute node to tbaiu, so Interval is the only value that chain can set.
 */
using System;
using System.Xml;

namespace ewnwp
{
	internal class pobts : xavvk<giiye>
	{
		private tbaiu intervalReader;

		public static pobts fiaae(string elementName)
		{
			pobts instance = uxmkg.sasvu<pobts>(elementName);
			if (instance == null)
			{
				instance = new pobts(elementName);
				uxmkg.gjwkz(instance);
			}
			return instance;
		}

		public pobts(string elementName)
			: base(elementName)
		{
			intervalReader = tbaiu.menny(null);
		}

		public override void ffxyf(XmlReader reader, giiye target)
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
					// giiye must convert to kbrpz for this call to compile.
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
