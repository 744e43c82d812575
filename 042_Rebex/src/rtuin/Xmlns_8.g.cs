using System;
using System.Xml;
using rtuin.miegi;

namespace rtuin
{
	internal class xbvtm : dlzjm<aeqhu>
	{
		private nphgb fallbackReader;
		private modbv associationReader;
		private nmkgu masterReader;

		new public static xbvtm huoey(string p0)
		{
			var reader = tjugs.dcvcu<xbvtm>(p0);
			if (reader == null)
			{
				reader = new xbvtm(p0);
				tjugs.bxkbt(reader);
			}
			return reader;
		}

		public xbvtm(string elementName) : base(elementName)
		{
			this.fallbackReader = nphgb.bewki(null);
		}

		public override void pnnag(XmlReader p0, aeqhu p1)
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
						case "Association":
							this.associationReader = modbv.eqftx("Association");
							p1.uapae = this.associationReader.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "Association");
							break;
						case "Master":
							this.masterReader = nmkgu.lpfvj("Master");
							p1.cyoce = this.masterReader.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "Master");
							break;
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
