/*
 * Reads a tgfaz object from XML. The only child it acts on is FolderId, which a qfbhe serializer
 * turns into the target's dxjhb value; every other node is passed over.
 */
using Rebex.IO.Compression;
using System;
using System.Xml;

namespace kpnfc
{
	internal class DeleteFolderSerializer :nsmec<tgfaz>
	 {
		private qfbhe folderIdSerializer;


		public static DeleteFolderSerializer GetSerializer(string elementName)
		{
			DeleteFolderSerializer instance = uncxx.nswpx<DeleteFolderSerializer>(elementName);
			if (instance == null)
			{
				instance = new DeleteFolderSerializer(elementName);
				uncxx.zqdne(instance);
			}
			return instance;
		}
		public DeleteFolderSerializer(string elementName) : base(elementName)
		{
		}

		public override void gnaiz(System.Xml.XmlReader reader, tgfaz target)
		{
			if (kktvj(reader)) iirtp(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					if (reader.LocalName == "FolderId")
					{
						folderIdSerializer = qfbhe.oqxjw("FolderId");
						// ReadSubtree gives the child serializer a reader limited to the FolderId
						// element. rntqx then runs with the same name on the outer reader.
						target.dxjhb = folderIdSerializer.ylvsb(reader.ReadSubtree());
						rntqx(reader, "FolderId");
					}
				}
				if (dokxl) iirtp(reader);
			}
			while (jrejo(reader));
		}
	}

}
