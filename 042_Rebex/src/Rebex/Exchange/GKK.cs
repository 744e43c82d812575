/*
 * Writes a tasks folder by delegating entirely to the OKK folder writer. That writer is created
 * with a null name, so the folder content sits directly inside this writer's element, and no
 * tasks-folder fields of its own are written here.
 */
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	// <xs:complexType name="TasksFolderType">
	internal class GKK : XPR<JCJ>
	{

		private OKK m_baseWriter;


		public GKK(string name, string ns) :
			base(name, ns)
		{

			// JCJ is handed straight to OKK, which takes KCJ, so JCJ must derive from KCJ; the
			// compiler enforces this.
			m_baseWriter = OKK.CH(null, ns);
		}


		public static GKK CH(string name, string ns)
		{
			GKK w = NA.Z<GKK>(ns + "/" + name);
			if (w == null)
			{
				w = new GKK(name, ns);
				NA.T(w);
			}
			return w;
		}


		public override void DH(XmlWriter writer, JCJ value)
		{

			if (this.ElementName != null)
			{
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			m_baseWriter.DH(writer, value);

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
