/*
 * Reads the reply to an event poll into an owpig. It collects Notification children into an array,
 * gathers error subscription ids as strings and parses the connection status. Every other element
 * goes to the common xducc response reader.
 */
using Rebex.IO.Compression;
using System;
using System.Xml;

namespace kpnfc
{
	internal class GetEventsResponseSerializer :nsmec<owpig>
	 {
		private xducc responseSerializer;
		private NotificationSerializer notificationSerializer;


		public static GetEventsResponseSerializer GetSerializer(string elementName)
		{
			GetEventsResponseSerializer instance = uncxx.nswpx<GetEventsResponseSerializer>(elementName);
			if (instance == null)
			{
				instance = new GetEventsResponseSerializer(elementName);
				uncxx.zqdne(instance);
			}
			return instance;
		}
		public GetEventsResponseSerializer(string elementName) : base(elementName)
		{
			responseSerializer = xducc.otfok(null);
		}

		public override void gnaiz(System.Xml.XmlReader reader, owpig target)
		{
			if (kktvj(reader)) iirtp(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "Notifications":
							System.Xml.XmlReader notificationsReader = reader.ReadSubtree();
							// Each Notification is parsed by NotificationSerializer over its own
							// subtree. The finished list replaces txhxh rather than adding to an
							// earlier array, and if no child matches, txhxh becomes a zero-length
							// array.
							System.Collections.Generic.List<wpbpz> notifications = new System.Collections.Generic.List<wpbpz>();
							while (mhclw(notificationsReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element && notificationsReader.LocalName == "Notification")
								{
									notificationSerializer = NotificationSerializer.GetSerializer("Notification");
									notifications.Add(notificationSerializer.ylvsb(notificationsReader.ReadSubtree()));
									rntqx(reader, "Notification");
								}
								iirtp(notificationsReader);
							}
							target.txhxh = notifications.ToArray();
							break;
						case "ErrorSubscriptionIds":
							System.Xml.XmlReader idsReader = reader.ReadSubtree();
							System.Collections.Generic.List<string> subscriptionIds = new System.Collections.Generic.List<string>();
							while (mhclw(idsReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element && idsReader.LocalName == "SubscriptionId")
								{
									// Read steps from the SubscriptionId start tag onto its
									// content node, and that node's Value is taken as the id.
									idsReader.Read();
									string subscriptionId = idsReader.Value;
									subscriptionIds.Add(subscriptionId);
								}
								iirtp(idsReader);
							}
							target.prrwe = subscriptionIds.ToArray();
							break;
						case "ConnectionStatus":
							// An empty ConnectionStatus element has no text to read, so the target
							// is left unchanged and iqbcj keeps its previous value.
							if (reader.IsEmptyElement) break;
							reader.Read();
							string connectionStatus = reader.Value;
							target.wzayj = ftcrb.yedho(connectionStatus);
							// iqbcj becomes true only on this path, after wzayj has been set from
							// the parsed text by ftcrb.yedho.
							target.iqbcj = true;
							break;
						default:
							responseSerializer.gnaiz(reader, target);
							break;
					}
				}
				if (dokxl) iirtp(reader);
			}
			while (jrejo(reader));
		}
	}

}
