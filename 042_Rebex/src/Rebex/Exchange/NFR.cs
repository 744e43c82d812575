/*
 * Reads an SMJ the same way LFR reads a DMJ. BaseShape text goes through LHR.R into target.R, and
 * the field URI children of AdditionalProperties become a CXK array in target.J. A present but
 * childless AdditionalProperties replaces any earlier array with an empty one.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex.Net;
namespace Rebex.Exchange {
    internal class NFR:PA<SMJ>{
        private BM fieldUriSerializer;
        private MM extendedFieldUriSerializer;
        private LM pathSerializer;
        private PM indexedFieldUriSerializer;
        public NFR(string elementName):base(elementName){}
        public static NFR MH(string elementName){NFR serializer=AA.N<NFR>(elementName);if(serializer==null){serializer=new NFR(elementName);AA.A(serializer);}return serializer;}
        /// <summary>
        /// Only the three URI element names add to the list. Every result is cast to CXK, and a
        /// result of another type throws InvalidCastException.
        /// </summary>
        public override void FH(XmlReader reader,SMJ target){if(this.CH(reader)){this.YH(reader);}for(;;){if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute){switch(reader.LocalName){case "BaseShape":{if(reader.IsEmptyElement){break;}reader.Read();var value=reader.Value;target.R=LHR.R(value);break;}case "AdditionalProperties":{var subtree=reader.ReadSubtree();var properties=new List<CXK>();while(this.TH(subtree)){if(reader.NodeType==XmlNodeType.Element){switch(subtree.LocalName){case "FieldURI":{fieldUriSerializer=BM.MH("FieldURI");properties.Add((CXK)fieldUriSerializer.FH(subtree.ReadSubtree()));this.ZH(reader,"FieldURI");break;}case "ExtendedFieldURI":{extendedFieldUriSerializer=MM.MH("ExtendedFieldURI");properties.Add((CXK)extendedFieldUriSerializer.FH(subtree.ReadSubtree()));this.ZH(reader,"ExtendedFieldURI");break;}case "IndexedFieldURI":{indexedFieldUriSerializer=PM.MH("IndexedFieldURI");properties.Add((CXK)indexedFieldUriSerializer.FH(subtree.ReadSubtree()));this.ZH(reader,"IndexedFieldURI");break;}}}this.YH(subtree);}target.J=properties.ToArray();break;}}}if(this.DH){this.YH(reader);}if(!this.NH(reader))break;}}
    }
}
