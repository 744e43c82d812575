/*
 * Writes a calendar permission set, the counterpart of rxwem. It writes a CalendarPermissions list
 * with one CalendarPermission element per entry, produced by jwhom, and then an UnknownEntries
 * list of strings. Null arrays are skipped, but empty arrays still yield an empty wrapper element.
 */
using System.Xml;
namespace rtuin
{
	internal class univn : fsdzc<idsrc>
	{
		private jwhom calendarPermissionSerializer;

		public static univn hzfqg(string elementName, string xmlNamespace)
		{
			univn cached = wdrjs.pbdvx<univn>(xmlNamespace + "/" + elementName);
			univn result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new univn(elementName, xmlNamespace);
				wdrjs.qcusm(result);
			}
			return result;
		}

		public univn(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public override void yybsn(XmlWriter writer, idsrc value)
		{
			string localName = roqst;
			if (localName != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
			}
			if (value.szipj != null)
			{
				// The wrapper is opened before the loop and closed after it, so each entry's
				// element nests inside CalendarPermissions.
				writer.WriteStartElement("t", "CalendarPermissions", "http://schemas.microsoft.com/exchange/services/2006/types");
				mowob[] array = value.szipj;
				foreach (mowob permission in array)
				{
					calendarPermissionSerializer = jwhom.mitnk("CalendarPermission", "http://schemas.microsoft.com/exchange/services/2006/types");
					calendarPermissionSerializer.yybsn(writer, permission);
				}
				writer.WriteEndElement();
			}
			if (value.rlgak != null)
			{
				writer.WriteStartElement("t", "UnknownEntries", "http://schemas.microsoft.com/exchange/services/2006/types");
				string[] array2 = value.rlgak;
				foreach (string entry in array2)
				{
					// Each string becomes its own UnknownEntry element under the shared
					// UnknownEntries wrapper.
					vjliv.vlxbk(writer, entry, "UnknownEntry", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
				}
				writer.WriteEndElement();
			}
			if (roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
