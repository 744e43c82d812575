/*
 * Writes an item synchronization response body. The JBR base content comes inline, then SyncState,
 * an optional IncludesLastItemInRange, and a Changes element produced by KKK. It mirrors DKK, with
 * item changes in place of folder changes.
 */
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	internal class RKK : XPR<NDJ>
	{

		private JBR m_baseWriter;
		private KKK m_changesWriter;


		public RKK(string name, string ns) :
			base(name, ns)
		{

			m_baseWriter = JBR.CH(null, ns);
		}


		public static RKK CH(string name, string ns)
		{
			RKK w = NA.Z<RKK>(ns + "/" + name);
			if (w == null)
			{
				w = new RKK(name, ns);
				NA.T(w);
			}
			return w;
		}


		public override void DH(XmlWriter writer, NDJ value)
		{

			if (this.ElementName != null)
			{
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			m_baseWriter.DH(writer, value);

			ValueWriter.J(writer, value.SJ, "SyncState", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);

			// DJ gates IncludesLastItemInRange. SyncState, just before it, is passed on regardless
			// of any flag.
			if (value.DJ) ValueWriter.J(writer, value.FJ, "IncludesLastItemInRange", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			if (value.CJ != null)
			{
				// Changes sits in the messages namespace, while KKK writes its per-item children
				// in the types namespace.
				m_changesWriter = KKK.CH("Changes", "http://schemas.microsoft.com/exchange/services/2006/messages");
				m_changesWriter.DH(writer, value.CJ);
			}

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
