/*
 * Reads a CMJ from three boolean names and any text content. Each boolean is parsed by
 * ReadContentAsBoolean, which follows xs:boolean, so "1" and "true" both give true. Each boolean
 * also sets a second field; ResetCache, for example, sets R and J. Every text node overwrites
 * target.N, so for text "a" followed by "b", N ends as "b".
 */
using System;
using System.Xml;
using Rebex.Net;
namespace Rebex.Exchange {
    internal class MFR:PA<CMJ>{
        public MFR(string elementName):base(elementName){}
        public static MFR MH(string elementName){MFR serializer=AA.N<MFR>(elementName);if(serializer==null){serializer=new MFR(elementName);AA.A(serializer);}return serializer;}
        public override void FH(XmlReader reader,CMJ target){if(this.CH(reader)){this.YH(reader);}for(;;){if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute){switch(reader.LocalName){case "ResetCache":{target.R=reader.ReadContentAsBoolean();target.J=true;break;}case "ReturnHighlightTerms":{target.D=reader.ReadContentAsBoolean();target.C=true;break;}case "ReturnDeletedItems":{target.Z=reader.ReadContentAsBoolean();target.T=true;break;}}}if(reader.NodeType==XmlNodeType.Text){target.N=reader.Value;}if(this.DH){this.YH(reader);}if(!this.NH(reader))break;}}
    }
}
