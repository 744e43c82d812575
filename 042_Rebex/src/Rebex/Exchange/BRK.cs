/*
 * Writes an RDJ's folder permission levels, one child each for the calendar, tasks, inbox,
 * contacts, notes and journal folders; HRK calls it for DelegatePermissions.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class BRK : XPR<RDJ>
	{
		
		public BRK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
		}

		/// <summary>
		/// Looks up a writer under namespace + "/" + elementName through NA.Z; only when that gives
		/// null is a new BRK built, passed to NA.T, and then returned. A null elementName still
		/// yields a key, the namespace plus a trailing slash.
		/// </summary>
		public static BRK CH(string elementName, string xmlNamespace)
		{
			BRK instance = NA.Z<BRK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new BRK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, RDJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			// Each level is passed only when its paired flag is true (J for R, C for D, T for Z, A
			// for N, M for L, O for B); a false flag drops that element whatever the level holds.
			if (value.J)
				ValueWriter.J(writer, value.R, "CalendarFolderPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (value.C)
				ValueWriter.J(writer, value.D, "TasksFolderPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (value.T)
				ValueWriter.J(writer, value.Z, "InboxFolderPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (value.A)
				ValueWriter.J(writer, value.N, "ContactsFolderPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (value.M)
				ValueWriter.J(writer, value.L, "NotesFolderPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (value.O)
				ValueWriter.J(writer, value.B, "JournalFolderPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
