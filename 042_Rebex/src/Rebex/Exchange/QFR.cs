/*
 * Has no matching of its own and passes every element or attribute of a BMJ to an IFR fallback, so
 * only the three field URI forms are read. EFR and WDR use it as their fallback.
 */
using System;
using System.Xml;
using Rebex.Net;
namespace Rebex.Exchange {
    internal class QFR:PA<BMJ>{
        private IFR baseSerializer;
        public QFR(string elementName):base(elementName){baseSerializer=IFR.MH(null);}
        public static QFR MH(string elementName){QFR serializer=AA.N<QFR>(elementName);if(serializer==null){serializer=new QFR(elementName);AA.A(serializer);}return serializer;}
        public override void FH(XmlReader reader,BMJ target){if(this.CH(reader)){this.YH(reader);}for(;;){if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute){baseSerializer.FH(reader,target);}if(this.DH){this.YH(reader);}if(!this.NH(reader))break;}}
    }
}
