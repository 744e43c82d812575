/*
 * Reads a weekly regenerating pattern into an mtpby item that gets no field of its own. Each
 * element or attribute node goes to RegeneratingPatternBaseSerializer and through it to the
 * interval reader, so Interval is the only child that sets a value.
 */
using System;
using xxeeh;
namespace Rebex.Ews.Assembly.Serializer
{
	internal class WeeklyRegeneratingPatternSerializer : qcrqy<mtpby>
	{
		private RegeneratingPatternBaseSerializer regeneratingSerializer;

		public static WeeklyRegeneratingPatternSerializer GetInstance(string elementName)
		{
			// Returns the instance ishkr.iscur finds for this element name, or builds one and
			// hands it to ishkr.tznpd before returning it.
			WeeklyRegeneratingPatternSerializer weeklyRegeneratingPatternSerializer = ishkr.iscur<WeeklyRegeneratingPatternSerializer>(elementName);
			if (weeklyRegeneratingPatternSerializer == null)
			{
				weeklyRegeneratingPatternSerializer = new WeeklyRegeneratingPatternSerializer(elementName);
				ishkr.tznpd(weeklyRegeneratingPatternSerializer);
			}
			return weeklyRegeneratingPatternSerializer;
		}

		public WeeklyRegeneratingPatternSerializer(string elementName)
			: base(elementName)
		{
			regeneratingSerializer = RegeneratingPatternBaseSerializer.GetInstance(null);
		}

		public override void mtkvd(System.Xml.XmlReader reader, mtpby item)
		{
			if (gzoxv(reader))
			{
				mpjoc(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					regeneratingSerializer.ReadRegeneratingPattern(reader, item);
				}
				if (nkzhl)
				{
					mpjoc(reader);
				}
			}
			while (tlkha(reader));
		}
	}
}
