/*
 * Fills a ddiac with working hours. TimeZone is parsed by TimeZoneReader over its own subtree.
 * WorkingPeriodArray is walked child by child, and each WorkingPeriod is parsed by
 * WorkingPeriodReader and collected into one ymejr array. Other names are ignored.
 */
namespace alvodor {
	using System;
	using System.Xml;

	#pragma warning disable 1591 // Disable missing comment warnings


	internal class WorkingHoursReader : loqhh<ddiac>
	{
		public static WorkingHoursReader GetInstance(string path) { WorkingHoursReader obj = nddso.peips<WorkingHoursReader>(path); if (obj == null) { obj = new WorkingHoursReader(path); nddso.qovip(obj); }return obj; }

		public WorkingHoursReader(string path) : base(path)
		{
		}

		public override void uyzam(System.Xml.XmlReader reader, ddiac target)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "TimeZone":
							// The time-zone reader is fetched for the element name, then parses
							// Bias and the two transitions of that subtree.
							timeZoneReader = TimeZoneReader.GetInstance("TimeZone");
							target.kasvy = timeZoneReader.vccpr(reader.ReadSubtree());
							uugem(reader, "TimeZone");
							break;
						case "WorkingPeriodArray":
							// The subtree reader ends at the close of WorkingPeriodArray, so the
							// loop cannot move into the elements after it.
							System.Xml.XmlReader periodsReader = reader.ReadSubtree();
							var periods = new System.Collections.Generic.List<ymejr>();
							while (stmtu(periodsReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									switch (periodsReader.LocalName)
									{
										// Only WorkingPeriod children are parsed; other names are
										// skipped by the uzcoh call after the switch.
										case "WorkingPeriod":
											workingPeriodReader = WorkingPeriodReader.GetInstance("WorkingPeriod");
											periods.Add(workingPeriodReader.vccpr(periodsReader.ReadSubtree()));
											uugem(reader, "WorkingPeriod");
											break;
									}
								}
								uzcoh(periodsReader);
							}
							// Periods keep document order; an empty array element gives a
							// zero-length array.
							target.yrhkk = periods.ToArray();
							break;
					}
				}
				if (ibdvv)
					uzcoh(reader);
			} while (ovvrv(reader));
		}

		private TimeZoneReader timeZoneReader;

		private WorkingPeriodReader workingPeriodReader;
	}

}
