/*
 * Reads a monthly regenerating pattern into a gqlpr item. It tests no child names itself and hands
 * each element or attribute node to RegeneratingPatternBaseSerializer, which forwards through the
 * interval reader. It has the same structure as the daily and weekly regenerating serializers and
 * differs only in the item type.
 */
using System;
using xxeeh;
namespace Rebex.Ews.Assembly.Serializer
{
	internal class MonthlyRegeneratingPatternSerializer : qcrqy<gqlpr>
	{
		private RegeneratingPatternBaseSerializer regeneratingSerializer;

		public static MonthlyRegeneratingPatternSerializer GetInstance(string elementName)
		{
			MonthlyRegeneratingPatternSerializer monthlyRegeneratingPatternSerializer = ishkr.iscur<MonthlyRegeneratingPatternSerializer>(elementName);
			if (monthlyRegeneratingPatternSerializer == null)
			{
				monthlyRegeneratingPatternSerializer = new MonthlyRegeneratingPatternSerializer(elementName);
				ishkr.tznpd(monthlyRegeneratingPatternSerializer);
			}
			return monthlyRegeneratingPatternSerializer;
		}

		public MonthlyRegeneratingPatternSerializer(string elementName)
			: base(elementName)
		{
			regeneratingSerializer = RegeneratingPatternBaseSerializer.GetInstance(null);
		}

		public override void mtkvd(System.Xml.XmlReader reader, gqlpr item)
		{
			if (gzoxv(reader))
			{
				mpjoc(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					// The nested reader runs its own loop on the same reader, so after it returns
					// the position is wherever that loop ended.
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
