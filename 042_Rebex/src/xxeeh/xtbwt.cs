/*
 * Reads an xhqmc by passing each element or attribute node to a vkebw reader, which accepts the
 * value as an oygux and forwards it again to its own wzgho reader.
 */
using System;
using System.Xml;

namespace xxeeh
{
	internal class xtbwt: qcrqy<xhqmc>
	{
		private vkebw baseReader;
		
		public static xtbwt zsucb(string elementName)
		{
			xtbwt local=ishkr.iscur<xtbwt>(elementName);
			if(local==null){local=new xtbwt(elementName);ishkr.tznpd(local);}
			return local;
		}
		
		public xtbwt(string elementName): base(elementName)
		{
			// Obtained once per instance through vkebw.zgytl with a null name.
			this.baseReader=vkebw.zgytl(null);
		}
		
		public override void mtkvd(XmlReader reader, xhqmc value)
		{
			if(gzoxv(reader)){mpjoc(reader);}
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					baseReader.mtkvd(reader,value);
				}
				if(nkzhl){mpjoc(reader);}
			}
			while(this.tlkha(reader));
		}
		
	}
}
