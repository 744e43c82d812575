/*
 * Reads a daily regeneration pattern into a dkzex without parsing any value itself. After the
 * ovlpi step that runs when qrglm returns true, each element or attribute node is forwarded to
 * RegenerationPatternSerializer, which forwards it again to the yxbom interval helper. Which
 * fields get set depends wholly on those helpers.
 */
using System;
using System.Xml;

namespace swhhl
{
	internal class DailyRegenerationPatternSerializer : jfyfr<dkzex>
	{
		private RegenerationPatternSerializer regenerationPatternSerializer;

		public static DailyRegenerationPatternSerializer GetInstance(string name)
		{
			DailyRegenerationPatternSerializer instance = sjlds.unyqj<DailyRegenerationPatternSerializer>(name);
			if (instance == null)
			{
				instance = new DailyRegenerationPatternSerializer(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public DailyRegenerationPatternSerializer(string name) : base(name)
		{
			regenerationPatternSerializer = RegenerationPatternSerializer.GetInstance(null);
		}

		public override void hvknw(XmlReader reader, dkzex pattern)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// The helper loops over the same reader object, so the position it leaves is
					// what zrglh sees next.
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
