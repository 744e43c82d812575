/*
 * Fills a kizug from XML: a HeaderName element or attribute supplies njdgb through
 * ReadContentAsString, and each text node met supplies wtqru.
 */
using System;
using System.Xml;

namespace xxeeh
{
	internal class lomdy: qcrqy<kizug>
	{
		public static lomdy cmbjy(string elementName)
		{
			lomdy local=ishkr.iscur<lomdy>(elementName);
			// A new instance is built and passed to ishkr.tznpd only when ishkr.iscur returns null
			// for this name.
			if(local==null){local=new lomdy(elementName);ishkr.tznpd(local);}
			return local;
		}
		
		public lomdy(string elementName): base(elementName)
		{
		}
		
		public override void mtkvd(XmlReader reader, kizug value)
		{
			if(gzoxv(reader)){mpjoc(reader);}
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					if(reader.LocalName=="HeaderName")
					{
						value.njdgb=reader.ReadContentAsString();
					}
				}
				// A later text node overwrites wtqru, so the last one seen is kept.
				if(reader.NodeType==XmlNodeType.Text){value.wtqru=reader.Value;}
				if(nkzhl){mpjoc(reader);}
			}
			while(this.tlkha(reader));
		}
		
	}
}
