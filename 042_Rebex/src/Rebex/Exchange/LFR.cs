/*
 * Reads a DMJ in two parts. BaseShape text, unless the element is empty, is mapped by LHR.R into
 * target.R. The AdditionalProperties subtree yields FieldURI, ExtendedFieldURI and IndexedFieldURI
 * children, each parsed by its serializer, cast to CXK and collected in document order. The
 * collected list replaces target.J as a new array, which has zero length when no child matches.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex.Net;
namespace Rebex.Exchange {
    internal class LFR:PA<DMJ>{
        private BM fieldUriSerializer;
        private MM extendedFieldUriSerializer;
        private PM indexedFieldUriSerializer;
        private LM pathSerializer;
        public LFR(string elementName):base(elementName){}
        public static LFR MH(string elementName){LFR serializer=AA.N<LFR>(elementName);if(serializer==null){serializer=new LFR(elementName);AA.A(serializer);}return serializer;}
        /// <summary>
        /// A child result that is not a CXK makes the cast throw InvalidCastException. Children
        /// with other names are passed over, and YH is still called on the subtree for them.
        /// </summary>
        public override void FH(XmlReader reader,DMJ target){if(this.CH(reader)){this.YH(reader);}for(;;){if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute){switch(reader.LocalName){case "BaseShape":{if(reader.IsEmptyElement){break;}reader.Read();var value=reader.Value;target.R=LHR.R(value);break;}case "AdditionalProperties":{var subtree=reader.ReadSubtree();var properties=new List<CXK>();while(this.TH(subtree)){if(reader.NodeType==XmlNodeType.Element){switch(subtree.LocalName){case "FieldURI":{fieldUriSerializer=BM.MH("FieldURI");properties.Add((CXK)fieldUriSerializer.FH(subtree.ReadSubtree()));this.ZH(reader,"FieldURI");break;}case "ExtendedFieldURI":{extendedFieldUriSerializer=MM.MH("ExtendedFieldURI");properties.Add((CXK)extendedFieldUriSerializer.FH(subtree.ReadSubtree()));this.ZH(reader,"ExtendedFieldURI");break;}case "IndexedFieldURI":{indexedFieldUriSerializer=PM.MH("IndexedFieldURI");properties.Add((CXK)indexedFieldUriSerializer.FH(subtree.ReadSubtree()));this.ZH(reader,"IndexedFieldURI");break;}}}this.YH(subtree);}target.J=properties.ToArray();break;}}}if(this.DH){this.YH(reader);}if(!this.NH(reader))break;}}
    }
}
