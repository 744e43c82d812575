/*
 * Fills a utfem object from the XML of one group, copying the text of each recognised child
 * element into a matching field. rally hands out a parser instance for a name through nddso, and
 * uyzam does the reading: it steps through p0 using the inherited qqgqu, uzcoh, ibdvv and ovvrv,
 * and for each known element name reads the text node that follows. Converted values (group type,
 * two booleans, a join date) are stored together with a flag set to true, while strings are stored
 * as read.
 */
namespace alvodor {
    using System.Xml;
    using System;

    internal class bnbfy : loqhh<utfem> {
        /// <summary>
        /// Looks up a parser for the name p0 through nddso.peips. When that yields null, a new one
        /// is built, passed to nddso.qovip and returned, so the caller always receives a non-null
        /// instance.
        /// </summary>
        public static bnbfy rally(string p0) {
            bnbfy @as = nddso.peips<bnbfy>(p0);
            if (@as == null) {
                @as = new bnbfy(p0);
                nddso.qovip(@as);
            }

            return @as;
        }

        public bnbfy(string p0) : base(p0) {
        }

        public override void uyzam(XmlReader p0, utfem p1) {
            // uzcoh runs once before the loop only when qqgqu(p0) holds. The do-while then handles
            // the current node before ovvrv is first consulted, so the starting node is always
            // examined.
            if (qqgqu(p0)) {
                uzcoh(p0);
            }

            do {
                // Element and attribute nodes are matched by local name only, so a namespace
                // prefix does not change which case runs. Names not listed fall through the switch
                // and leave p1 unchanged.
                if (p0.NodeType == XmlNodeType.Element
                    || p0.NodeType == XmlNodeType.Attribute) {
                    switch (p0.LocalName) {
                        case "Alias": {
                                // An empty element such as <Alias/> has no text node, so the field
                                // keeps its previous value. Otherwise Read moves to the child node
                                // and its Value is taken: <Alias>sales</Alias> stores sales.
                                if (p0.IsEmptyElement) {
                                    break;
                                }

                                p0.Read();
                                var alias = p0.Value;
                                p1.aljxo = alias;
                                break;
                            }

                        case "CalendarUrl": {
                                if (p0.IsEmptyElement) {
                                    break;
                                }

                                p0.Read();
                                var calendarUrl = p0.Value;
                                p1.vcuar = calendarUrl;
                                break;
                            }

                        case "DisplayName": {
                                if (p0.IsEmptyElement) {
                                    break;
                                }

                                p0.Read();
                                var displayName = p0.Value;
                                p1.yrgav = displayName;
                                break;
                            }

                        case "ExternalDirectoryObjectId": {
                                if (p0.IsEmptyElement) {
                                    break;
                                }

                                p0.Read();
                                var externalId = p0.Value;
                                p1.fakro = externalId;
                                break;
                            }

                        case "GroupType": {
                                if (p0.IsEmptyElement) {
                                    break;
                                }

                                p0.Read();
                                var groupType = p0.Value;
                                // The text passes through mxeel.qvgcr before storage. cdful is set
                                // only after that call returns, so an exception during conversion
                                // leaves the flag as it was.
                                p1.lbatd = mxeel.qvgcr(groupType);
                                p1.cdful = true;
                                break;
                            }

                        case "InboxUrl": {
                                if (p0.IsEmptyElement) {
                                    break;
                                }

                                p0.Read();
                                var inboxUrl = p0.Value;
                                p1.eymuq = inboxUrl;
                                break;
                            }

                        case "IsMember": {
                                if (p0.IsEmptyElement) {
                                    break;
                                }

                                p0.Read();
                                var isMember = p0.Value;
                                // Convert.ToBoolean accepts true or false in any letter case, and
                                // any other text throws FormatException before ctcho is set. For
                                // <IsMember>True</IsMember>, both etxji and ctcho become true.
                                p1.etxji = Convert.ToBoolean(isMember);
                                p1.ctcho = true;
                                break;
                            }

                        case "IsPinned": {
                                if (p0.IsEmptyElement) {
                                    break;
                                }

                                p0.Read();
                                var isPinned = p0.Value;
                                p1.nlmgm = Convert.ToBoolean(isPinned);
                                p1.twhmx = true;
                                break;
                            }

                        case "JoinDate": {
                                if (p0.IsEmptyElement) {
                                    break;
                                }

                                p0.Read();
                                var joinDate = p0.Value;
                                // Convert.ToDateTime parses with the current culture's rules, so
                                // the same text can give different dates under different culture
                                // settings. Text it cannot parse throws FormatException, and ztkrv
                                // stays unchanged.
                                p1.gdkrc = Convert.ToDateTime(joinDate);
                                p1.ztkrv = true;
                                break;
                            }

                        case "LegacyDn": {
                                if (p0.IsEmptyElement) {
                                    break;
                                }

                                p0.Read();
                                var legacyDn = p0.Value;
                                p1.ifpzs = legacyDn;
                                break;
                            }

                        case "PeopleUrl": {
                                if (p0.IsEmptyElement) {
                                    break;
                                }

                                p0.Read();
                                var peopleUrl = p0.Value;
                                p1.ybpgj = peopleUrl;
                                break;
                            }

                        case "PhotoUrl": {
                                if (p0.IsEmptyElement) {
                                    break;
                                }

                                p0.Read();
                                var photoUrl = p0.Value;
                                p1.ycicq = photoUrl;
                                break;
                            }

                        case "SmtpAddress": {
                                if (!p0.IsEmptyElement) {
                                    p0.Read();
                                    var smtpAddress = p0.Value;
                                    p1.trund = smtpAddress;
                                }

                                break;
                            }
                    }
                }

                // When the inherited ibdvv is set, uzcoh runs after every node, before ovvrv
                // decides whether another pass follows.
                if (ibdvv) {
                    uzcoh(p0);
                }
            }
            while (ovvrv(p0));
        }
    }
}
