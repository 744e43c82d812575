/*
 * Reads a ZMJ, which GFR uses for its AggregateOn element. One of three field URI forms is parsed
 * into target.R, the last one read winning. The Aggregate content is read as text and mapped by
 * OHR.R into target.J, and names not listed are skipped.
 */
using System;
using System.Xml;
using Rebex.Net;
namespace Rebex.Exchange {
    internal class PFR:PA<ZMJ>{
        private MM extendedFieldUriSerializer;
        private PM indexedFieldUriSerializer;
        private BM fieldUriSerializer;
        public PFR(string elementName):base(elementName){}
        public static PFR MH(string elementName){PFR serializer=AA.N<PFR>(elementName);if(serializer==null){serializer=new PFR(elementName);AA.A(serializer);}return serializer;}
        public override void FH(XmlReader reader,ZMJ target){if(this.CH(reader)){this.YH(reader);}for(;;){if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute){switch(reader.LocalName){case "ExtendedFieldURI":{extendedFieldUriSerializer=MM.MH("ExtendedFieldURI");target.R=extendedFieldUriSerializer.FH(reader.ReadSubtree());this.ZH(reader,"ExtendedFieldURI");break;}case "IndexedFieldURI":{indexedFieldUriSerializer=PM.MH("IndexedFieldURI");target.R=indexedFieldUriSerializer.FH(reader.ReadSubtree());this.ZH(reader,"IndexedFieldURI");break;}case "FieldURI":{fieldUriSerializer=BM.MH("FieldURI");target.R=fieldUriSerializer.FH(reader.ReadSubtree());this.ZH(reader,"FieldURI");break;}case "Aggregate":{var value=reader.ReadContentAsString();target.J=OHR.R(value);break;}}}if(this.DH){this.YH(reader);}if(!this.NH(reader))break;}}
    }
}
