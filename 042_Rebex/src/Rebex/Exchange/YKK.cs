/*
 * Writes one folder change wrapper, choosing among five folder writers by the exact runtime type
 * of R: Folder, TasksFolder, CalendarFolder, ContactsFolder or SearchFolder. CKK uses it for both
 * Create and Update entries and supplies the element name.
 */
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	internal class YKK : XPR<ODJ>
	{

		private OKK m_folderWriter;
		private GKK m_tasksFolderWriter;
		private TKK m_calendarFolderWriter;
		private PKK m_contactsFolderWriter;
		private UKK m_searchFolderWriter;


		public YKK(string name, string ns) :
			base(name, ns)
		{
		}


		public static YKK CH(string name, string ns)
		{
			YKK w = NA.Z<YKK>(ns + "/" + name);
			if (w == null)
			{
				w = new YKK(name, ns);
				NA.T(w);
			}
			return w;
		}


		public override void DH(XmlWriter writer, ODJ value)
		{

			if (this.ElementName != null)
			{
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// A null R leaves only the wrapper element, if it is named.
			if (value.R != null)
			{
				// Exact type matching matters here. JCJ and SCJ are passed to OKK elsewhere, so
				// they derive from KCJ, and an is KCJ test would also send them to this branch,
				// writing a second element. A subclass that is not listed writes nothing.
				if (value.R.GetType() == typeof(KCJ))
				{
					m_folderWriter = OKK.CH("Folder", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_folderWriter.DH(writer, (KCJ)(object)value.R);
				}
				if (value.R.GetType() == typeof(JCJ))
				{
					m_tasksFolderWriter = GKK.CH("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_tasksFolderWriter.DH(writer, (JCJ)(object)value.R);
				}
				if (value.R.GetType() == typeof(UDJ))
				{
					m_calendarFolderWriter = TKK.CH("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_calendarFolderWriter.DH(writer, (UDJ)(object)value.R);
				}
				if (value.R.GetType() == typeof(WCJ))
				{
					m_contactsFolderWriter = PKK.CH("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_contactsFolderWriter.DH(writer, (WCJ)(object)value.R);
				}
				if (value.R.GetType() == typeof(SCJ))
				{
					m_searchFolderWriter = UKK.CH("SearchFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_searchFolderWriter.DH(writer, (SCJ)(object)value.R);
				}
			}

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
