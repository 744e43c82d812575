/*
 * Fills a CNO from XML by passing every element or attribute node to the YEN serializer, with the
 * target viewed as a UNO.
 */
using System;
using System.Xml;


namespace Rebex.Exchange
{
	internal class IEN : EM<CNO>
	{
		private YEN baseSerializer;

		public IEN(string name) : base(name)
		{
			this.baseSerializer=YEN.HC(null);
		}

		public static new IEN HC(string name)
		{
			IEN serializer=BM.A<IEN>(name);
			if(serializer==null)
			{
				serializer=new IEN(name);
				BM.V(serializer);
			}
			return serializer;
		}

		public override void XC(XmlReader reader, CNO target)
		{
			if(WC(reader)) JC(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					// The cast lets YEN's UNO handling of ToFolderId, ItemIds and ReturnNewItemIds
					// fill a CNO.
					this.baseSerializer.XC(reader, (UNO) target);
				}
				if(this.OC) JC(reader);
			}
			while(VC(reader));
		}
	}
}
