/*
 * Reads an OMJ whose content is one of five folder element kinds. Each kind is parsed from its own
 * subtree by a matching serializer and stored in target.J, so when several appear the last one
 * read wins. Any other element or attribute goes to the QFR fallback. QFR forwards to IFR, so
 * field URI children land on the same target object.
 */
using System;
using System.Xml;
using Rebex.Net;
namespace Rebex.Exchange {
    internal class EFR:PA<OMJ>{
        private QFR baseSerializer;
        private TQ tasksFolderSerializer;
        private ZQ folderSerializer;
        private NQ searchFolderSerializer;
        private RQ calendarFolderSerializer;
        private CQ contactsFolderSerializer;
        /// <summary>
        /// Built once per instance with a null element name; FH reuses it for every unmatched node,
        /// passing the OMJ as the BMJ that QFR takes.
        /// </summary>
        public EFR(string elementName):base(elementName){baseSerializer=QFR.MH(null);}
        public static EFR MH(string elementName){EFR serializer=AA.N<EFR>(elementName);if(serializer==null){serializer=new EFR(elementName);AA.A(serializer);}return serializer;}
        public override void FH(XmlReader reader,OMJ target){if(this.CH(reader)){this.YH(reader);}for(;;){if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute){switch(reader.LocalName){case "TasksFolder":{tasksFolderSerializer=TQ.MH("TasksFolder");target.J=tasksFolderSerializer.FH(reader.ReadSubtree());this.ZH(reader,"TasksFolder");break;}case "Folder":{folderSerializer=ZQ.MH("Folder");target.J=folderSerializer.FH(reader.ReadSubtree());this.ZH(reader,"Folder");break;}case "SearchFolder":{searchFolderSerializer=NQ.MH("SearchFolder");target.J=searchFolderSerializer.FH(reader.ReadSubtree());this.ZH(reader,"SearchFolder");break;}case "CalendarFolder":{calendarFolderSerializer=RQ.MH("CalendarFolder");target.J=calendarFolderSerializer.FH(reader.ReadSubtree());this.ZH(reader,"CalendarFolder");break;}case "ContactsFolder":{contactsFolderSerializer=CQ.MH("ContactsFolder");target.J=contactsFolderSerializer.FH(reader.ReadSubtree());this.ZH(reader,"ContactsFolder");break;}default:{baseSerializer.FH(reader,target);break;}}}if(this.DH){this.YH(reader);}if(!this.NH(reader))break;}}
    }
}
