/*
 * Fills a vuepv from XML by stepping through element and attribute nodes in a do/while loop and
 * switching on each local name. ItemShape, each FoldersToIgnore child and each Conversation are
 * handed to their own readers over ReadSubtree, and the two lists become arrays. MaxItemsToReturn,
 * SortOrder and MailboxScope are read from their text, and each also sets a paired flag. Any other
 * name goes to defaultReader. kfxht reuses the instance nddso.peips returns for the name before
 * building one.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace alvodor {

	internal class bnlcn : loqhh<vuepv> {

		/// <summary>
		/// Each sub-reader is fetched again for every matching element and stored here, and it is
		/// only used right after it is assigned.
		/// </summary>
		udmmu defaultReader;
		lpkcn shapeReader;
		gwdzf distinguishedFolderIdReader;
		nnaxe folderIdReader;
		dwitp conversationReader;
		// (static factory)
		public static bnlcn kfxht(string p0) {
			// A new bnlcn is built and passed to nddso.qovip only when nddso.peips returns null
			// for this name.
			bnlcn instance = nddso.peips<bnlcn>(p0);
			if (instance == null) {
				instance = new bnlcn(p0);
				nddso.qovip(instance);
			}
			return instance;
		}
		// (constructor)
		public bnlcn(string p0) : base(p0) {
			defaultReader = udmmu.nxekt(null);
		}
		// (method)
		public override void uyzam(XmlReader p0, vuepv p1) {
			if (qqgqu(p0)) uzcoh(p0);
			do {
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "ItemShape":
							shapeReader = lpkcn.whwvd("ItemShape");
							p1.opvry = shapeReader.vccpr(p0.ReadSubtree());
							uugem(p0, "ItemShape");
							break;
						case "FoldersToIgnore":
							XmlReader foldersSubtree = p0.ReadSubtree();
							List<ulacp> folders = new List<ulacp>();
							while (stmtu(foldersSubtree)) {
								if (p0.NodeType == XmlNodeType.Element) {
									switch (foldersSubtree.LocalName) {
										case "DistinguishedFolderId":
											distinguishedFolderIdReader = gwdzf.jicyp("DistinguishedFolderId");
											folders.Add(distinguishedFolderIdReader.vccpr(foldersSubtree.ReadSubtree()));
											uugem(p0, "DistinguishedFolderId");
											break;
										case "FolderId":
											folderIdReader = nnaxe.qzfuq("FolderId");
											folders.Add(folderIdReader.vccpr(foldersSubtree.ReadSubtree()));
											uugem(p0, "FolderId");
											break;
									}
								}
								uzcoh(foldersSubtree);
							}
							p1.uwfas = folders.ToArray();
							break;
						// For <MaxItemsToReturn>50</MaxItemsToReturn>, Read moves onto the text
						// node, scevc becomes 50 and nounn records that a value was given. A
						// self-closing element leaves both unchanged, and non-numeric text makes
						// Convert.ToInt32 throw.
						case "MaxItemsToReturn":
							if (!p0.IsEmptyElement) {
								p0.Read();
								string maxItems = p0.Value;
								p1.scevc = Convert.ToInt32(maxItems);
								p1.nounn = true;
							}
							break;
						case "SortOrder":
							if (!p0.IsEmptyElement) {
								p0.Read();
								string sortOrder = p0.Value;
								p1.rfajc = ktwzz.gcdrd(sortOrder);
								p1.ecseh = true;
							}
							break;
						case "MailboxScope":
							if (!p0.IsEmptyElement) {
								p0.Read();
								string mailboxScope = p0.Value;
								p1.apmaw = bkxma.mzcds(mailboxScope);
								p1.txkrs = true;
							}
							break;
						case "Conversations":
							XmlReader conversationsSubtree = p0.ReadSubtree();
							List<yggoe> conversations = new List<yggoe>();
							while (stmtu(conversationsSubtree)) {
								if (p0.NodeType == XmlNodeType.Element) {
									switch (conversationsSubtree.LocalName) {
										case "Conversation":
											conversationReader = dwitp.rbazc("Conversation");
											conversations.Add(conversationReader.vccpr(conversationsSubtree.ReadSubtree()));
											uugem(p0, "Conversation");
											break;
									}
								}
								uzcoh(conversationsSubtree);
							}
							p1.pxyao = conversations.ToArray();
							break;
						default:
							defaultReader.dlrkl(p0, p1);
							break;
					}
				}
				if (ibdvv) uzcoh(p0);
			} while (ovvrv(p0));
		}
	}
}
