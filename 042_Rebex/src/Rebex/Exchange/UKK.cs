/*
 * Writes a search folder. OKK writes all generic folder content inline, including its own ZKK
 * base, the permission set and the unread count. IKK then adds SearchParameters when SR is set.
 */
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	// <xs:complexType name="SearchFolderType">
	internal class UKK : XPR<SCJ>
	{

		private OKK m_baseWriter;
		private IKK m_searchParametersWriter;


		public UKK(string name, string ns) :
			base(name, ns)
		{

			// SCJ is passed to OKK, which takes KCJ, so SCJ derives from KCJ. The null name keeps
			// OKK from adding a Folder element of its own.
			m_baseWriter = OKK.CH(null, ns);
		}


		public static UKK CH(string name, string ns)
		{
			UKK w = NA.Z<UKK>(ns + "/" + name);
			if (w == null)
			{
				w = new UKK(name, ns);
				NA.T(w);
			}
			return w;
		}


		public override void DH(XmlWriter writer, SCJ value)
		{

			if (this.ElementName != null)
			{
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			m_baseWriter.DH(writer, value);

			if (value.SR != null)
			{
				m_searchParametersWriter = IKK.CH("SearchParameters", "http://schemas.microsoft.com/exchange/services/2006/types");
				m_searchParametersWriter.DH(writer, value.SR);
			}

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
