/*
 * Reads an NMJ. StandardGroupBy text, unless the element is empty, is mapped by GHR.R into
 * target.J. Every other name goes to the BFR fallback built in the constructor, which handles
 * Order on the same target.
 */
using System;
using System.Xml;
using Rebex.Net;
namespace Rebex.Exchange {
    internal class OFR:PA<NMJ>{
        private BFR baseSerializer;
        public OFR(string elementName):base(elementName){baseSerializer=BFR.MH(null);}
        public static OFR MH(string elementName){OFR serializer=AA.N<OFR>(elementName);if(serializer==null){serializer=new OFR(elementName);AA.A(serializer);}return serializer;}
        public override void FH(XmlReader reader,NMJ target){if(this.CH(reader)){this.YH(reader);}for(;;){if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute){switch(reader.LocalName){case "StandardGroupBy":{if(reader.IsEmptyElement){break;}reader.Read();var value=reader.Value;target.J=GHR.R(value);break;}default:{baseSerializer.FH(reader,target);break;}}}if(this.DH){this.YH(reader);}if(!this.NH(reader))break;}}
    }
}
