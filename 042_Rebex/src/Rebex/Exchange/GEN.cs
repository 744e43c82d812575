/*
 * Fills an LNO from XML, dispatching each element or attribute node on its local name. Per-name
 * serializers handle the shape, page view, restrictions and parent folder through ReadSubtree.
 * SortOrder is gathered into an array, QueryString is kept as raw text, and anything else is
 * handed to the EBN serializer.
 */
using System;
using System.Xml;
using System.Collections.Generic;


namespace Rebex.Exchange
{
	internal class GEN : EM<LNO>
	{
		private EBN baseSerializer;
		private CUN personaShapeSerializer;
		private CBN indexedPageViewSerializer;
		private GJN restrictionSerializer;
		private FUN fieldOrderSerializer;
		private EXN folderIdSerializer;

		public GEN(string name) : base(name)
		{
			this.baseSerializer=EBN.HC(null);
		}

		public static new GEN HC(string name)
		{
			GEN serializer=BM.A<GEN>(name);
			if(serializer==null)
			{
				serializer=new GEN(name);
				BM.V(serializer);
			}
			return serializer;
		}

		public override void XC(XmlReader reader, LNO target)
		{
			if(WC(reader)) JC(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
					case "PersonaShape":
						this.personaShapeSerializer=CUN.HC("PersonaShape");
						target.RA=this.personaShapeSerializer.XC(reader.ReadSubtree());
						LC(reader, "PersonaShape");
						break;
					// Here the indexed page view is stored in HA rather than in a shared view
					// property.
					case "IndexedPageItemView":
						this.indexedPageViewSerializer=CBN.HC("IndexedPageItemView");
						target.HA=this.indexedPageViewSerializer.XC(reader.ReadSubtree());
						LC(reader, "IndexedPageItemView");
						break;
					case "Restriction":
						this.restrictionSerializer=GJN.HC("Restriction");
						target.UA=this.restrictionSerializer.XC(reader.ReadSubtree());
						LC(reader, "Restriction");
						break;
					// This case reuses the same field and GJN type as Restriction. However, HC is
					// asked for the AggregationRestriction name, and the result goes to BA instead
					// of UA.
					case "AggregationRestriction":
						this.restrictionSerializer=GJN.HC("AggregationRestriction");
						target.BA=this.restrictionSerializer.XC(reader.ReadSubtree());
						LC(reader, "AggregationRestriction");
						break;
					// FieldOrder children are appended in reading order; with none, FT is an empty
					// array.
					case "SortOrder":
						XmlReader orderReader=reader.ReadSubtree();
						var orders=new List<KYX>();
						while(AC(orderReader))
						{
							if(reader.NodeType==XmlNodeType.Element)
							{
								switch(orderReader.LocalName)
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
					// A self-closing element leaves PA unset. Otherwise Read moves to the first
					// child node, and its Value is stored as is, with no serializer involved,
					// unlike the EUN path in EEN and FEN.
					case "QueryString":
						if(reader.IsEmptyElement) break;
						reader.Read();
						string queryText=reader.Value;
						target.PA=queryText;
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
