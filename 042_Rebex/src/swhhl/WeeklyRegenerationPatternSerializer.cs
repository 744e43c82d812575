/*
 * Reads a weekly regeneration pattern into a senbw. Each element or attribute node is passed to
 * RegenerationPatternSerializer and from there to the yxbom interval helper. Nothing is parsed
 * here, so weekly-specific values depend on those helpers.
 */
using System;
using System.Xml;

namespace swhhl
{
	internal class WeeklyRegenerationPatternSerializer : jfyfr<senbw>
	{
		private RegenerationPatternSerializer regenerationPatternSerializer;

		public static WeeklyRegenerationPatternSerializer GetInstance(string name)
		{
			WeeklyRegenerationPatternSerializer instance = sjlds.unyqj<WeeklyRegenerationPatternSerializer>(name);
			if (instance == null)
			{
				instance = new WeeklyRegenerationPatternSerializer(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public WeeklyRegenerationPatternSerializer(string name) : base(name)
		{
			regenerationPatternSerializer = RegenerationPatternSerializer.GetInstance(null);
		}

		public override void hvknw(XmlReader reader, senbw pattern)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// The helper loops over the shared reader object, so its final position is
					// what zrglh tests next.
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
