using System;
using System.Collections.Generic;
using System.Xml;
using rtuin.miegi;

namespace rtuin
{
	internal class ysaxw : dlzjm<zchoy>
	{
		private nphgb fallbackReader;
		private zmftl indexedPageViewReader;
		private dzqwe seekToConditionViewReader;
		private aimbx fieldOrderReader;
		private rqawg parentFolderIdReader;
		private fqitg queryStringReader;
		private verrn conversationShapeReader;

		new public static ysaxw aahyq(string p0)
		{
			var reader = tjugs.dcvcu<ysaxw>(p0);
			if (reader == null)
			{
				reader = new ysaxw(p0);
				tjugs.bxkbt(reader);
			}
			return reader;
		}

		public ysaxw(string elementName) : base(elementName)
		{
			this.fallbackReader = nphgb.bewki(null);
		}

		public override void pnnag(XmlReader p0, zchoy p1)
		{
			if (this.lbfyj(p0))
			{
				this.kauyc(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
						case "IndexedPageItemView":
							this.indexedPageViewReader = zmftl.qplew("IndexedPageItemView");
							p1.lsnfy = this.indexedPageViewReader.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "IndexedPageItemView");
							break;
						case "SeekToConditionPageItemView":
							this.seekToConditionViewReader = dzqwe.zujqa("SeekToConditionPageItemView");
							p1.lsnfy = this.seekToConditionViewReader.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "SeekToConditionPageItemView");
							break;
						case "SortOrder":
						{
							var subtree = p0.ReadSubtree();
							var fieldOrders = new List<dlyfr>();
							while (this.rzhry(subtree))
							{
								if (p0.NodeType == XmlNodeType.Element)
								{
									if (subtree.LocalName == "FieldOrder")
									{
										this.fieldOrderReader = aimbx.jdqby("FieldOrder");
										fieldOrders.Add(this.fieldOrderReader.wfwje(subtree.ReadSubtree()));
										this.bhzob(p0, "FieldOrder");
									}
								}
								this.kauyc(subtree);
							}
							p1.ghqyh = fieldOrders.ToArray();
							break;
						}
						case "ParentFolderId":
							this.parentFolderIdReader = rqawg.uqdpa("ParentFolderId");
							p1.ahchm = this.parentFolderIdReader.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "ParentFolderId");
							break;
						case "MailboxScope":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								var mailboxScope = p0.Value;
								p1.hnnsq = nahdt.xpptz(mailboxScope);
								p1.atyep = true;
							}
							break;
						case "QueryString":
							this.queryStringReader = fqitg.zmqcv("QueryString");
							p1.bdjro = this.queryStringReader.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "QueryString");
							break;
						case "ConversationShape":
							this.conversationShapeReader = verrn.dijwn("ConversationShape");
							p1.zbwrf = this.conversationShapeReader.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "ConversationShape");
							break;
						case "Traversal":
						{
							var traversal = p0.ReadContentAsString();
							p1.kaujx = ejulr.saxlx(traversal);
							p1.flghb = true;
							break;
						}
						case "ViewFilter":
						{
							var viewFilter = p0.ReadContentAsString();
							p1.tgeyv = brcsk.yqrge(viewFilter);
							p1.rvqil = true;
							break;
						}
						default:
							this.fallbackReader.bfrjh(p0, p1);
							break;
					}
				}
				if (this.tmjpg)
				{
					this.kauyc(p0);
				}
			}
			while (this.xjgse(p0));
		}
	}
}
