/*
 * Reads a yearly regeneration pattern into an imefi. Every element or attribute node is forwarded
 * to RegenerationPatternSerializer, which hands it to the yxbom interval helper. This reader sets
 * no field of its own.
 */
using System;
using System.Xml;

namespace swhhl
{
	internal class YearlyRegenerationPatternSerializer : jfyfr<imefi>
	{
		private RegenerationPatternSerializer regenerationPatternSerializer;

		public static YearlyRegenerationPatternSerializer GetInstance(string name)
		{
			YearlyRegenerationPatternSerializer instance = sjlds.unyqj<YearlyRegenerationPatternSerializer>(name);
			if (instance == null)
			{
				instance = new YearlyRegenerationPatternSerializer(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public YearlyRegenerationPatternSerializer(string name) : base(name)
		{
			regenerationPatternSerializer = RegenerationPatternSerializer.GetInstance(null);
		}

		public override void hvknw(XmlReader reader, imefi pattern)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// The helper runs its own loop over the same reader object before control
					// returns to zrglh.
					regenerationPatternSerializer.ReadRegenerationPattern(reader, pattern);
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
