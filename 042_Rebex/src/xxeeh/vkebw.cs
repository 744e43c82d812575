/*
 * Reads an oygux by handing every element or attribute node, unchanged, to a wzgho reader built in
 * the constructor; this class matches no names of its own.
 */
using System;
using System.Xml;

namespace xxeeh
{
	internal class vkebw: qcrqy<oygux>
	{
		private wzgho baseReader;
		
		public static vkebw zgytl(string elementName)
		{
			vkebw local=ishkr.iscur<vkebw>(elementName);
			if(local==null){local=new vkebw(elementName);ishkr.tznpd(local);}
			return local;
		}
		
		public vkebw(string elementName): base(elementName)
		{
			// Created once per instance and reused for every node read.
			this.baseReader=wzgho.ogvrw(null);
		}
		
		public override void mtkvd(XmlReader reader, oygux value)
		{
			if(gzoxv(reader)){mpjoc(reader);}
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					baseReader.jvoao(reader,value);
				}
				if(nkzhl){mpjoc(reader);}
			}
			while(this.tlkha(reader));
		}
		
	}
}
