/*
 * Writes a wrapper element that holds one folder of any of five kinds, choosing the serializer by
 * the exact runtime type of zkhaf. Each kind has its own element name. Its serializer is fetched
 * through that class's caching factory on every call, and the fields only keep the last instance
 * fetched.
 */
using System.Xml;
namespace rtuin
{
	internal class cqxhr : fsdzc<fmnya>
	{
		private qrcpd tasksFolderSerializer;

		private ctzzx contactsFolderSerializer;

		private gzrpy searchFolderSerializer;

		private cimgv folderSerializer;

		private nzfhr calendarFolderSerializer;

		public static cqxhr bnrzm(string elementName, string xmlNamespace)
		{
			cqxhr cached = wdrjs.pbdvx<cqxhr>(xmlNamespace + "/" + elementName);
			cqxhr result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new cqxhr(elementName, xmlNamespace);
				wdrjs.qcusm(result);
			}
			return result;
		}

		public cqxhr(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public override void yybsn(XmlWriter writer, fmnya value)
		{
			string localName = roqst;
			if (localName != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
			}
			// A null zkhaf yields an empty wrapper element, or nothing at all when roqst is null.
			if (value.zkhaf != null)
			{
				// The checks compare exact types rather than using is, so at most one branch runs.
				// An instance of a type not listed here, even one derived from a listed type,
				// writes nothing inside the wrapper.
				if (value.zkhaf.GetType() == typeof(hjjjh))
				{
					tasksFolderSerializer = qrcpd.qytme("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
					tasksFolderSerializer.yybsn(writer, (hjjjh)((object)value.zkhaf));
				}
				if (value.zkhaf.GetType() == typeof(hjjrf))
				{
					contactsFolderSerializer = ctzzx.phjpm("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
					contactsFolderSerializer.yybsn(writer, (hjjrf)((object)value.zkhaf));
				}
				if (value.zkhaf.GetType() == typeof(wvkru))
				{
					searchFolderSerializer = gzrpy.zbpfx("SearchFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
					searchFolderSerializer.yybsn(writer, (wvkru)((object)value.zkhaf));
				}
				if (value.zkhaf.GetType() == typeof(kvcix))
				{
					folderSerializer = cimgv.ettpk("Folder", "http://schemas.microsoft.com/exchange/services/2006/types");
					folderSerializer.yybsn(writer, (kvcix)((object)value.zkhaf));
				}
				if (value.zkhaf.GetType() == typeof(klwmk))
				{
					calendarFolderSerializer = nzfhr.qsfhu("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
					calendarFolderSerializer.yybsn(writer, (klwmk)((object)value.zkhaf));
				}
			}
			if (roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
