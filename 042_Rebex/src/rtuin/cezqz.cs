/*
 * Parses a response element that carries an Attachments list. Each FileAttachment or
 * ItemAttachment child is read by its own parser, and the results are gathered in document order
 * into the result's rtzof array. Anything else at the top level goes to a response-message parser
 * that writes onto the same result object. Instances are shared per element name through tjugs.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;

namespace rtuin
{
	internal class cezqz : dlzjm<vjvxa>
	{
		// Methods

        public static cezqz vakop(string p0)
        {
            cezqz parser; if (((parser = tjugs.dcvcu<cezqz>(p0)) == null)) { parser = new cezqz(p0); tjugs.bxkbt(parser); } return parser;
        }

		public cezqz(string elementName) : base(elementName)
		{
			this.responseMessageParser = vmnyu.akmer(null);
		}

		public override void pnnag(XmlReader p0, vjvxa p1)
		{
			if (this.lbfyj(p0))
			{
				this.kauyc(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element
				                    || p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
						case "Attachments":
							XmlReader subtree = p0.ReadSubtree();
							// Child kinds not listed below add nothing, so the array holds only
							// the two attachment kinds. An Attachments element with no children
							// yields an empty array, not null.
							List<whhwc> attachments = new List<whhwc>();
							while (this.rzhry(subtree))
							{
                                if (p0.NodeType == XmlNodeType.Element)
								{
									switch (subtree.LocalName)
									{
										case "FileAttachment":
											this.fileAttachmentParser = arrkg.ibrtp("FileAttachment");
											attachments.Add((whhwc)this.fileAttachmentParser.wfwje(subtree.ReadSubtree()));
											this.bhzob(p0, "FileAttachment");
											break;
										case "ItemAttachment":
											this.itemAttachmentParser = wmtqk.nmzck("ItemAttachment");
											attachments.Add((whhwc)this.itemAttachmentParser.wfwje(subtree.ReadSubtree()));
											this.bhzob(p0, "ItemAttachment");
											break;
									}
								}
								this.kauyc(subtree);
							}
							p1.rtzof = attachments.ToArray();
							break;
						default:
							this.responseMessageParser.pnnag(p0, p1);
							break;
					}
				}
				if (this.tmjpg) this.kauyc(p0);
			}
			while (this.xjgse(p0));
		}
		
		// Fields

		private vmnyu responseMessageParser;

		private arrkg fileAttachmentParser;

		private wmtqk itemAttachmentParser;
	}
}
