/*
 * Hands out one registered folder record per mailbox and folder pair, and writes it as XML.
 */
namespace snsrg
{
	internal class CachedFolderInfo : hovin
	{
		public static CachedFolderInfo GetOrCreate(string folderName, string mailboxName)
		{
			// The lookup key joins mailbox and folder with a slash, so folder "Inbox" in mailbox
			// "box1" gives "box1/Inbox".
			CachedFolderInfo md = lqjbm.rgdlf<CachedFolderInfo>(mailboxName + "/" + folderName);
			if (md == null)
			{
				md = new CachedFolderInfo(folderName, mailboxName);
				lqjbm.uqhxb(md);
			}
			return md;
		}

		public CachedFolderInfo(string folderName, string mailboxName) : base(folderName, mailboxName)		{		}

		public void WriteXml(System.Xml.XmlWriter xw, qtesm parentFolderId)
		{
			if (vldsf != null)
				xw.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);

			// This is the same null test as the start, so the element is either written whole or
			// skipped.
			if (vldsf != null)
				xw.WriteEndElement();
		}
	}
}
