/*
 * Fills an otmyt response from XML by walking the reader one node at a time and storing each
 * recognised element in a field of the response. Scalar elements take the text of the node that
 * follows the start tag. Date elements are converted, and each is paired with a boolean set to
 * true. Address-like elements and tracking properties are passed as subtrees to nested readers
 * fetched by element name. Any element or attribute the switch does not name goes to the shared
 * udmmu reader. Instances come from zaqee, which looks one up by id in nddso before building a new
 * one.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace alvodor
{
    internal class apzpy: loqhh<otmyt>
    {
        /// <summary>
        /// Fallback reader for names the switch does not match. It is fetched once in the
        /// constructor and used only by the default branch of uyzam.
        /// </summary>
        private udmmu baseReader;

        /// <summary>
        /// Holds the nested reader fetched for the most recent address element. It is reassigned on
        /// every match, so between calls it holds only the last one used.
        /// </summary>
        private pqdec emailAddressReader;
        private rbrtk trackingPropertyReader;

        /// <summary>
        /// Returns the instance nddso.peips yields for the id. When that is null, it builds a new
        /// instance and passes it to nddso.qovip before returning it.
        /// </summary>
        public static apzpy zaqee(string id)
        {
            apzpy me = nddso.peips<apzpy>(id);
            if (me == null)
            {
                me = new apzpy(id);
                nddso.qovip(me);
            }
            return me;
        }

        public apzpy(string id)
            : base(id)
        {
            baseReader = udmmu.nxekt(null);
        }

        /// <summary>
        /// As a do-while, the body runs at least once, even if ovvrv would return false at the
        /// start. After each node, uzcoh is called when ibdvv is true, and the loop goes on while
        /// ovvrv(reader) returns true.
        /// </summary>
        public override void uyzam(XmlReader reader, otmyt response)
        {
            if (qqgqu(reader))
            {
                uzcoh(reader);
            }
            do
            {
                // Only elements and attributes are dispatched; text, whitespace and end tags go
                // straight to the ibdvv check. Matching uses LocalName alone and is
                // case-sensitive, so a node's namespace prefix does not affect which case runs.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Scope":
                            // A self-closing element such as <Scope/> leaves bktvu unchanged.
                            // Otherwise Read moves to the child node and its Value is stored, so
                            // <Scope>Org</Scope> stores "Org". A later Scope element overwrites an
                            // earlier one.
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            string scope = reader.Value;
                            response.bktvu = scope;
                            break;
                        case "Domain":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            string domain = reader.Value;
                            response.kecwj = domain;
                            break;
                        case "Sender":
                            // Each address element gets a nested reader by its own name, and that
                            // reader parses only this element's subtree. The uugem call with the
                            // same name follows the parse.
                            emailAddressReader = pqdec.rqahu("Sender");
                            response.vttpq = emailAddressReader.vccpr(reader.ReadSubtree());
                            uugem(reader, "Sender");
                            break;
                        case "PurportedSender":
                            emailAddressReader = pqdec.rqahu("PurportedSender");
                            response.uwloq = emailAddressReader.vccpr(reader.ReadSubtree());
                            uugem(reader, "PurportedSender");
                            break;
                        case "Recipient":
                            emailAddressReader = pqdec.rqahu("Recipient");
                            response.bltao = emailAddressReader.vccpr(reader.ReadSubtree());
                            uugem(reader, "Recipient");
                            break;
                        case "Subject":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            string subject = reader.Value;
                            response.bwzwg = subject;
                            break;
                        case "StartDateTime":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            string startDateTime = reader.Value;
                            // Convert.ToDateTime parses with the current culture and throws
                            // FormatException on text it cannot read, including the empty value of
                            // <StartDateTime></StartDateTime>. nxsht is set only after a
                            // successful parse and marks afrcv as supplied.
                            response.afrcv = System.Convert.ToDateTime(startDateTime);
                            response.nxsht = true;
                            break;
                        case "EndDateTime":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            string endDateTime = reader.Value;
                            // Works like the start date: lgnsa holds the parsed value and wgwmr
                            // records that it was present.
                            response.lgnsa = System.Convert.ToDateTime(endDateTime);
                            response.wgwmr = true;
                            break;
                        case "MessageId":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            string messageId = reader.Value;
                            response.uuphs = messageId;
                            break;
                        case "FederatedDeliveryMailbox":
                            emailAddressReader = pqdec.rqahu("FederatedDeliveryMailbox");
                            response.nazim = emailAddressReader.vccpr(reader.ReadSubtree());
                            uugem(reader, "FederatedDeliveryMailbox");
                            break;
                        case "DiagnosticsLevel":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            string diagnosticsLevel = reader.Value;
                            response.owjwy = diagnosticsLevel;
                            break;
                        case "ServerHint":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            string serverHint = reader.Value;
                            response.wvlxk = serverHint;
                            break;
                        case "Properties":
                            // Each TrackingPropertyType child is parsed by its own reader and
                            // appended in document order; children with other names are skipped.
                            // ikdll always receives the list as an array, so a Properties element
                            // with no matching child gives a zero-length array rather than null.
                            XmlReader childReader = reader.ReadSubtree();
                            List<beqns> tmp = new List<beqns>();
                            while (stmtu(childReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (childReader.LocalName)
                                    {
                                        case "TrackingPropertyType":
                                            trackingPropertyReader = rbrtk.rvgaq("TrackingPropertyType");
                                            tmp.Add(trackingPropertyReader.vccpr(childReader.ReadSubtree()));
                                            uugem(reader, "TrackingPropertyType");
                                            break;
                                    }
                                }
                                uzcoh(childReader);
                            }
                            response.ikdll = tmp.ToArray();
                            break;
                        default:
                            // The shared base reader receives the same response object, so it can
                            // fill fields this switch does not handle.
                            baseReader.dlrkl(reader, response);
                            break;
                    }
                }
                if (ibdvv)
                {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }
}
