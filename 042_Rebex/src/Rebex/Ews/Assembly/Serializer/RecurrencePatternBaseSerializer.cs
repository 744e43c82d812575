/*
 * Bottom of the recurrence delegation chain: ReadPatternBase takes an ftfyj item but assigns none
 * of its members. It only calls gzoxv, mpjoc and tlkha on the reader, in the same loop the other
 * serializers use. Elements that reach it, such as an Interval under AbsoluteYearlyRecurrence,
 * pass without effect.
 */
using xxeeh;
namespace Rebex.Ews.Assembly.Serializer
{
	internal class RecurrencePatternBaseSerializer : avfhc
	{
		public static RecurrencePatternBaseSerializer GetInstance(string elementName)
		{
			RecurrencePatternBaseSerializer recurrencePatternBaseSerializer = ishkr.iscur<RecurrencePatternBaseSerializer>(elementName);
			if (recurrencePatternBaseSerializer == null)
			{
				recurrencePatternBaseSerializer = new RecurrencePatternBaseSerializer(elementName);
				ishkr.tznpd(recurrencePatternBaseSerializer);
			}
			return recurrencePatternBaseSerializer;
		}

		public RecurrencePatternBaseSerializer(string elementName)
			: base(elementName)
		{
		}

		public void ReadPatternBase(System.Xml.XmlReader reader, ftfyj item)
		{
			if (gzoxv(reader))
			{
				mpjoc(reader);
			}
			do
			{
				if (nkzhl)
				{
					mpjoc(reader);
				}
			}
			while (tlkha(reader));
		}
	}
}
