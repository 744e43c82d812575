/*
 * Reads a recurring-day transition into an fjzmw. DayOfWeek is kept as raw text in mvwlc, and
 * Occurrence is converted to an int in jixej. All other names go to RecurringTransitionSerializer,
 * so a To child passes through that reader and then TransitionSerializer before it is parsed.
 */
using System;
using System.Xml;

namespace swhhl
{
	internal class RecurringDayTransitionSerializer : jfyfr<fjzmw>
	{
		private RecurringTransitionSerializer recurringTransitionSerializer;

		public static RecurringDayTransitionSerializer GetInstance(string name)
		{
			RecurringDayTransitionSerializer instance = sjlds.unyqj<RecurringDayTransitionSerializer>(name);
			if (instance == null)
			{
				instance = new RecurringDayTransitionSerializer(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public RecurringDayTransitionSerializer(string name) : base(name)
		{
			recurringTransitionSerializer = RecurringTransitionSerializer.GetInstance(null);
		}

		public override void hvknw(XmlReader reader, fjzmw transition)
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
					// The string switch matches names exactly and case-sensitively. The default
					// branch is the only route for TimeOffset, Month and To.
					switch (elementName)
					{
					case "DayOfWeek":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string dayOfWeek = reader.Value;
							transition.mvwlc = dayOfWeek;
						}
						break;
					case "Occurrence":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string occurrence = reader.Value;
							transition.jixej = Convert.ToInt32(occurrence);
						}
						break;
					default:
						recurringTransitionSerializer.ReadRecurringTransition(reader, transition);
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
