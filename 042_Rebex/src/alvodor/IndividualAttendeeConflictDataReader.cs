/*
 * Fills a ywbax for an individual attendee conflict. BusyType is converted from its text by
 * aquba.ydkax. Every other element or attribute goes to the shared attendee-conflict reader, so
 * the common fields are handled in one place.
 */
namespace alvodor {
	using System;
	using System.Xml;

	#pragma warning disable 1591 // Disable missing comment warnings


	internal class IndividualAttendeeConflictDataReader : loqhh<ywbax>
	{
		public static IndividualAttendeeConflictDataReader GetInstance(string path) { IndividualAttendeeConflictDataReader obj = nddso.peips<IndividualAttendeeConflictDataReader>(path); if (obj == null) { obj = new IndividualAttendeeConflictDataReader(path); nddso.qovip(obj); }return obj; }

		public IndividualAttendeeConflictDataReader(string path) : base(path)
		{
			// Fetched once with a null path and reused across calls to uyzam.
			conflictDataReader = AttendeeConflictDataReader.GetInstance(null);

		}

		public override void uyzam(System.Xml.XmlReader reader, ywbax target)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "BusyType":
							// A self-closed BusyType leaves ylmmo unset; otherwise Read moves onto
							// the text child whose Value is converted.
							if (!reader.IsEmptyElement) {
								reader.Read();
								string busyType = reader.Value;
								target.ylmmo = aquba.ydkax(busyType);
							}
							break;
						default:
							// Attributes reach this default too, since the outer test admits both
							// elements and attributes.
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
