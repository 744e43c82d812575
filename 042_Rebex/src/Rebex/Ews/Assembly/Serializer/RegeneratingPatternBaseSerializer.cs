/*
 * Middle layer for regenerating patterns: ReadRegeneratingPattern reads no field of its own and
 * passes every element or attribute node to IntervalRecurrenceBaseSerializer. As a result, the
 * interval is the only value it fills into an eoxzb item. The daily, weekly and monthly
 * regenerating serializers all call it.
 */
using System;
using xxeeh;
namespace Rebex.Ews.Assembly.Serializer
{
	internal class RegeneratingPatternBaseSerializer : avfhc
	{
		private IntervalRecurrenceBaseSerializer intervalSerializer;

		public static RegeneratingPatternBaseSerializer GetInstance(string elementName)
		{
			RegeneratingPatternBaseSerializer regeneratingPatternBaseSerializer = ishkr.iscur<RegeneratingPatternBaseSerializer>(elementName);
			if (regeneratingPatternBaseSerializer == null)
			{
				regeneratingPatternBaseSerializer = new RegeneratingPatternBaseSerializer(elementName);
				ishkr.tznpd(regeneratingPatternBaseSerializer);
			}
			return regeneratingPatternBaseSerializer;
		}

		public RegeneratingPatternBaseSerializer(string elementName)
			: base(elementName)
		{
			intervalSerializer = IntervalRecurrenceBaseSerializer.GetInstance(null);
		}

		public void ReadRegeneratingPattern(System.Xml.XmlReader reader, eoxzb item)
		{
			if (gzoxv(reader))
			{
				mpjoc(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					// item is passed on as a kslor, so eoxzb must convert to that type.
					intervalSerializer.ReadIntervalPattern(reader, item);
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
