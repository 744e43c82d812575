/*
 * Fills an ANO from XML. GUN parses each ConversationAction inside ConversationActions, and the
 * results are collected into EA. Any other element or attribute node is handed, with the same
 * target, to the EBN serializer.
 */
using System;
using System.Xml;
using System.Collections.Generic;


namespace Rebex.Exchange
{
	internal class PEN : EM<ANO>
	{
		private EBN baseSerializer;
		private GUN conversationActionSerializer;

		public PEN(string name) : base(name)
		{
			this.baseSerializer=EBN.HC(null);
		}

		public static new PEN HC(string name)
		{
			PEN serializer=BM.A<PEN>(name);
			if(serializer==null)
			{
				serializer=new PEN(name);
				BM.V(serializer);
			}
			return serializer;
		}

		public override void XC(XmlReader reader, ANO target)
		{
			if(WC(reader)) JC(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
					// Actions keep the order they are read in, and children with other names are
					// skipped. With no ConversationAction, EA becomes an empty array rather than
					// null.
					case "ConversationActions":
						XmlReader actionReader=reader.ReadSubtree();
						var actions=new List<LYX>();
						while(AC(actionReader))
						{
							if(reader.NodeType==XmlNodeType.Element)
							{
								string childName=actionReader.LocalName;
								switch(childName)
								{
								case "ConversationAction":
									this.conversationActionSerializer=GUN.HC("ConversationAction");
									actions.Add(this.conversationActionSerializer.XC(actionReader.ReadSubtree()));
									LC(reader, "ConversationAction");
									break;
								}
							}
							JC(actionReader);
						}
						target.EA=actions.ToArray();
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
