/*
 * Reads a no-end recurrence range into an oykcl. It has no end field of its own, so it forwards
 * every element or attribute node to RecurrenceRangeSerializer. That reader sets only the start
 * date, so a missing or self-closing StartDate leaves the object as it came in.
 */
using System;
using System.Xml;

namespace swhhl
{
	internal class NoEndRecurrenceRangeSerializer : jfyfr<oykcl>
	{
		private RecurrenceRangeSerializer rangeSerializer;

		public static NoEndRecurrenceRangeSerializer GetInstance(string name)
		{
			NoEndRecurrenceRangeSerializer instance = sjlds.unyqj<NoEndRecurrenceRangeSerializer>(name);
			if (instance == null)
			{
				instance = new NoEndRecurrenceRangeSerializer(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public NoEndRecurrenceRangeSerializer(string name) : base(name)
		{
			rangeSerializer = RecurrenceRangeSerializer.GetInstance(null);
		}

		public override void hvknw(XmlReader reader, oykcl range)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					rangeSerializer.ReadRecurrenceRange(reader, range);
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
