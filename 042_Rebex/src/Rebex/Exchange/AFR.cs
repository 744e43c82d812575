/*
 * Reads one XML element into an FMJ by walking the reader node by node and matching each element
 * or attribute by local name. Scalar values are taken from the node after the start tag and
 * stored, often with a second field set to true. Identifiers and the flag are instead parsed from
 * ReadSubtree by serializers fetched through MH, after which ZH is called with that name. Names
 * not listed fall through the switch and change nothing on target.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex.Net;
namespace Rebex.Exchange {
    internal class AFR:PA<FMJ>{
        /// <summary>
        /// These three fields are reassigned from MH on every matching element, not set once in the
        /// constructor.
        /// </summary>
        private WL itemIdSerializer;
        private MI folderIdSerializer;
        private MG flagSerializer;
        public AFR(string elementName):base(elementName){}
        /// <summary>
        /// Returns what AA.N&lt;AFR&gt; gives for the element name; when that is null, a new AFR is
        /// built, passed to AA.A and returned.
        /// </summary>
        public static AFR MH(string elementName){AFR serializer=AA.N<AFR>(elementName);if(serializer==null){serializer=new AFR(elementName);AA.A(serializer);}return serializer;}
        /// <summary>
        /// For a scalar case such as IsRead, an empty element breaks out before reading, so O and U
        /// stay as they were; otherwise Read steps to the text node. Convert.ToBoolean accepts only
        /// "true" or "false", ignoring case, and Convert.ToDateTime parses with the current
        /// culture; other text throws FormatException. RetentionPolicyTagId is stored as raw text
        /// with no second field set. Categories collects each String child's text in order into a
        /// new array, which is empty when none match.
        /// </summary>
        public override void FH(XmlReader reader,FMJ target){if(this.CH(reader)){this.YH(reader);}for(;;){if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute){switch(reader.LocalName){case "Action":{if(reader.IsEmptyElement){break;}reader.Read();var value=reader.Value;target.R=MHR.R(value);break;}case "ConversationId":{itemIdSerializer=WL.MH("ConversationId");target.J=itemIdSerializer.FH(reader.ReadSubtree());this.ZH(reader,"ConversationId");break;}case "ContextFolderId":{folderIdSerializer=MI.MH("ContextFolderId");target.D=folderIdSerializer.FH(reader.ReadSubtree());this.ZH(reader,"ContextFolderId");break;}case "ConversationLastSyncTime":{if(reader.IsEmptyElement){break;}reader.Read();var value=reader.Value;target.C=Convert.ToDateTime(value);target.Z=true;break;}case "ProcessRightAway":{if(reader.IsEmptyElement){break;}reader.Read();var value=reader.Value;target.T=Convert.ToBoolean(value);target.N=true;break;}case "DestinationFolderId":{folderIdSerializer=MI.MH("DestinationFolderId");target.A=folderIdSerializer.FH(reader.ReadSubtree());this.ZH(reader,"DestinationFolderId");break;}case "Categories":{var subtree=reader.ReadSubtree();var categories=new List<string>();while(this.TH(subtree)){if(reader.NodeType==XmlNodeType.Element){switch(subtree.LocalName){case "String":{subtree.Read();var category=subtree.Value;categories.Add(category);break;}}}this.YH(subtree);}target.L=categories.ToArray();break;}case "EnableAlwaysDelete":{if(reader.IsEmptyElement){break;}reader.Read();var value=reader.Value;target.M=Convert.ToBoolean(value);target.B=true;break;}case "IsRead":{if(reader.IsEmptyElement){break;}reader.Read();var value=reader.Value;target.O=Convert.ToBoolean(value);target.U=true;break;}case "DeleteType":{if(reader.IsEmptyElement){break;}reader.Read();var value=reader.Value;target.I=HHR.R(value);target.V=true;break;}case "RetentionPolicyType":{if(reader.IsEmptyElement){break;}reader.Read();var value=reader.Value;target.Q=PHR.R(value);target.WR=true;break;}case "RetentionPolicyTagId":{if(reader.IsEmptyElement){break;}reader.Read();var value=reader.Value;target.RR=value;break;}case "Flag":{flagSerializer=MG.MH("Flag");target.KR=flagSerializer.FH(reader.ReadSubtree());this.ZH(reader,"Flag");break;}case "SuppressReadReceipts":{if(!reader.IsEmptyElement){reader.Read();var value=reader.Value;target.JR=Convert.ToBoolean(value);target.SR=true;}break;}}}if(this.DH){this.YH(reader);}if(!this.NH(reader))break;}}
    }
}
