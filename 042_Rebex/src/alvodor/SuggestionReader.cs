/*
 * Fills an lmzup for one suggested meeting time. MeetingTime, IsWorkTime and SuggestionQuality are
 * converted from their text content. AttendeeConflictDataArray is walked through a subtree reader,
 * and each child is dispatched by name to the group, too-big-group, unknown or individual conflict
 * reader. The parsed entries are collected in document order into one gqkkp array, so one list can
 * mix all four kinds. Other names are ignored.
 */
namespace alvodor {
	using System;
	using System.Xml;

	#pragma warning disable 1591 // Disable missing comment warnings


	internal class SuggestionReader : loqhh<lmzup>
	{
		public static SuggestionReader GetInstance(string path) { SuggestionReader obj = nddso.peips<SuggestionReader>(path); if (obj == null) { obj = new SuggestionReader(path); nddso.qovip(obj); }return obj; }

		public SuggestionReader(string path) : base(path)
		{
		}

		public override void uyzam(System.Xml.XmlReader reader, lmzup target)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "MeetingTime":
							// A self-closed MeetingTime leaves syxgf unset.
							if (reader.IsEmptyElement) break;
							reader.Read();
							string meetingTime = reader.Value;
							// Parsed by Convert.ToDateTime, which throws FormatException on text
							// it cannot read.
							target.syxgf = System.Convert.ToDateTime(meetingTime);
							break;
						case "IsWorkTime":
							// Same empty-element rule as MeetingTime, written as a positive test.
							if (!reader.IsEmptyElement) {
								reader.Read();
								string isWorkTime = reader.Value;
								// Convert.ToBoolean accepts true or false in any letter case;
								// other text such as 1 throws FormatException.
								target.qnyzl = System.Convert.ToBoolean(isWorkTime);
							}
							break;
						case "SuggestionQuality":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string quality = reader.Value;
								// Converted by the same lmwsg.wcovj call that
								// SuggestionDayResultReader uses for DayQuality.
								target.bnazh = lmwsg.wcovj(quality);
							}
							break;
						case "AttendeeConflictDataArray":
							// The subtree reader ends at the close of AttendeeConflictDataArray,
							// which keeps the loop inside it.
							System.Xml.XmlReader conflictsReader = reader.ReadSubtree();
							var conflicts = new System.Collections.Generic.List<gqkkp>();
							while (stmtu(conflictsReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									// Each conflict kind gets a reader fetched for its element
									// name. For example, a group entry followed by an individual
									// entry gives a two-entry array in that order.
									switch (conflictsReader.LocalName)
									{
										case "GroupAttendeeConflictData":
											groupConflictReader = GroupAttendeeConflictDataReader.GetInstance("GroupAttendeeConflictData");
											conflicts.Add(groupConflictReader.vccpr(conflictsReader.ReadSubtree()));
											uugem(reader, "GroupAttendeeConflictData");
											break;
										case "TooBigGroupAttendeeConflictData":
											tooBigGroupConflictReader = TooBigGroupAttendeeConflictDataReader.GetInstance("TooBigGroupAttendeeConflictData");
											conflicts.Add(tooBigGroupConflictReader.vccpr(conflictsReader.ReadSubtree()));
											uugem(reader, "TooBigGroupAttendeeConflictData");
											break;
										case "UnknownAttendeeConflictData":
											unknownConflictReader = UnknownAttendeeConflictDataReader.GetInstance("UnknownAttendeeConflictData");
											conflicts.Add(unknownConflictReader.vccpr(conflictsReader.ReadSubtree()));
											uugem(reader, "UnknownAttendeeConflictData");
											break;
										case "IndividualAttendeeConflictData":
											individualConflictReader = IndividualAttendeeConflictDataReader.GetInstance("IndividualAttendeeConflictData");
											conflicts.Add(individualConflictReader.vccpr(conflictsReader.ReadSubtree()));
											uugem(reader, "IndividualAttendeeConflictData");
											break;
									}
								}
								// Advances past each child, matched or not, so unknown conflict
								// kinds are skipped.
								uzcoh(conflictsReader);
							}
							// An empty array element gives a zero-length array, not null.
							target.yjqvy = conflicts.ToArray();
							break;
					}
				}
				if (ibdvv)
					uzcoh(reader);
			} while (ovvrv(reader));
		}

		private GroupAttendeeConflictDataReader groupConflictReader;

		private TooBigGroupAttendeeConflictDataReader tooBigGroupConflictReader;

		private UnknownAttendeeConflictDataReader unknownConflictReader;

		private IndividualAttendeeConflictDataReader individualConflictReader;
	}

}
