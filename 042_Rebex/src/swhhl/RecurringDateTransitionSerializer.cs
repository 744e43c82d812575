/*
 * Reads a recurring-date transition into a wphmv. The Day child becomes an int in qiuor. Every
 * other element or attribute goes to RecurringTransitionSerializer, which handles TimeOffset and
 * Month and passes the rest down to TransitionSerializer.
 */
using System;
using System.Xml;

namespace swhhl
{
	internal class RecurringDateTransitionSerializer : jfyfr<wphmv>
	{
		private RecurringTransitionSerializer recurringTransitionSerializer;

		public static RecurringDateTransitionSerializer GetInstance(string name)
		{
			RecurringDateTransitionSerializer instance = sjlds.unyqj<RecurringDateTransitionSerializer>(name);
			if (instance == null)
			{
				instance = new RecurringDateTransitionSerializer(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public RecurringDateTransitionSerializer(string name) : base(name)
		{
			recurringTransitionSerializer = RecurringTransitionSerializer.GetInstance(null);
		}

		public override void hvknw(XmlReader reader, wphmv transition)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Day")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string day = reader.Value;
							// Convert.ToInt32 turns text such as 15 into 15 and throws
							// FormatException on non-numeric text.
							transition.qiuor = Convert.ToInt32(day);
						}
					}
					else
					{
						recurringTransitionSerializer.ReadRecurringTransition(reader, transition);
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
