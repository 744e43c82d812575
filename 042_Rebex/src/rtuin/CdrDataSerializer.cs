/*
 * Fills an fktis, one call data record, from a CDRData element. Each recognized child name writes
 * one field. Most values are copied as raw text, CallDuration becomes an int, and CallStartTime
 * and CreationTime become DateTime values. AudioQualityMetrics is handed as a limited subtree to
 * an AudioQualityMetricsSerializer, and its result goes into ozodm. Children may come in any
 * order, a repeat overwrites the earlier value, unknown names fall to the empty default and an
 * empty element leaves its field unchanged. CallDataRecordsResponseSerializer calls this once per
 * CDRData child and collects the results.
 */
using System;
using System.Xml;

namespace rtuin
{
    internal class CdrDataSerializer : dlzjm<fktis>
    {
        /// <summary>
        /// Reassigned in the AudioQualityMetrics case on each use, so it holds whatever instance
        /// GetInstance returned most recently.
        /// </summary>
        private AudioQualityMetricsSerializer audioQualitySerializer;
        public static CdrDataSerializer GetInstance(string elementName)
        {
            CdrDataSerializer serializer = tjugs.dcvcu<CdrDataSerializer>(elementName);
            // Only a null from tjugs.dcvcu leads to construction; the new instance goes to
            // tjugs.bxkbt before it is returned.
            if (serializer == null)
            {
                serializer = new CdrDataSerializer(elementName);
                tjugs.bxkbt(serializer);
            }
            return serializer;
        }
        public CdrDataSerializer(string elementName) : base(elementName) {}
        public override void pnnag(System.Xml.XmlReader reader, fktis target)
        {
            // One local per text child; each only holds the raw string between Read and the
            // assignment or conversion that follows.
            string callStartTime, callType, callIdentity, parentCallIdentity, serverName, dialPlanGuid, dialPlanName, callDuration, gatewayAddress, gatewayName, gatewayGuid, calledNumber, callerNumber, offerResult, dropReason, reasonForCall, transferredNumber, dialedString, callerAlias, calleeAlias, callerDn, calleeDn, autoAttendantName, creationTime;
            if(lbfyj(reader))
                kauyc(reader);
            do
            {
                // Only element and attribute nodes are dispatched; every other node type falls
                // through to the advance step.
                if(reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch(reader.LocalName)
                    {
                        default: break;
                        case "CallStartTime":
                        // An empty element such as <CallStartTime/> skips the parse and leaves
                        // ycvse at whatever the target already held.
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            callStartTime = reader.Value;
                            // Convert.ToDateTime parses with the invariant culture and no time zone
                            // handling. A value in another format throws FormatException and stops
                            // the whole record.
                            target.ycvse = System.Convert.ToDateTime(callStartTime,
                                System.Globalization.CultureInfo.InvariantCulture);
                        }
                        break;
                        // String cases store the text exactly as read, with no trimming, so
                        // whitespace inside the element is kept. A child written as open and close
                        // tags with nothing between stores an empty string, because Read lands on
                        // the end tag, whose Value is empty.
                        case "CallType":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            callType = reader.Value;
                            target.ruqrm = callType;
                        }
                        break;
                        case "CallIdentity":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            callIdentity = reader.Value;
                            target.uxpej = callIdentity;
                        }
                        break;
                        case "ParentCallIdentity":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            parentCallIdentity = reader.Value;
                            target.ilwue = parentCallIdentity;
                        }
                        break;
                        case "UMServerName":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            serverName = reader.Value;
                            target.vkmzc = serverName;
                        }
                        break;
                        // DialPlanGuid is kept as a string and never parsed as a Guid, so
                        // malformed text is accepted and no format exception can arise here.
                        case "DialPlanGuid":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            dialPlanGuid = reader.Value;
                            target.buajf = dialPlanGuid;
                        }
                        break;
                        case "DialPlanName":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            dialPlanName = reader.Value;
                            target.wczav = dialPlanName;
                        }
                        break;
                        // CallDuration is parsed with Convert.ToInt32 under the current culture,
                        // so 125 gives 125. Text such as 12.5 throws FormatException, a value
                        // beyond the Int32 range throws OverflowException, and either exception
                        // leaves this method with the record partly filled.
                        case "CallDuration":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            callDuration = reader.Value;
                            target.weeam = System.Convert.ToInt32(callDuration);
                        }
                        break;
                        // The gateway address is stored as given and not parsed as an IP address,
                        // so host names or malformed text pass through.
                        case "IPGatewayAddress":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            gatewayAddress = reader.Value;
                            target.tgotw = gatewayAddress;
                        }
                        break;
                        case "IPGatewayName":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            gatewayName = reader.Value;
                            target.quxvr = gatewayName;
                        }
                        break;
                        // GatewayGuid, like DialPlanGuid, stays unparsed text.
                        case "GatewayGuid":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            gatewayGuid = reader.Value;
                            target.ejsgz = gatewayGuid;
                        }
                        break;
                        // Phone numbers are kept as text, so leading zeros and plus signs survive
                        // exactly as received.
                        case "CalledPhoneNumber":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            calledNumber = reader.Value;
                            target.estpb = calledNumber;
                        }
                        break;
                        case "CallerPhoneNumber":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            callerNumber = reader.Value;
                            target.pfkxf = callerNumber;
                        }
                        break;
                        case "OfferResult":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            offerResult = reader.Value;
                            target.ermnr = offerResult;
                        }
                        break;
                        case "DropCallReason":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            dropReason = reader.Value;
                            target.ggtwy = dropReason;
                        }
                        break;
                        case "ReasonForCall":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            reasonForCall = reader.Value;
                            target.vgqrz = reasonForCall;
                        }
                        break;
                        case "TransferredNumber":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            transferredNumber = reader.Value;
                            target.vwqam = transferredNumber;
                        }
                        break;
                        // The dialed string is stored separately from the called number, and
                        // nothing compares the two.
                        case "DialedString":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            dialedString = reader.Value;
                            target.eajvs = dialedString;
                        }
                        break;
                        case "CallerMailboxAlias":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            callerAlias = reader.Value;
                            target.xqvri = callerAlias;
                        }
                        break;
                        case "CalleeMailboxAlias":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            calleeAlias = reader.Value;
                            target.arlhd = calleeAlias;
                        }
                        break;
                        // Both legacy DN values are copied verbatim, like the other string fields.
                        case "CallerLegacyExchangeDN":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            callerDn = reader.Value;
                            target.ybegr = callerDn;
                        }
                        break;
                        case "CalleeLegacyExchangeDN":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            calleeDn = reader.Value;
                            target.osang = calleeDn;
                        }
                        break;
                        case "AutoAttendantName":
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            autoAttendantName = reader.Value;
                            target.pqpuy = autoAttendantName;
                        }
                        break;
                        // The nested metrics are parsed through a subtree reader limited to this
                        // element, so that serializer cannot consume sibling children. Its result
                        // replaces ozodm, and bhzob is then called on the outer reader with the
                        // same element name.
                        case "AudioQualityMetrics":
                        audioQualitySerializer = AudioQualityMetricsSerializer.GetInstance("AudioQualityMetrics");
                        target.ozodm = audioQualitySerializer.wfwje(reader.ReadSubtree());
                        bhzob(reader, "AudioQualityMetrics");
                        break;
                        case "CreationTime":
                        // An empty <CreationTime/> leaves jvfrg as it was, matching the other
                        // guarded cases.
                        if(reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            creationTime = reader.Value;
                            // The creation time follows the same invariant parsing as the call
                            // start time.
                            target.jvfrg = System.Convert.ToDateTime(creationTime,
                                System.Globalization.CultureInfo.InvariantCulture);
                        }
                        break;
                    }
                }
                // As in the other serializers here, each pass ends by checking tmjpg and
                // optionally calling kauyc before xjgse decides whether another node is processed.
                if(tmjpg)
                    kauyc(reader);
            }
            while(xjgse(reader));
        }
    }
}
