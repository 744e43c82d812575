/*
 * Fills a VNO from XML by dispatching each element or attribute node on its local name. Per-name
 * serializers parse child elements through ReadSubtree. SortOrder is gathered into an array of
 * FieldOrder results, and enumeration texts go through static D converters. Unknown names fall
 * through to the EBN serializer with the same target. MailboxScope, Traversal and ViewFilter also
 * set a companion flag next to their value.
 */
using System;
using System.Xml;
using System.Collections.Generic;


namespace Rebex.Exchange
{
	internal class EEN : EM<VNO>
	{
		private EBN baseSerializer;
		private CBN indexedPageViewSerializer;
		private UBN seekToConditionViewSerializer;
		private FUN fieldOrderSerializer;
		private EXN folderIdSerializer;
		private EUN queryStringSerializer;
		private PUN conversationShapeSerializer;

		public EEN(string name) : base(name)
		{
			this.baseSerializer=EBN.HC(null);
		}

		public static new EEN HC(string name)
		{
			EEN serializer=BM.A<EEN>(name);
			if(serializer==null)
			{
				serializer=new EEN(name);
				BM.V(serializer);
			}
			return serializer;
		}

		public override void XC(XmlReader reader, VNO target)
		{
			if(WC(reader)) JC(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
					// IndexedPageItemView and SeekToConditionPageItemView both write LL, so if
					// both occur, the one read last is kept.
					case "IndexedPageItemView":
						this.indexedPageViewSerializer=CBN.HC("IndexedPageItemView");
						target.LL=this.indexedPageViewSerializer.XC(reader.ReadSubtree());
						LC(reader, "IndexedPageItemView");
						break;
					case "SeekToConditionPageItemView":
						this.seekToConditionViewSerializer=UBN.HC("SeekToConditionPageItemView");
						target.LL=this.seekToConditionViewSerializer.XC(reader.ReadSubtree());
						LC(reader, "SeekToConditionPageItemView");
						break;
					// FUN parses each FieldOrder child, and the results are appended in the order
					// read; other child names are skipped. With no FieldOrder, FT becomes an empty
					// array, not null.
					case "SortOrder":
						XmlReader orderReader=reader.ReadSubtree();
						var orders=new List<KYX>();
						while(AC(orderReader))
						{
							if(reader.NodeType==XmlNodeType.Element)
							{
								string childName=orderReader.LocalName;
								switch(childName)
								{
								case "FieldOrder":
									this.fieldOrderSerializer=FUN.HC("FieldOrder");
									orders.Add(this.fieldOrderSerializer.XC(orderReader.ReadSubtree()));
									LC(reader, "FieldOrder");
									break;
								}
							}
							JC(orderReader);
						}
						target.FT=orders.ToArray();
						break;
					case "ParentFolderId":
						this.folderIdSerializer=EXN.HC("ParentFolderId");
						target.GA=this.folderIdSerializer.XC(reader.ReadSubtree());
						LC(reader, "ParentFolderId");
						break;
					// A self-closing element leaves ZT and YT untouched. Otherwise Read moves to
					// the first child node, and IZN.D converts its Value.
					case "MailboxScope":
						if(reader.IsEmptyElement) break;
						reader.Read();
						string scopeText=reader.Value;
						target.ZT=IZN.D(scopeText);
						target.YT=true;
						break;
					case "QueryString":
						this.queryStringSerializer=EUN.HC("QueryString");
						target.PA=this.queryStringSerializer.XC(reader.ReadSubtree());
						LC(reader, "QueryString");
						break;
					case "ConversationShape":
						this.conversationShapeSerializer=PUN.HC("ConversationShape");
						target.FA=this.conversationShapeSerializer.XC(reader.ReadSubtree());
						LC(reader, "ConversationShape");
						break;
					case "Traversal":
						// CIN.D converts the text into MA, and ZA records that a Traversal was
						// present; ViewFilter below does the same with GIN.D, YA and QA.
						string traversalText=reader.ReadContentAsString();
						target.MA=CIN.D(traversalText);
						target.ZA=true;
						break;
					case "ViewFilter":
						string filterText=reader.ReadContentAsString();
						target.YA=GIN.D(filterText);
						target.QA=true;
						break;
					default:
						this.baseSerializer.XC(reader,target);
						break;
					}
				}
				if(this.OC) JC(reader);
			}
			while(VC(reader));
		}
	}
}
