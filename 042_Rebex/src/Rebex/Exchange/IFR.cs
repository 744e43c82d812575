/*
 * Reads the field path of an MMJ. Whichever of IndexedFieldURI, ExtendedFieldURI or FieldURI
 * appears is parsed from its subtree and stored in target.R, a later one overwriting an earlier
 * one. FH is not an override, and QFR and VFR call it directly as their fallback with their own
 * targets.
 */
using System;
using System.Xml;
using Rebex.Net;
namespace Rebex.Exchange {
    internal class IFR:LA{
        private PM indexedFieldUriSerializer;
        private MM extendedFieldUriSerializer;
        private BM fieldUriSerializer;
        public IFR(string elementName):base(elementName){}
        public static IFR MH(string elementName){IFR serializer=AA.N<IFR>(elementName);if(serializer==null){serializer=new IFR(elementName);AA.A(serializer);}return serializer;}
        public void FH(XmlReader reader,MMJ target){if(this.CH(reader)){this.YH(reader);}for(;;){if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute){switch(reader.LocalName){case "IndexedFieldURI":{indexedFieldUriSerializer=PM.MH("IndexedFieldURI");target.R=indexedFieldUriSerializer.FH(reader.ReadSubtree());this.ZH(reader,"IndexedFieldURI");break;}case "ExtendedFieldURI":{extendedFieldUriSerializer=MM.MH("ExtendedFieldURI");target.R=extendedFieldUriSerializer.FH(reader.ReadSubtree());this.ZH(reader,"ExtendedFieldURI");break;}case "FieldURI":{fieldUriSerializer=BM.MH("FieldURI");target.R=fieldUriSerializer.FH(reader.ReadSubtree());this.ZH(reader,"FieldURI");break;}}}if(this.DH){this.YH(reader);}if(!this.NH(reader))break;}}
    }
}
