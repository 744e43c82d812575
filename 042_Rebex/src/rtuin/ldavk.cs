/*
 * Parses an item response that may carry ConflictResults, which gyoog reads into rnidl. Everything
 * else goes to the rsvlu items parser. That parser takes Items itself and passes the rest on to
 * the response-message parser, so one result object collects fields from all three levels.
 */
using Rebex;
using System.Xml;
using Rebex.Net;
using Rebex.Mail;

namespace rtuin
{
	internal class ldavk : dlzjm<oablw>
	{
        // Methods

        public static ldavk tygkr(string p0)
        {
            ldavk parser; if (((parser = tjugs.dcvcu<ldavk>(p0)) == null)) { parser = new ldavk(p0); tjugs.bxkbt(parser); } return parser;
        }

		public ldavk(string elementName) : base(elementName)
		{
			this.itemsResponseParser = rsvlu.pqkzp(null);
		}

		public override void pnnag(XmlReader p0, oablw p1)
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
						case "ConflictResults":
							// This parser is fetched on each occurrence instead of in the
							// constructor, so the field keeps the last parser used.
							this.conflictResultsParser = gyoog.kpthg("ConflictResults");
							p1.rnidl = this.conflictResultsParser.wfwje(p0.ReadSubtree());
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

		private gyoog conflictResultsParser;
	}
}
