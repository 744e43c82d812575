/*
 * Reads an XML element into an hlhmv. An alszd serializer parses a SharingFolderId child into
 * trwkq, and other elements and attributes are passed to the szlxy base reader.
 */
using System;
using System.Xml;

namespace xxeeh
{
	internal class qcngp : qcrqy<hlhmv>
	{
		private szlxy baseSerializer;
		private alszd folderIdSerializer;

		public static qcngp ndnku(string elementName)
		{
			qcngp result;
			if ((result = ishkr.iscur<qcngp>(elementName)) == null)
			{
				ishkr.tznpd(result = new qcngp(elementName));
			}
			return result;
		}
		
		public qcngp(string elementName)
			: base(elementName)
		{
			baseSerializer = szlxy.lyuhc(null);
		}
		
		public override void mtkvd(XmlReader reader, hlhmv target)
		{
			if (gzoxv(reader))
			{
				mpjoc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "SharingFolderId")
					{
						folderIdSerializer = alszd.jozcq("SharingFolderId");
						target.trwkq = folderIdSerializer.psqsz(reader.ReadSubtree());
						// jkkwj is called on the outer reader after the subtree has been handed to
						// psqsz, using the same name the serializer was fetched by.
						jkkwj(reader, "SharingFolderId");
					}
					else
					{
						baseSerializer.frfzl(reader, target);
					}
				}
				if (nkzhl)
				{
					mpjoc(reader);
				}
			}
			while (tlkha(reader));
		}
	}
}
