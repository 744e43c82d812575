/*
 * Parses the common items response. An Items element is read by the cuubi parser into wlrqg, and
 * all other elements and attributes are passed with the same result object to the response-message
 * parser. ldavk and unnlu send their unhandled names here.
 */
using System;
using Rebex;
using System.Xml;

namespace rtuin
{
	internal class rsvlu : dlzjm<uwwon>
	{
		// Methods

        public static rsvlu pqkzp(string p0)
        {
            rsvlu parser; if (((parser = tjugs.dcvcu<rsvlu>(p0)) == null)) { parser = new rsvlu(p0); tjugs.bxkbt(parser); } return parser;
        }

		public rsvlu(string elementName) : base(elementName)
		{
			this.responseMessageParser = vmnyu.akmer(null);
		}

		public override void pnnag(XmlReader p0, uwwon p1)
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
						case "Items":
							this.itemsParser = cuubi.jhmfj("Items");
							// If Items appears twice, the later result replaces the earlier one.
							p1.wlrqg = this.itemsParser.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "Items");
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

		private cuubi itemsParser;
	}
}
