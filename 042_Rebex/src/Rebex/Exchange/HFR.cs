/*
 * Reads a YMJ. Each of the three field URI element kinds is parsed from its subtree into target.R,
 * and a later one overwrites an earlier one. Order text goes through BHR.R into target.J. Unlike
 * GFR, this class handles Order itself rather than through BFR, and other names are skipped.
 */
using System;
using System.Xml;
using Rebex.Net;
namespace Rebex.Exchange {
    internal class HFR:PA<YMJ>{
        private MM extendedFieldUriSerializer;
        private BM fieldUriSerializer;
        private PM indexedFieldUriSerializer;
        public HFR(string elementName):base(elementName){}
        public static HFR MH(string elementName){HFR serializer=AA.N<HFR>(elementName);if(serializer==null){serializer=new HFR(elementName);AA.A(serializer);}return serializer;}
        /// <summary>
        /// Order is read with ReadContentAsString on the current node, unlike AFR's scalar cases,
        /// which first step to a child text node.
        /// </summary>
        public override void FH(XmlReader reader,YMJ target){if(this.CH(reader)){this.YH(reader);}for(;;){if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute){switch(reader.LocalName){case "ExtendedFieldURI":{extendedFieldUriSerializer=MM.MH("ExtendedFieldURI");target.R=extendedFieldUriSerializer.FH(reader.ReadSubtree());this.ZH(reader,"ExtendedFieldURI");break;}case "FieldURI":{fieldUriSerializer=BM.MH("FieldURI");target.R=fieldUriSerializer.FH(reader.ReadSubtree());this.ZH(reader,"FieldURI");break;}case "IndexedFieldURI":{indexedFieldUriSerializer=PM.MH("IndexedFieldURI");target.R=indexedFieldUriSerializer.FH(reader.ReadSubtree());this.ZH(reader,"IndexedFieldURI");break;}case "Order":{var value=reader.ReadContentAsString();target.J=BHR.R(value);break;}}}if(this.DH){this.YH(reader);}if(!this.NH(reader))break;}}
    }
}
