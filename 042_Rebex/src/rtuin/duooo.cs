/*
 * Parses a response element whose RootFolder child goes to the xoyny parser, which reads the
 * folder list and paging values into one object stored in rgclc. Other top-level elements and
 * attributes go to a response-message parser that writes onto the same result.
 */
using System;

using Rebex;
using System.Xml;

namespace rtuin
{
	internal class duooo : dlzjm<fxhhf>
	{
		// Methods

                public static duooo ddynz(string p0)
        {
            duooo parser; if (((parser = tjugs.dcvcu<duooo>(p0)) == null)) { parser = new duooo(p0); tjugs.bxkbt(parser); } return parser;
        }

		public duooo(string elementName) : base(elementName)
		{
			this.responseMessageParser = vmnyu.akmer(null);
		}

		public override void pnnag(XmlReader p0, fxhhf p1)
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
						case "RootFolder":
							this.rootFolderParser = xoyny.cxllr("RootFolder");
							// The child parser gets a subtree reader confined to the RootFolder
							// element and its descendants, so it cannot read past that element.
							p1.rgclc = this.rootFolderParser.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "RootFolder");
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

		private xoyny rootFolderParser;
	}
}
