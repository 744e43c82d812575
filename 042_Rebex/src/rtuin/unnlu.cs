/*
 * Parses an item response that can carry both an Attachments list and ConflictResults.
 * ItemAttachment and FileAttachment children are each read by their own parser and collected in
 * document order into yuwvs, while gyoog reads ConflictResults into cwxgm. Remaining names go to
 * the rsvlu items parser and from there to the response-message parser, all filling the same
 * result.
 */
using System;
using System.Collections.Generic;

using Rebex;
using Rebex.Mail;
using System.Xml;

namespace rtuin
{
	internal class unnlu : dlzjm<dlpgy>
	{
        // Methods

        public static unnlu btoos(string p0)
        {
            unnlu parser; if (((parser = tjugs.dcvcu<unnlu>(p0)) == null)) { parser = new unnlu(p0); tjugs.bxkbt(parser); } return parser;
        }

		public unnlu(string elementName) : base(elementName)
		{
			// This parser is set once here, unlike the child parsers below, which are fetched each
			// time their element appears.
			this.itemsResponseParser = rsvlu.pqkzp(null);
		}

		public override void pnnag(XmlReader p0, dlpgy p1)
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
							// Other child kinds are skipped. An Attachments element with no
							// children gives an empty array, and a later Attachments element would
							// replace yuwvs rather than extend it.
							List<whhwc> attachments = new List<whhwc>();
							while (this.rzhry(subtree))
							{
                                if (p0.NodeType == XmlNodeType.Element)
								{
									switch (subtree.LocalName)
									{
										case "ItemAttachment":
											this.itemAttachmentParser = wmtqk.nmzck("ItemAttachment");
											attachments.Add((whhwc)this.itemAttachmentParser.wfwje(subtree.ReadSubtree()));
											this.bhzob(p0, "ItemAttachment");
											break;
										case "FileAttachment":
											this.fileAttachmentParser = arrkg.ibrtp("FileAttachment");
											attachments.Add((whhwc)this.fileAttachmentParser.wfwje(subtree.ReadSubtree()));
											this.bhzob(p0, "FileAttachment");
											break;
									}
								}
								this.kauyc(subtree);
							}
							p1.yuwvs = attachments.ToArray();
							break;
						case "ConflictResults":
							this.conflictResultsParser = gyoog.kpthg("ConflictResults");
							p1.cwxgm = this.conflictResultsParser.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "ConflictResults");
							break;
						default:
							this.itemsResponseParser.pnnag(p0, p1);
							break;
					}
				}
				if (this.tmjpg) this.kauyc(p0);
			}
			while (this.xjgse(p0));
		}

        // Fields

		private rsvlu itemsResponseParser;

		private wmtqk itemAttachmentParser;

		private arrkg fileAttachmentParser;

		private gyoog conflictResultsParser;
	}
}
