/*
 * Reads an AMJ. Any of the three field URI forms is parsed into target.D, and AggregateOn is
 * parsed by PFR into target.C. Everything else falls back to BFR, which picks up Order on the same
 * object. Because the three URI cases share target.D, the last such element in the input is the
 * one kept.
 */
using System;
using System.Xml;
using Rebex.Net;
namespace Rebex.Exchange {
    internal class GFR:PA<AMJ>{
        private BFR baseSerializer;
        private BM fieldUriSerializer;
        private MM extendedFieldUriSerializer;
        private PM indexedFieldUriSerializer;
        private PFR aggregateOnSerializer;
        /// <summary>
        /// The fallback is fetched once with a null name and reused for every unmatched node.
        /// </summary>
        public GFR(string elementName):base(elementName){baseSerializer=BFR.MH(null);}
        public static GFR MH(string elementName){GFR serializer=AA.N<GFR>(elementName);if(serializer==null){serializer=new GFR(elementName);AA.A(serializer);}return serializer;}
        public override void FH(XmlReader reader,AMJ target){if(this.CH(reader)){this.YH(reader);}for(;;){if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute){switch(reader.LocalName){case "FieldURI":{fieldUriSerializer=BM.MH("FieldURI");target.D=fieldUriSerializer.FH(reader.ReadSubtree());this.ZH(reader,"FieldURI");break;}case "ExtendedFieldURI":{extendedFieldUriSerializer=MM.MH("ExtendedFieldURI");target.D=extendedFieldUriSerializer.FH(reader.ReadSubtree());this.ZH(reader,"ExtendedFieldURI");break;}case "IndexedFieldURI":{indexedFieldUriSerializer=PM.MH("IndexedFieldURI");target.D=indexedFieldUriSerializer.FH(reader.ReadSubtree());this.ZH(reader,"IndexedFieldURI");break;}case "AggregateOn":{aggregateOnSerializer=PFR.MH("AggregateOn");target.C=aggregateOnSerializer.FH(reader.ReadSubtree());this.ZH(reader,"AggregateOn");break;}default:{baseSerializer.FH(reader,target);break;}}}if(this.DH){this.YH(reader);}if(!this.NH(reader))break;}}
    }
}
