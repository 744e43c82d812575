/*
 * Writes the fields shared by the folder kinds. The folder serializers use it with a null element
 * name, so these fields appear directly inside the folder element before its own fields. Optional
 * object fields are skipped when null, and optional numbers and the distinguished id are skipped
 * when their flag is false. Child objects are handed to their own cached serializers, and the
 * order of the blocks sets the order of elements in the output.
 */
using System.Xml;
namespace rtuin
{
	internal class yyuig : oniah
	{
		private frcnl folderIdSerializer;

		private heugf extendedPropertySerializer;

		private nrues managedFolderInformationSerializer;

		private atwle effectiveRightsSerializer;

		private gfnhl retentionTagSerializer;

		public static yyuig nvjzf(string elementName, string xmlNamespace)
		{
			yyuig cached = wdrjs.pbdvx<yyuig>(xmlNamespace + "/" + elementName);
			yyuig result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new yyuig(elementName, xmlNamespace);
				wdrjs.qcusm(result);
			}
			return result;
		}

		public yyuig(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void jblix(XmlWriter writer, yikib value)
		{
			string localName = roqst;
			if (localName != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
			}
			if (value.hjdnm != null)
			{
				// The same field is reused for FolderId and ParentFolderId; the two element names
				// give two different cache keys for frcnl.
				folderIdSerializer = frcnl.hsxhi("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
				folderIdSerializer.yybsn(writer, value.hjdnm);
			}
			if (value.fkmzg != null)
			{
				folderIdSerializer = frcnl.hsxhi("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
				folderIdSerializer.yybsn(writer, value.fkmzg);
			}
			// FolderClass and DisplayName have no check here; null handling is left to
			// vjliv.vlxbk.
			vjliv.vlxbk(writer, value.qfame, "FolderClass", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			vjliv.vlxbk(writer, value.bibpm, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			if (value.tufih)
			{
				vjliv.wtpxv(writer, value.supeq, "TotalCount", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.wpfqp)
			{
				vjliv.wtpxv(writer, value.wzyia, "ChildFolderCount", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.bkuha != null)
			{
				jraxh[] array = value.bkuha;
				foreach (jraxh property in array)
				{
					// Exact type test: an element whose runtime type only derives from jraxh is
					// skipped silently rather than written.
					if (property.GetType() == typeof(jraxh))
					{
						extendedPropertySerializer = heugf.gafas("ExtendedProperty", "http://schemas.microsoft.com/exchange/services/2006/types");
						extendedPropertySerializer.yybsn(writer, property);
					}
				}
			}
			if (value.ottbd != null)
			{
				managedFolderInformationSerializer = nrues.guboh("ManagedFolderInformation", "http://schemas.microsoft.com/exchange/services/2006/types");
				managedFolderInformationSerializer.yybsn(writer, value.ottbd);
			}
			if (value.iuaug != null)
			{
				effectiveRightsSerializer = atwle.aonuf("EffectiveRights", "http://schemas.microsoft.com/exchange/services/2006/types");
				effectiveRightsSerializer.yybsn(writer, value.iuaug);
			}
			// fveao gates DistinguishedFolderId, so ohfqq is ignored when the flag is false.
			if (value.fveao)
			{
				vjliv.oiknc(writer, value.ohfqq, "DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.ikrwc != null)
			{
				// PolicyTag and ArchiveTag share gfnhl and this field; only the element name
				// differs.
				retentionTagSerializer = gfnhl.fvzod("PolicyTag", "http://schemas.microsoft.com/exchange/services/2006/types");
				retentionTagSerializer.yybsn(writer, value.ikrwc);
			}
			if (value.khkcf != null)
			{
				retentionTagSerializer = gfnhl.fvzod("ArchiveTag", "http://schemas.microsoft.com/exchange/services/2006/types");
				retentionTagSerializer.yybsn(writer, value.khkcf);
			}
			if (roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
