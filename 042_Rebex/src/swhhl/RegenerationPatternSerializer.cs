/*
 * Forwards every element or attribute node of a regeneration pattern to the hnhte method of the
 * yxbom helper. The daily, weekly, monthly and yearly pattern readers all route through
 * ReadRegenerationPattern, adding one more loop level.
 */
using System;
using System.Xml;

namespace swhhl
{
	internal class RegenerationPatternSerializer : iimfm
	{
		private yxbom intervalPatternSerializer;

		public static RegenerationPatternSerializer GetInstance(string name)
		{
			RegenerationPatternSerializer instance = sjlds.unyqj<RegenerationPatternSerializer>(name);
			if (instance == null)
			{
				instance = new RegenerationPatternSerializer(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public RegenerationPatternSerializer(string name) : base(name)
		{
			// The helper is taken once per instance with a null name.
			intervalPatternSerializer = yxbom.lroph(null);
		}

		public void ReadRegenerationPattern(XmlReader reader, hkarg pattern)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					intervalPatternSerializer.hnhte(reader, pattern);
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			}
			while (zrglh(reader));
		}
	}
}
