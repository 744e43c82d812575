/*
 * Writes a folder synchronization response body. The JBR base content comes first, then SyncState,
 * an optional IncludesLastFolderInRange, and a Changes element produced by CKK, all in the
 * messages namespace.
 */
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	internal class DKK : XPR<PDJ>
	{

		private JBR m_baseWriter;
		private CKK m_changesWriter;


		public DKK(string name, string ns) :
			base(name, ns)
		{

			// The base writer is fetched with a null name, so its content lands directly inside
			// this writer's element instead of in a nested one.
			m_baseWriter = JBR.CH(null, ns);
		}


		public static DKK CH(string name, string ns)
		{
			DKK w = NA.Z<DKK>(ns + "/" + name);
			if (w == null)
			{
				w = new DKK(name, ns);
				NA.T(w);
			}
			return w;
		}


		public override void DH(XmlWriter writer, PDJ value)
		{

			if (this.ElementName != null)
			{
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			m_baseWriter.DH(writer, value);

			ValueWriter.J(writer, value.SJ, "SyncState", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);

			// ZJ decides whether YJ is written at all; when ZJ is false, the element is left out.
			if (value.ZJ) ValueWriter.J(writer, value.YJ, "IncludesLastFolderInRange", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			if (value.CJ != null)
			{
				// Changes itself is in the messages namespace, while CKK writes its Create, Update
				// and Delete children in the types namespace.
				m_changesWriter = CKK.CH("Changes", "http://schemas.microsoft.com/exchange/services/2006/messages");
				m_changesWriter.DH(writer, value.CJ);
			}

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
