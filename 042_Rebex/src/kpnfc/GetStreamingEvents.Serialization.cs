/*
 * Reads a streaming-events reply into a jbztk. A Notification element is parsed by
 * NotificationSerializer and stored in eoock; every other element goes to the common xducc
 * response reader.
 */
using Rebex.IO.Compression;
using System;
using System.Xml;

namespace kpnfc
{
	internal class GetStreamingEventsResponseSerializer :nsmec<jbztk>
	 {
		private xducc responseSerializer;
		private NotificationSerializer notificationSerializer;


		public static GetStreamingEventsResponseSerializer GetSerializer(string elementName)
		{
			GetStreamingEventsResponseSerializer instance = uncxx.nswpx<GetStreamingEventsResponseSerializer>(elementName);
			if (instance == null)
			{
				instance = new GetStreamingEventsResponseSerializer(elementName);
				uncxx.zqdne(instance);
			}
			return instance;
		}
		public GetStreamingEventsResponseSerializer(string elementName) : base(elementName)
		{
			responseSerializer = xducc.otfok(null);
		}

		public override void gnaiz(System.Xml.XmlReader reader, jbztk target)
		{
			if (kktvj(reader)) iirtp(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Notification")
					{
						notificationSerializer = NotificationSerializer.GetSerializer("Notification");
						// Each Notification overwrites eoock, so when a reply holds several, only
						// the last is kept. Unlike the polling reply, no list is built.
						target.eoock = notificationSerializer.ylvsb(reader.ReadSubtree());
						rntqx(reader, "Notification");
					}
					else
					{
						this.responseSerializer.gnaiz(reader, target);
					}
				}
				if (dokxl) iirtp(reader);
			}
			while (jrejo(reader));
		}
	}

}
