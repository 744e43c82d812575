/*
 * Writes a towji as a flat list of children in fixed order, from MailboxType through
 * DomainController. Every string member goes through nvzew.ahnxp with no check here, and GroupType
 * is the only gated element.
 */
using System.Xml;

namespace alvodor
{
	internal class xqyvv : nchqh<towji>
	{
		public static xqyvv mdjpc(string elementName, string namespaceUri)
		{
			xqyvv instance = cilai.uohqr<xqyvv>(namespaceUri + "/" +elementName);
			if (instance == null)
			{
				instance = new xqyvv(elementName, namespaceUri);
				cilai.mmgtf(instance);
			}
			return instance;
		}

		public xqyvv(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public override void jsriw(XmlWriter writer, towji value)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}

			// Whether a null string still produces an element is decided inside ahnxp; this method
			// calls it for every string member.
			nvzew.ahnxp(writer, value.afrta, "MailboxType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, value.hmwjr, "Alias", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, value.eirfi, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, value.yueis, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			// GroupType, written with cnbca, appears only when wrgas is true, and imrsf is ignored
			// otherwise. Because it sits between SmtpAddress and Description, its gate changes
			// which element follows SmtpAddress.
			if (value.wrgas)
			{
				nvzew.cnbca(writer, value.imrsf, "GroupType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}
			nvzew.ahnxp(writer, value.qhpjr, "Description", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, value.vyzbv, "Photo", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, value.iuxbg, "SharePointUrl", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, value.tixds, "InboxUrl", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, value.vtacs, "CalendarUrl", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, value.sgbcp, "DomainController", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);


			// Must match the conditional start; an unconditional end would close the caller's open
			// element when uhbjz is null.
			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
