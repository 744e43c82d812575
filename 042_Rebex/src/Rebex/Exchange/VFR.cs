/*
 * Forwards every element or attribute of an HMJ to an IFR fallback, so only the field URI forms
 * are read; XFR uses it for names it does not match.
 */
using System;
using System.Xml;
using Rebex.Net;
namespace Rebex.Exchange {
    internal class VFR:PA<HMJ>{
        private IFR baseSerializer;
        public VFR(string elementName):base(elementName){baseSerializer=IFR.MH(null);}
        public static VFR MH(string elementName){VFR serializer=AA.N<VFR>(elementName);if(serializer==null){serializer=new VFR(elementName);AA.A(serializer);}return serializer;}
        public override void FH(XmlReader reader,HMJ target){if(this.CH(reader)){this.YH(reader);}for(;;){if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute){baseSerializer.FH(reader,target);}if(this.DH){this.YH(reader);}if(!this.NH(reader))break;}}
    }
}
