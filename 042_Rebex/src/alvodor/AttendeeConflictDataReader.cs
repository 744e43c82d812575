/*
 * Walks the nodes of an attendee-conflict element with the inherited qqgqu, ibdvv, uzcoh and ovvrv
 * helpers. The group, individual, too-big-group and unknown conflict readers delegate the elements
 * they don't match to it.
 */
namespace alvodor {
	using System.Xml;

	#pragma warning disable 1591 // Disable missing comment warnings


	internal class AttendeeConflictDataReader : hzbur
	{
		/// <summary>
		/// Returns the instance nddso.peips finds for this path; if none is found, a new one is
		/// built and handed to nddso.qovip before being returned.
		/// </summary>
		public static AttendeeConflictDataReader GetInstance(string path) { AttendeeConflictDataReader obj = nddso.peips<AttendeeConflictDataReader>(path); if (obj == null) { obj = new AttendeeConflictDataReader(path); nddso.qovip(obj); }return obj; }

		public AttendeeConflictDataReader(string path) : base(path)
		{
		}

		/// <summary>
		/// Advances the reader through the current element's nodes and ends when ovvrv returns
		/// false.
		/// </summary>
		public void ReadAttendeeConflictData(System.Xml.XmlReader reader, gqkkp target)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (ibdvv)
					uzcoh(reader);
			} while (ovvrv(reader));
		}
	}

}
