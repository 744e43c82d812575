/*
 * Reads the Order value of a TMJ as text, maps it with BHR.R into target.R and skips every other
 * name. GFR and OFR use an instance built with a null name as their fallback.
 */
using System;
using System.Xml;
using Rebex.Net;
namespace Rebex.Exchange {
    internal class BFR:LA{
        public BFR(string elementName):base(elementName){}
        public static BFR MH(string elementName){BFR serializer=AA.N<BFR>(elementName);if(serializer==null){serializer=new BFR(elementName);AA.A(serializer);}return serializer;}
        public void FH(XmlReader reader,TMJ target){if(this.CH(reader)){this.YH(reader);}for(;;){if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute){switch(reader.LocalName){case "Order":{var value=reader.ReadContentAsString();target.R=BHR.R(value);break;}}}if(this.DH){this.YH(reader);}if(!this.NH(reader))break;}}
    }
}
