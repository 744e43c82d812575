using System;
using System.Xml;
using rtuin.miegi;

namespace rtuin
{
	internal class semfc : dlzjm<lwocn>
	{
		private nphgb fallbackReader;
		private vmucm personaIdReader;
		private bysvl emailAddressReader;

		new public static semfc msunu(string p0)
		{
			var reader = tjugs.dcvcu<semfc>(p0);
			if (reader == null)
			{
				reader = new semfc(p0);
				tjugs.bxkbt(reader);
			}
			return reader;
		}

		public semfc(string elementName) : base(elementName)
		{
			this.fallbackReader = nphgb.bewki(null);
		}

		public override void pnnag(XmlReader p0, lwocn p1)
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
						case "PersonaId":
							this.personaIdReader = vmucm.kmnwk("PersonaId");
							p1.dfwja = this.personaIdReader.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "PersonaId");
							break;
						case "EmailAddress":
							this.emailAddressReader = bysvl.aqfky("EmailAddress");
							p1.aiwjo = this.emailAddressReader.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "EmailAddress");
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
