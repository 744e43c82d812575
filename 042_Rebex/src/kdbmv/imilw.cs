/*
 * Parses delegate-user responses through three nested readers. DelegateUserResponseReader fills a
 * huppz, handing a DelegateUser child to DelegateUserReader and everything else to a zhxsz reader.
 * DelegateUserReader fills an ngzqj from UserId, DelegatePermissions and two Boolean flags, and
 * UserIdReader fills a jmxgx from five text children. Each reader moves through its element with
 * the same jxunj, yvdwq, mnarx and yqwke steps, and takes its child readers from a static
 * GetInstance by element name. GetInstance returns the instance kyvmi.pzgoh finds, or builds one
 * and registers it with kyvmi.dzxae.
 */
using kcbec;

using System;

namespace kdbmv {
    internal class DelegateUserResponseReader : wmkpm<huppz> {
        /// <summary>
        /// Created once in the constructor via zhxsz.jhuyf(null), and given every node other than
        /// DelegateUser.
        /// </summary>
        private zhxsz responseReader;

        private DelegateUserReader delegateUserReader;

        public static DelegateUserResponseReader GetInstance(string elementName) {
            DelegateUserResponseReader cached = kyvmi.pzgoh<DelegateUserResponseReader>(elementName);
            DelegateUserResponseReader result = cached;
            if ( result == null ) {
                result = new DelegateUserResponseReader(elementName);
                kyvmi.dzxae(result);
            }
            return result;
        }

        public DelegateUserResponseReader(string elementName) : base(elementName) {
            responseReader = zhxsz.jhuyf(null);
        }

        public override void acrsd(System.Xml.XmlReader reader, huppz target) {
            // As in the other readers, yvdwq runs once up front only when jxunj returns true. The
            // do-while visits at least one node before mnarx is consulted.
            bool started = jxunj(reader);
            if ( started ) {
                yvdwq(reader);
            }
            do {
                if ( (reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute) ) {
                    int match;
                    if ( reader.LocalName == "DelegateUser" ) {
                        match = 0;
                    }
                    else {
                        match = 1;
                    }
                    if ( match == 0 ) {
                        delegateUserReader = DelegateUserReader.GetInstance("DelegateUser");
                        // A second DelegateUser child would be parsed again and would overwrite
                        // beost.
                        target.beost = delegateUserReader.weocm(reader.ReadSubtree());
                        fwmup(reader, "DelegateUser");
                    }
                    else {
                        // Unmatched names are not dropped here: the zhxsz reader sees them with
                        // the same huppz target.
                        responseReader.acrsd(reader, target);
                    }
                }
                if ( yqwke ) {
                    yvdwq(reader);
                }
            } while ( mnarx(reader) );
        }
    }

    internal class DelegateUserReader : wmkpm<ngzqj> {
        /// <summary>
        /// userIdReader and permissionsReader are fetched again on each matching element, so only
        /// their last values remain.
        /// </summary>
        private UserIdReader userIdReader;

        private xqptc permissionsReader;

        public static DelegateUserReader GetInstance(string elementName) {
            DelegateUserReader cached = kyvmi.pzgoh<DelegateUserReader>(elementName);
            DelegateUserReader result = cached;
            if ( result == null ) {
                result = new DelegateUserReader(elementName);
                kyvmi.dzxae(result);
            }
            return result;
        }

        public DelegateUserReader(string elementName) : base(elementName) {
        }

        public override void acrsd(System.Xml.XmlReader reader, ngzqj target) {
            bool started = jxunj(reader);
            if ( started ) {
                yvdwq(reader);
            }
            do {
                if ( (reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute) ) {
                    switch ( reader.LocalName ) {
                        case "UserId":
                            userIdReader = UserIdReader.GetInstance("UserId");
                            target.kfgmc = userIdReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "UserId");
                            break;
                        case "DelegatePermissions":
                            permissionsReader = xqptc.bamjb("DelegatePermissions");
                            target.dccer = permissionsReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "DelegatePermissions");
                            break;
                        case "ReceiveCopiesOfMeetingMessages":
                            if ( !reader.IsEmptyElement ) {
                                reader.Read();
                                string receiveCopies = reader.Value;
                                // Convert.ToBoolean accepts only "true" or "false", in any letter
                                // case, and ignores surrounding whitespace. An input such as "1",
                                // or an empty
                                // <ReceiveCopiesOfMeetingMessages></ReceiveCopiesOfMeetingMessages>,
                                // throws FormatException before bmexg is set.
                                target.vmfse = System.Convert.ToBoolean(receiveCopies);
                                // bmexg becomes true only after a value has parsed, so a
                                // self-closing element leaves both vmfse and bmexg as they were.
                                target.bmexg = true;
                            }
                            break;
                        case "ViewPrivateItems":
                            if ( !reader.IsEmptyElement ) {
                                reader.Read();
                                string viewPrivate = reader.Value;
                                // Parsed the same way as above; kxbaq is set only after tytro has
                                // been assigned.
                                target.tytro = System.Convert.ToBoolean(viewPrivate);
                                target.kxbaq = true;
                            }
                            break;
                    }
                }
                if ( yqwke ) {
                    yvdwq(reader);
                }
            } while ( mnarx(reader) );
        }
    }

    /// <summary>
    /// Unrecognised names are ignored, and this reader passes no nodes on to another reader.
    /// </summary>
    internal class UserIdReader : wmkpm<jmxgx> {
        public static UserIdReader GetInstance(string elementName) {
            UserIdReader cached = kyvmi.pzgoh<UserIdReader>(elementName);
            UserIdReader result = cached;
            if ( result == null ) {
                result = new UserIdReader(elementName);
                kyvmi.dzxae(result);
            }
            return result;
        }

        public UserIdReader(string elementName) : base(elementName) {
        }

        public override void acrsd(System.Xml.XmlReader reader, jmxgx target) {
            bool started = jxunj(reader);
            if ( started ) {
                yvdwq(reader);
            }
            do {
                if ( (reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute) ) {
                    // SID, PrimarySmtpAddress, DisplayName and ExternalUserIdentity are copied as
                    // raw text. A self-closing element leaves its field unchanged, while an empty
                    // start and end tag pair stores "".
                    switch ( reader.LocalName ) {
                        case "SID":
                            if ( !reader.IsEmptyElement ) {
                                reader.Read();
                                string sid = reader.Value;
                                target.wjlir = sid;
                            }
                            break;
                        case "PrimarySmtpAddress":
                            if ( !reader.IsEmptyElement ) {
                                reader.Read();
                                string address = reader.Value;
                                target.aldps = address;
                            }
                            break;
                        case "DisplayName":
                            if ( !reader.IsEmptyElement ) {
                                reader.Read();
                                string displayName = reader.Value;
                                target.dsayw = displayName;
                            }
                            break;
                        case "DistinguishedUser":
                            if ( !reader.IsEmptyElement ) {
                                reader.Read();
                                string distinguishedUser = reader.Value;
                                // DistinguishedUser is the one converted value here. Its text goes
                                // through qfvfs.frquy, and xnygj is set to true only after that
                                // call returns.
                                target.iwgiy = qfvfs.frquy(distinguishedUser);
                                target.xnygj = true;
                            }
                            break;
                        case "ExternalUserIdentity":
                            if ( !reader.IsEmptyElement ) {
                                reader.Read();
                                string externalIdentity = reader.Value;
                                target.pvuwo = externalIdentity;
                            }
                            break;
                    }
                }
                if ( yqwke ) {
                    yvdwq(reader);
                }
            } while ( mnarx(reader) );
        }
    }
}
