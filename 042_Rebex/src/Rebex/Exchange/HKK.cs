/*
 * Writes managed folder information as a flat sequence of elements. Most values have a paired
 * boolean that decides whether they are written. ManagedFolderId, Comment and HomePage are handed
 * to ValueWriter.J without such a check.
 */
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	internal class HKK : XPR<EDJ>
	{

		public HKK(string name, string ns) :
			base(name, ns)
		{
		}


		public static HKK CH(string name, string ns)
		{
			HKK w = NA.Z<HKK>(ns + "/" + name);
			if (w == null)
			{
				w = new HKK(name, ns);
				NA.T(w);
			}
			return w;
		}


		public override void DH(XmlWriter writer, EDJ value)
		{

			if (this.ElementName != null)
			{
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// Each flag (J, C, T, A, M, I, Q) gates the value next to it. For example, J false
			// leaves out CanDelete whatever R holds. The call order fixes the child element order,
			// so moving these lines changes the XML.
			if (value.J) ValueWriter.J(writer, value.R, "CanDelete", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (value.C) ValueWriter.J(writer, value.D, "CanRenameOrMove", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (value.T) ValueWriter.J(writer, value.Z, "MustDisplayComment", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (value.A) ValueWriter.J(writer, value.N, "HasQuota", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (value.M) ValueWriter.J(writer, value.L, "IsManagedFoldersRoot", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			// These three values have no flag, so whether they appear depends on ValueWriter.J and
			// the values passed to it.
			ValueWriter.J(writer, value.B, "ManagedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			ValueWriter.J(writer, value.O, "Comment", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (value.I) ValueWriter.J(writer, value.U, "StorageQuota", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (value.Q) ValueWriter.J(writer, value.V, "FolderSize", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			ValueWriter.J(writer, value.WR, "HomePage", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
