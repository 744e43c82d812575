/*
 * Fills a tvkqu for a too-big-group conflict entry. This reader matches no names of its own, so
 * every element or attribute is passed to the shared attendee-conflict reader.
 */
namespace alvodor {
	using System;
	using System.Xml;

	#pragma warning disable 1591 // Disable missing comment warnings


	internal class TooBigGroupAttendeeConflictDataReader : loqhh<tvkqu>
	{
		public static TooBigGroupAttendeeConflictDataReader GetInstance(string path) { TooBigGroupAttendeeConflictDataReader obj = nddso.peips<TooBigGroupAttendeeConflictDataReader>(path); if (obj == null) { obj = new TooBigGroupAttendeeConflictDataReader(path); nddso.qovip(obj); }return obj; }

		public TooBigGroupAttendeeConflictDataReader(string path) : base(path)
		{
			// The shared conflict reader is fetched once with a null path and reused on every
			// call.
			conflictDataReader = AttendeeConflictDataReader.GetInstance(null);

		}

		public override void uyzam(System.Xml.XmlReader reader, tvkqu target)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					// The switch has only a default, so each element or attribute node is
					// delegated with the same target.
					switch (reader.LocalName)
					{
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
