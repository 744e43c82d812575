/*
 * Parses a response element, storing its ItemId child in the result's rveob field and passing
 * every other element or attribute to a response-message parser. The static factory returns the
 * instance that tjugs.dcvcu holds for the name, or builds a new one and registers it through
 * tjugs.bxkbt.
 */
using Rebex;
using System.Xml;
using Rebex.Net;

namespace rtuin
{
	internal class abksv : dlzjm<ijkji>
	{
        // Methods

        public static abksv ylwxa(string p0)
        {
            abksv parser; if (((parser = tjugs.dcvcu<abksv>(p0)) == null)) { parser = new abksv(p0); tjugs.bxkbt(parser); } return parser;
        }

		public abksv(string elementName) : base(elementName)
		{
			this.responseMessageParser = vmnyu.akmer(null);
		}

		public override void pnnag(XmlReader p0, ijkji p1)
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
						case "ItemId":
							this.itemIdParser = vmucm.kmnwk("ItemId");
							p1.rveob = this.itemIdParser.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "ItemId");
							break;
						default:
							// The same result object is passed on, so the fields that parser
							// handles are written onto p1.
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
		
		private vmucm itemIdParser;
	}
}
