/*
 * Fills a BNO from XML by passing every element or attribute node to the YEN serializer, with the
 * target viewed as a UNO.
 */
using System;
using System.Xml;


namespace Rebex.Exchange
{
	internal class QEN : EM<BNO>
	{
		private YEN baseSerializer;

		public QEN(string name) : base(name)
		{
			this.baseSerializer=YEN.HC(null);
		}

		public static new QEN HC(string name)
		{
			QEN serializer=BM.A<QEN>(name);
			if(serializer==null)
			{
				serializer=new QEN(name);
				BM.V(serializer);
			}
			return serializer;
		}

		public override void XC(XmlReader reader, BNO target)
		{
			if(WC(reader)) JC(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					// The cast lets YEN's UNO handling of ToFolderId, ItemIds and ReturnNewItemIds
					// fill a BNO.
					this.baseSerializer.XC(reader, (UNO) target);
				}
				if(this.OC) JC(reader);
			}
			while(VC(reader));
		}
	}
}
