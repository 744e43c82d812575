/*
 * Reads a monthly regeneration pattern into a jywfl by forwarding each element or attribute node
 * to RegenerationPatternSerializer, which passes it on to the yxbom interval helper. No value is
 * parsed in this file, so any monthly-specific field has to be handled by those helpers.
 */
using System;
using System.Xml;

namespace swhhl
{
	internal class MonthlyRegenerationPatternSerializer : jfyfr<jywfl>
	{
		private RegenerationPatternSerializer regenerationPatternSerializer;

		public static MonthlyRegenerationPatternSerializer GetInstance(string name)
		{
			MonthlyRegenerationPatternSerializer instance = sjlds.unyqj<MonthlyRegenerationPatternSerializer>(name);
			if (instance == null)
			{
				instance = new MonthlyRegenerationPatternSerializer(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public MonthlyRegenerationPatternSerializer(string name) : base(name)
		{
			regenerationPatternSerializer = RegenerationPatternSerializer.GetInstance(null);
		}

		public override void hvknw(XmlReader reader, jywfl pattern)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// The helper runs its own loop over the shared reader object before control
					// returns to zrglh here.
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
