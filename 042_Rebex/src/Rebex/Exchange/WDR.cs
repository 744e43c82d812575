/*
 * Reads a GMJ only through a QFR fallback, which forwards to IFR, so the three field URI forms are
 * the only values taken.
 */
using System;
using System.Xml;
using Rebex.Net;
namespace Rebex.Exchange {
    internal class WDR:PA<GMJ>{
        private QFR baseSerializer;
        public WDR(string elementName):base(elementName){baseSerializer=QFR.MH(null);}
        public static WDR MH(string elementName){WDR serializer=AA.N<WDR>(elementName);if(serializer==null){serializer=new WDR(elementName);AA.A(serializer);}return serializer;}
        public override void FH(XmlReader reader,GMJ target){if(this.CH(reader)){this.YH(reader);}for(;;){if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute){baseSerializer.FH(reader,target);}if(this.DH){this.YH(reader);}if(!this.NH(reader))break;}}
    }
}
