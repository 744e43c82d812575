/*
 * Reads a relative monthly pattern into a qohbd. DaysOfWeek text is converted by ufcym.xvqad into
 * jslhz, and DayOfWeekIndex text by ztuxo.jvyzn into cogrz. Every other name goes to the yxbom
 * interval helper along with the same object.
 */
using System;
using System.Xml;

namespace swhhl
{
	internal class RelativeMonthlyPatternSerializer : jfyfr<qohbd>
	{
		private yxbom intervalPatternSerializer;

		public static RelativeMonthlyPatternSerializer GetInstance(string name)
		{
			RelativeMonthlyPatternSerializer instance = sjlds.unyqj<RelativeMonthlyPatternSerializer>(name);
			if (instance == null)
			{
				instance = new RelativeMonthlyPatternSerializer(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public RelativeMonthlyPatternSerializer(string name) : base(name)
		{
			intervalPatternSerializer = yxbom.lroph(null);
		}

		public override void hvknw(XmlReader reader, qohbd pattern)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string elementName = reader.LocalName;
					switch (elementName)
					{
					case "DaysOfWeek":
						// A self-closing element skips the conversion and leaves the field as it
						// was.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string daysOfWeek = reader.Value;
							pattern.jslhz = ufcym.xvqad(daysOfWeek);
						}
						break;
					case "DayOfWeekIndex":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string dayOfWeekIndex = reader.Value;
							pattern.cogrz = ztuxo.jvyzn(dayOfWeekIndex);
						}
						break;
					default:
						// Names other than the two above, including unknown ones, all reach the
						// interval helper.
						intervalPatternSerializer.hnhte(reader, pattern);
						break;
					}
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
