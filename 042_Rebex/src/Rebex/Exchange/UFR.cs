/*
 * Reads an LMJ holding one item identifier and an ordered array of HMJ values. ItemId,
 * RecurringMasterItemId and OccurrenceItemId all write target.R, so only the last one read is
 * kept. Updates is read as a subtree whose SetItemField, AppendToItemField and DeleteItemField
 * children are each parsed by their own serializer and collected in document order. The collected
 * list then replaces target.J.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex.Net;
namespace Rebex.Exchange {
    internal class UFR:PA<LMJ>{
        private WL itemIdSerializer;
        private RL recurringMasterItemIdSerializer;
        private KL occurrenceItemIdSerializer;
        private JDR setItemFieldSerializer;
        private XFR appendToItemFieldSerializer;
        private KDR deleteItemFieldSerializer;
        public UFR(string elementName):base(elementName){}
        public static UFR MH(string elementName){UFR serializer=AA.N<UFR>(elementName);if(serializer==null){serializer=new UFR(elementName);AA.A(serializer);}return serializer;}
        /// <summary>
        /// An Updates element with no matching children still yields a zero-length array, not null.
        /// Each result is cast to HMJ, and a result of another type throws InvalidCastException.
        /// AppendToItemField goes through XFR, which itself falls back through VFR to IFR.
        /// </summary>
        public override void FH(XmlReader reader,LMJ target){if(this.CH(reader)){this.YH(reader);}for(;;){if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute){switch(reader.LocalName){case "ItemId":{itemIdSerializer=WL.MH("ItemId");target.R=itemIdSerializer.FH(reader.ReadSubtree());this.ZH(reader,"ItemId");break;}case "RecurringMasterItemId":{recurringMasterItemIdSerializer=RL.MH("RecurringMasterItemId");target.R=recurringMasterItemIdSerializer.FH(reader.ReadSubtree());this.ZH(reader,"RecurringMasterItemId");break;}case "OccurrenceItemId":{occurrenceItemIdSerializer=KL.MH("OccurrenceItemId");target.R=occurrenceItemIdSerializer.FH(reader.ReadSubtree());this.ZH(reader,"OccurrenceItemId");break;}case "Updates":{var subtree=reader.ReadSubtree();var updates=new List<HMJ>();while(this.TH(subtree)){if(reader.NodeType==XmlNodeType.Element){switch(subtree.LocalName){case "SetItemField":{setItemFieldSerializer=JDR.MH("SetItemField");updates.Add((HMJ)setItemFieldSerializer.FH(subtree.ReadSubtree()));this.ZH(reader,"SetItemField");break;}case "AppendToItemField":{appendToItemFieldSerializer=XFR.MH("AppendToItemField");updates.Add((HMJ)appendToItemFieldSerializer.FH(subtree.ReadSubtree()));this.ZH(reader,"AppendToItemField");break;}case "DeleteItemField":{deleteItemFieldSerializer=KDR.MH("DeleteItemField");updates.Add((HMJ)deleteItemFieldSerializer.FH(subtree.ReadSubtree()));this.ZH(reader,"DeleteItemField");break;}}}this.YH(subtree);}target.J=updates.ToArray();break;}}}if(this.DH){this.YH(reader);}if(!this.NH(reader))break;}}
    }
}
