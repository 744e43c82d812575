/*
 * Fills a jxasp request from XML. FolderNames children named FolderName become a string array, and
 * Mailbox is parsed by a pqdec reader. Other names go to the udmmu fallback's dlrkl. This Mailbox
 * goes through pqdec.rqahu, not the yvtux reader used by the out-of-office readers.
 */
using System;
using Rebex;
using Rebex.Net;

namespace alvodor
{
	internal class MailboxFolderNamesRequestReader : loqhh<jxasp>
	{
		public static MailboxFolderNamesRequestReader GetOrCreate(string name)
		{
			MailboxFolderNamesRequestReader instance = nddso.peips<MailboxFolderNamesRequestReader>(name);
			if (instance == null)
			{
				instance = new MailboxFolderNamesRequestReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public MailboxFolderNamesRequestReader(string name) : base(name)
		{
			this.baseReader = udmmu.nxekt(null);
		}

		public override void uyzam(global::System.Xml.XmlReader reader, jxasp request)
		{
			if (this.qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == global::System.Xml.XmlNodeType.Element || reader.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "FolderNames")
					{
						global::System.Xml.XmlReader subtree = reader.ReadSubtree();
						global::System.Collections.Generic.List<string> items = new global::System.Collections.Generic.List<string>();
						// Each FolderName adds its text content, in order. hwjlu is an empty array
						// when the list holds no FolderName child.
						while (stmtu(subtree))
						{
							if (reader.NodeType == global::System.Xml.XmlNodeType.Element && subtree.LocalName == "FolderName")
							{
								subtree.Read();
								string value = subtree.Value;
								items.Add(value);
							}
							uzcoh(subtree);
						}
						request.hwjlu = items.ToArray();
					}
					else if (localName == "Mailbox")
					{
						// As with every nested element in these readers, the subtree read is
						// followed by uugem with the same name.
						this.mailboxReader = pqdec.rqahu("Mailbox");
						request.mksiu = this.mailboxReader.vccpr(reader.ReadSubtree());
						uugem(reader, "Mailbox");
					}
					else
					{
						this.baseReader.dlrkl(reader, request);
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}

		private udmmu baseReader;

		private pqdec mailboxReader;
	}
}
