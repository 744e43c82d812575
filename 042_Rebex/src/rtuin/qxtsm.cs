/*
 * Parses a response holding ResponseMessage, OofSettings and AllowExternalOof children. The first
 * two go to their own parsers, with results stored in vocmg and bokam, and the AllowExternalOof
 * text is converted by bspmo.uhngh into tkwex. Unlike most parsers here, unknown names are dropped
 * rather than delegated.
 */
using Rebex;
using System.Xml;
using Rebex.Mail;

namespace rtuin
{
	internal class qxtsm : dlzjm<ljwqa>
	{
		// Methods

		public static qxtsm vlntc(string p0)
		{
			qxtsm parser; if (((parser = tjugs.dcvcu<qxtsm>(p0)) == null)) { parser = new qxtsm(p0); tjugs.bxkbt(parser); } return parser;
		}

		public qxtsm(string elementName) : base(elementName) { }

		public override void pnnag(XmlReader p0, ljwqa p1)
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
						case "ResponseMessage":
							this.responseMessageParser = vmnyu.akmer("ResponseMessage");
							p1.vocmg = this.responseMessageParser.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "ResponseMessage");
							break;
						case "OofSettings":
							this.oofSettingsParser = lydax.sapsv("OofSettings");
							p1.bokam = this.oofSettingsParser.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "OofSettings");
							break;
						case "AllowExternalOof":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string value = p0.Value;
								p1.tkwex = bspmo.uhngh(value);
								// xmgby records that tkwex was actually read, so an absent or
								// empty AllowExternalOof can be told apart from a converted value.
								p1.xmgby = true;
							}
							break;
						default:
							break;
					}
				}
				if (this.tmjpg) this.kauyc(p0);
			}
			while (this.xjgse(p0));
		}

        // Fields

		private vmnyu responseMessageParser;

		private lydax oofSettingsParser;
	}
}
