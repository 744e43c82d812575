using System;
using System.Collections.Generic;
using System.Xml;
using rtuin.miegi;

namespace rtuin
{
	internal class psicd : dlzjm<gquxr>
	{
		private nphgb fallbackReader;
		private vmucm parentItemIdReader;
		private arrkg fileAttachmentReader;
		private wmtqk itemAttachmentReader;

		new public static psicd xsquz(string p0)
		{
			var reader = tjugs.dcvcu<psicd>(p0);
			if (reader == null)
			{
				reader = new psicd(p0);
				tjugs.bxkbt(reader);
			}
			return reader;
		}

		public psicd(string elementName) : base(elementName)
		{
			this.fallbackReader = nphgb.bewki(null);
		}

		public override void pnnag(XmlReader p0, gquxr p1)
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
						case "ParentItemId":
							this.parentItemIdReader = vmucm.kmnwk("ParentItemId");
							p1.pigym = this.parentItemIdReader.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "ParentItemId");
							break;
						case "Attachments":
						{
							var subtree = p0.ReadSubtree();
							var attachments = new List<whhwc>();
							while (this.rzhry(subtree))
							{
								if (p0.NodeType == XmlNodeType.Element)
								{
									switch (subtree.LocalName)
									{
										case "FileAttachment":
											this.fileAttachmentReader = arrkg.ibrtp("FileAttachment");
											attachments.Add(this.fileAttachmentReader.wfwje(subtree.ReadSubtree()));
											this.bhzob(p0, "FileAttachment");
											break;
										case "ItemAttachment":
											this.itemAttachmentReader = wmtqk.nmzck("ItemAttachment");
											attachments.Add(this.itemAttachmentReader.wfwje(subtree.ReadSubtree()));
											this.bhzob(p0, "ItemAttachment");
											break;
									}
								}
								this.kauyc(subtree);
							}
							p1.mialx = attachments.ToArray();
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
