/*
 * Parses a response that returns an item identifier and raw content. ItemId goes through the
 * identifier parser into ewvar, and Data is base64-decoded into aidlo. All other nodes fall
 * through to the response-message parser on the same result.
 */
using Rebex;
using System;
using System.Xml;
using Rebex.Net;

namespace rtuin
{
	internal class eszzu : dlzjm<lodyg>
	{
		// Methods

        public static eszzu xmxpg(string p0)
        {
            eszzu parser; if (((parser = tjugs.dcvcu<eszzu>(p0)) == null)) { parser = new eszzu(p0); tjugs.bxkbt(parser); } return parser;
        }

		public eszzu(string elementName) : base(elementName)
		{
			this.responseMessageParser = vmnyu.akmer(null);
		}

		public override void pnnag(XmlReader p0, lodyg p1)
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
							p1.ewvar = this.itemIdParser.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "ItemId");
							break;
						case "Data":
							// An empty <Data/> leaves aidlo untouched. Otherwise the reader steps
							// onto the text node, so "AQID" decodes to the bytes 1, 2, 3. Text
							// that is not valid base64 throws FormatException.
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string value = p0.Value;
								p1.aidlo = Convert.FromBase64String(value);
							}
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
		
		private vmucm itemIdParser;
	}
}
