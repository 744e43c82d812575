/*
 * Fills an ymejr for one working period. DayOfWeek is stored as text, and the start and end times
 * are parsed as integer minute counts. A self-closed element leaves its field unset. Other names
 * are ignored.
 */
namespace alvodor {
	using System;
	using System.Xml;

	#pragma warning disable 1591 // Disable missing comment warnings


	internal class WorkingPeriodReader : loqhh<ymejr>
	{
		public static WorkingPeriodReader GetInstance(string path) { WorkingPeriodReader obj = nddso.peips<WorkingPeriodReader>(path); if (obj == null) { obj = new WorkingPeriodReader(path); nddso.qovip(obj); }return obj; }

		public WorkingPeriodReader(string path) : base(path)
		{
		}

		public override void uyzam(System.Xml.XmlReader reader, ymejr target)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "DayOfWeek":
							// A self-closed DayOfWeek leaves rjjbn unset.
							if (reader.IsEmptyElement) break;
							reader.Read();
							string dayOfWeek = reader.Value;
							// The text is stored as read, with no conversion or check.
							target.rjjbn = dayOfWeek;
							break;
						case "StartTimeInMinutes":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string startTime = reader.Value;
							// Convert.ToInt32 throws FormatException on non-numeric or empty text
							// and OverflowException outside the int range.
							target.hogdh = System.Convert.ToInt32(startTime);
							break;
						case "EndTimeInMinutes":
							// Same empty-element rule as the two fields above, written as a
							// positive test.
							if (!reader.IsEmptyElement) {
								reader.Read();
								string endTime = reader.Value;
								target.rtlrb = System.Convert.ToInt32(endTime);
							}
							break;
					}
				}
				if (ibdvv)
					uzcoh(reader);
			} while (ovvrv(reader));
		}
	}

}
