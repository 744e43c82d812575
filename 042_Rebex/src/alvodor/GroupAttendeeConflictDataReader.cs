/*
 * Fills an rgeyx with the member counts of a group conflict entry. The four counts are parsed as
 * integers from their text. Every other element or attribute goes to the shared attendee-conflict
 * reader, whose instance is fetched once with a null path.
 */
namespace alvodor {
	using System;
	using System.Xml;

	#pragma warning disable 1591 // Disable missing comment warnings


	internal class GroupAttendeeConflictDataReader : loqhh<rgeyx>
	{
		public static GroupAttendeeConflictDataReader GetInstance(string path) { GroupAttendeeConflictDataReader obj = nddso.peips<GroupAttendeeConflictDataReader>(path); if (obj == null) { obj = new GroupAttendeeConflictDataReader(path); nddso.qovip(obj); }return obj; }

		public GroupAttendeeConflictDataReader(string path) : base(path)
		{
			// The shared conflict reader is obtained once, here, and reused for every unmatched
			// name.
			conflictDataReader = AttendeeConflictDataReader.GetInstance(null);

		}

		public override void uyzam(System.Xml.XmlReader reader, rgeyx target)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "NumberOfMembers":
							// A self-closed count element leaves its field unchanged.
							if (reader.IsEmptyElement) break;
							reader.Read();
							string members = reader.Value;
							// Convert.ToInt32 throws FormatException on non-numeric text and
							// OverflowException outside the int range.
							// `<NumberOfMembers></NumberOfMembers>` gives an empty Value, which
							// also throws.
							target.snyxh = System.Convert.ToInt32(members);
							break;
						case "NumberOfMembersAvailable":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string membersAvailable = reader.Value;
							target.ztzne = System.Convert.ToInt32(membersAvailable);
							break;
						case "NumberOfMembersWithConflict":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string membersWithConflict = reader.Value;
							target.dvgfu = System.Convert.ToInt32(membersWithConflict);
							break;
						case "NumberOfMembersWithNoData":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string membersWithNoData = reader.Value;
							target.gwmfk = System.Convert.ToInt32(membersWithNoData);
							break;
						default:
							// Unmatched names go to the shared reader; ReadAttendeeConflictData
							// takes a gqkkp, which this target is passed as.
							conflictDataReader.ReadAttendeeConflictData(reader, target);
							break;
					}
				}
				if (ibdvv)
					uzcoh(reader);
			} while (ovvrv(reader));
		}

		private AttendeeConflictDataReader conflictDataReader;
	}

}
