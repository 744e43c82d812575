/*
 * Fills a dtugs for an unknown-attendee conflict entry. No names are handled here, so each element
 * or attribute goes to the shared attendee-conflict reader.
 */
namespace alvodor {
	using System;
	using System.Xml;

	#pragma warning disable 1591 // Disable missing comment warnings


	internal class UnknownAttendeeConflictDataReader : loqhh<dtugs>
	{
		public static UnknownAttendeeConflictDataReader GetInstance(string path) { UnknownAttendeeConflictDataReader obj = nddso.peips<UnknownAttendeeConflictDataReader>(path); if (obj == null) { obj = new UnknownAttendeeConflictDataReader(path); nddso.qovip(obj); }return obj; }

		public UnknownAttendeeConflictDataReader(string path) : base(path)
		{
			// Fetched once with a null path; the same shared instance serves every call to uyzam.
			conflictDataReader = AttendeeConflictDataReader.GetInstance(null);

		}

		public override void uyzam(System.Xml.XmlReader reader, dtugs target)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// Only a default case exists, so every element or attribute is delegated
						// with this target.
						default:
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
