/*
 * Fills a qrpnd from XML with a list of notifications, a list of subscription ids reported with
 * errors, and a connection status. Every other element goes to a vmnyu parser built once in the
 * constructor. Each list element is walked through its own subtree reader, driven by rzhry and
 * advanced by kauyc, while the outer loop keeps using reader with tmjpg and xjgse.
 * ConnectionStatus text is turned into a typed value by ztzal.snrib.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using rtuin;

namespace rtuin
{
    internal class pztbh : dlzjm<qrpnd>
    {
        private vmnyu baseParser;
        private jrlzg notificationParser;

        public static pztbh wbilq(string elementName)
        {
            pztbh o;
            pztbh genObject = tjugs.dcvcu<pztbh>(elementName);
            while ((genObject == null))
            {
                genObject = new pztbh(elementName);
                tjugs.bxkbt(genObject);
            }
            o = genObject;
            return o;
        }

        public pztbh(string elementName) :
                base(elementName)
        {
            this.baseParser = vmnyu.akmer(null);
        }

        public override void pnnag(XmlReader reader, qrpnd o)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element)
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    XmlReader notificationsReader;
                    List<vohoa> notifications;
                    XmlReader idsReader;
                    List<string> subscriptionIds;
                    string subscriptionId;
                    string status;
                    switch (reader.LocalName)
                    {
                        // Notifications are gathered into a fresh list, and the finished array
                        // replaces mmmsz, so any earlier array on o is not kept. A wrapper with no
                        // children gives a zero-length array, not null.
                        case "Notifications":
                            notificationsReader = reader.ReadSubtree();
                            notifications = new List<vohoa>();
                            // The inner loop runs while rzhry accepts the subtree reader and calls
                            // kauyc on it after each pass, whether or not a Notification was
                            // matched.
                            while (rzhry(notificationsReader))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    switch (notificationsReader.LocalName)
                                    {
                                        case "Notification":
                                            this.notificationParser = jrlzg.hzfuc("Notification");
                                            // Each Notification subtree is parsed by jrlzg, the
                                            // same parser type ovpvj uses, and added in document
                                            // order. Three children give an array of length 3.
                                            notifications.Add(this.notificationParser.wfwje(notificationsReader.ReadSubtree()));
                                            bhzob(reader, "Notification");
                                            break;
                                    }
                                }
                                kauyc(notificationsReader);
                            }
                            o.mmmsz = notifications.ToArray();
                            break;

                        // Subscription ids are collected through a second subtree reader in the
                        // same way, and the resulting array replaces gprdz.
                        case "ErrorSubscriptionIds":
                            idsReader = reader.ReadSubtree();
                            subscriptionIds = new List<string>();
                            while (rzhry(idsReader))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    switch (idsReader.LocalName)
                                    {
                                        case "SubscriptionId":
                                            // Read moves to the node after the SubscriptionId
                                            // start, and its Value is added as is, so the ids keep
                                            // their document order.
                                            idsReader.Read();
                                            subscriptionId = idsReader.Value;
                                            subscriptionIds.Add(subscriptionId);
                                            break;
                                    }
                                }
                                kauyc(idsReader);
                            }
                            o.gprdz = subscriptionIds.ToArray();
                            break;

                        // For non-empty text, the value goes through ztzal.snrib into gyvvw and
                        // rfhgx is set true. An empty element leaves both unchanged.
                        case "ConnectionStatus":
                            if ((!reader.IsEmptyElement))
                            {
                                reader.Read();
                                status = reader.Value;
                                o.gyvvw = ztzal.snrib(status);
                                o.rfhgx = true;
                            }
                            break;

                        default:
                            this.baseParser.pnnag(reader, o);
                            break;
                    }
                }

                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }
}
