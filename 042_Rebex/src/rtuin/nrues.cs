/*
 * Writes managed-folder information as a flat list of child elements. The bool values (CanDelete
 * through IsManagedFoldersRoot) and the two numeric sizes are each gated by a companion flag. The
 * three strings ManagedFolderId, Comment and HomePage are passed to vjliv.vlxbk on every call,
 * with no check here.
 */
using System.Xml;
namespace rtuin
{
	internal class nrues : fsdzc<pnktm>
	{
		public static nrues guboh(string elementName, string xmlNamespace)
		{
			nrues cached = wdrjs.pbdvx<nrues>(xmlNamespace + "/" + elementName);
			nrues result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new nrues(elementName, xmlNamespace);
				wdrjs.qcusm(result);
			}
			return result;
		}

		public nrues(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public override void yybsn(XmlWriter writer, pnktm value)
		{
			string localName = roqst;
			if (localName != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
			}
			// Each pair is a value and its presence flag; for example, with slknn true and fpjsx
			// false, CanDelete is written with the value false.
			if (value.slknn)
			{
				vjliv.eycbg(writer, value.fpjsx, "CanDelete", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.ibpob)
			{
				vjliv.eycbg(writer, value.skzhy, "CanRenameOrMove", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.tcbkq)
			{
				vjliv.eycbg(writer, value.vwvjm, "MustDisplayComment", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.wuezf)
			{
				vjliv.eycbg(writer, value.uvluo, "HasQuota", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.tebki)
			{
				vjliv.eycbg(writer, value.wulyj, "IsManagedFoldersRoot", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			// No null check here: whether a null string produces an element is left to
			// vjliv.vlxbk.
			vjliv.vlxbk(writer, value.oxlwa, "ManagedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			vjliv.vlxbk(writer, value.qokki, "Comment", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			// Quota and size use wtpxv, the same helper that yyuig uses for the folder counts.
			if (value.vrhls)
			{
				vjliv.wtpxv(writer, value.qecaj, "StorageQuota", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.limnl)
			{
				vjliv.wtpxv(writer, value.aubff, "FolderSize", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			vjliv.vlxbk(writer, value.ppcdz, "HomePage", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			if (roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
