/*
 * Fills an FPT: SharingFolderId is parsed by a TEV into result.VT, and every other element or
 * attribute node is passed to a shared ZO.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Xml;
	using Rebex;

	internal class KCV : RO<FPT>
	{
		private ZO baseReader;
		private TEV folderIdReader;

		public KCV(string name)
			: base(name)
		{
			baseReader = ZO.SB(null);
		}

		public static KCV SB(string name)
		{
			KCV instance = FO.B<KCV>(name);
			if (instance == null)
			{
				instance = new KCV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, FPT result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "SharingFolderId")
					{
						folderIdReader = TEV.SB("SharingFolderId");
						// The TEV reads through a subtree reader, so it sees only SharingFolderId
						// and its descendants; a second SharingFolderId replaces the first.
						result.VT = folderIdReader.JB(reader.ReadSubtree());
						QB(reader, "SharingFolderId");
					}
					else
					{
						baseReader.JB(reader, result);
					}
				}
				if (YB)
				{
					GB(reader);
				}
			}
			while (FB(reader));
		}
	}
}
