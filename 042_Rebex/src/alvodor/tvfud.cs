/*
 * Fills an ffsmx response from XML by dispatching on element name. Scope, MessageTrackingReportId
 * and DiagnosticsLevel are stored as text. ReportTemplate is converted by zgvhe.azvzc.
 * ReturnQueueEvents is parsed as a boolean and paired with a presence flag. RecipientFilter is
 * parsed by a pqdec reader. Properties becomes an array of tracking properties, each parsed by an
 * rbrtk reader. Unnamed elements and attributes go to the shared udmmu reader. lpcqb returns the
 * instance nddso holds for the id or builds and registers a new one.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace alvodor
{
    internal class tvfud: loqhh<ffsmx>
    {
        private udmmu baseReader;

        private pqdec emailAddressReader;
        /// <summary>
        /// Holds the rbrtk reader fetched for the most recent TrackingPropertyType child; it is
        /// replaced on every match.
        /// </summary>
        private rbrtk trackingPropertyReader;

        public static tvfud lpcqb(string id)
        {
            tvfud me = nddso.peips<tvfud>(id);
            if (me == null)
            {
                me = new tvfud(id);
                nddso.qovip(me);
            }
            return me;
        }

        public tvfud(string id)
            : base(id)
        {
            baseReader = udmmu.nxekt(null);
        }

        public override void uyzam(XmlReader reader, ffsmx response)
        {
            if (qqgqu(reader))
            {
                uzcoh(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Scope":
                            // <Scope/> leaves mjnsm unchanged. A later Scope element overwrites an
                            // earlier one.
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            string scope = reader.Value;
                            response.mjnsm = scope;
                            break;
                        case "ReportTemplate":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            string reportTemplate = reader.Value;
                            // The converted value is stored without a presence flag, unlike
                            // ReturnQueueEvents below.
                            response.lzpjg = zgvhe.azvzc(reportTemplate);
                            break;
                        case "RecipientFilter":
                            // The pqdec reader parses only this element's subtree, and the uugem
                            // call with the same name follows it.
                            emailAddressReader = pqdec.rqahu("RecipientFilter");
                            response.jkygv = emailAddressReader.vccpr(reader.ReadSubtree());
                            uugem(reader, "RecipientFilter");
                            break;
                        case "MessageTrackingReportId":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            string reportId = reader.Value;
                            response.iutbl = reportId;
                            break;
                        case "ReturnQueueEvents":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            string returnQueueEvents = reader.Value;
                            // Convert.ToBoolean accepts "true" or "false" in any letter case, with
                            // surrounding whitespace. Text such as "1" throws FormatException, and
                            // then znqhe is not set.
                            response.eleql = System.Convert.ToBoolean(returnQueueEvents);
                            response.znqhe = true;
                            break;
                        case "DiagnosticsLevel":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            string diagnosticsLevel = reader.Value;
                            response.wlabl = diagnosticsLevel;
                            break;
                        case "Properties":
                            // Each TrackingPropertyType child adds one entry in document order,
                            // and other children are skipped.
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
                            // liooh receives an array even when no child matched, so an empty
                            // Properties element gives length zero.
                            response.liooh = tmp.ToArray();
                            break;
                        default:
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
