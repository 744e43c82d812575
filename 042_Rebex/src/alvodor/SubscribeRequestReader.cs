/*
 * Fills a qbwwl request from XML. Push, pull and streaming subscription elements are each parsed
 * by their own reader type, but all three results go into the same field, vevny. Any other name is
 * forwarded to the udmmu fallback's dlrkl.
 */
using System;
using Rebex;
using Rebex.Net;

namespace alvodor
{
	internal class SubscribeRequestReader : loqhh<qbwwl>
	{
		public static SubscribeRequestReader GetOrCreate(string name)
		{
			SubscribeRequestReader instance = nddso.peips<SubscribeRequestReader>(name);
			if (instance == null)
			{
				instance = new SubscribeRequestReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public SubscribeRequestReader(string name) : base(name)
		{
			this.baseReader = udmmu.nxekt(null);
		}

		public override void uyzam(global::System.Xml.XmlReader reader, qbwwl request)
		{
			if (this.qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				// Only element and attribute nodes reach this dispatch. Every other node kind goes
				// straight to the ibdvv check.
				if (reader.NodeType == global::System.Xml.XmlNodeType.Element || reader.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "PushSubscriptionRequest")
					{
						// Because vevny is shared, a request that holds both a Push and a Pull
						// element ends up with whichever came last in the document.
						this.pushSubscriptionReader = fpeul.lmojc("PushSubscriptionRequest");
						request.vevny = this.pushSubscriptionReader.vccpr(reader.ReadSubtree());
						uugem(reader, "PushSubscriptionRequest");
					}
					else if (localName == "PullSubscriptionRequest")
					{
						this.pullSubscriptionReader = djzyd.fttua("PullSubscriptionRequest");
						request.vevny = this.pullSubscriptionReader.vccpr(reader.ReadSubtree());
						uugem(reader, "PullSubscriptionRequest");
					}
					else if (localName == "StreamingSubscriptionRequest")
					{
						this.streamingSubscriptionReader = faqaq.dveso("StreamingSubscriptionRequest");
						request.vevny = this.streamingSubscriptionReader.vccpr(reader.ReadSubtree());
						uugem(reader, "StreamingSubscriptionRequest");
					}
					else
					{
						this.baseReader.dlrkl(reader, request);
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}

		private udmmu baseReader;

		private fpeul pushSubscriptionReader;

		private djzyd pullSubscriptionReader;

		private faqaq streamingSubscriptionReader;
	}
}
