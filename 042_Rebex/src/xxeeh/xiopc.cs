/*
 * Fills a gqffe object from one XML element by checking each child's local name and storing what
 * it finds in the matching field. Nested structures such as the recipient address and the
 * out-of-office block are handed to the zkzus and jmusw readers, which parse the child through
 * ReadSubtree and return a finished object. Simple children are read as text and converted with
 * ontay.accls or Convert. Each boolean and integer value also sets a companion flag, so callers
 * can tell an element that was sent from one that was left at its default. Reader instances come
 * from kbjqy, which looks one up by element name before building a new one.
 */
using Rebex.Net;
using Rebex.Mail;
using System.Xml;
using System;


namespace xxeeh {
    /// <summary>
    /// MailTipsType element reader.
    /// </summary>
    internal class xiopc : qcrqy<gqffe> {
        /// <summary>
        /// EmailAddressType element reader.
        /// </summary>
        private zkzus goywr;

        /// <summary>
        /// OutOfOfficeType element reader.
        /// </summary>
        private jmusw mibmt;

        /// <summary>
        /// No child readers are created here; each one is fetched by its own factory when its
        /// element first appears during mtkvd.
        /// </summary>
        public xiopc(string elementName) : base(elementName) {
        }

		/// <summary>
		/// Creates an instance of an object that can be used to deserialize XML into a gqffe object.
		/// </summary>
		/// <param name="elementName">Name of element.</param>
		/// <returns>Serializer.</returns>
		public static xiopc kbjqy(string elementName) {
            // Asks ishkr.iscur for a reader already registered under this element name; only if
            // that returns null is a new one built and passed to ishkr.tznpd.
            xiopc xiopc = ishkr.iscur<xiopc>(elementName);
            if (xiopc == null) {
                xiopc = new xiopc(elementName);
                ishkr.tznpd(xiopc);
            }
            return xiopc;
        }

		/// <summary>
		/// Deserializes XML.
		/// </summary>
		/// <param name="reader">XML to deserialize.</param>
		/// <param name="outputObject">Pointer to output object.</param>
		public override void mtkvd(XmlReader reader, gqffe outputObject) {
            if (gzoxv(reader)) {
                mpjoc(reader);
            }
            // Because this is a do-while, the current node is examined once before tlkha is first
            // called.
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    string value;
                    // A name that matches no case is ignored, so unexpected children leave the
                    // output unchanged.
                    switch (localName) {
                        case "RecipientAddress":
                            // The field keeps the last reader used; each RecipientAddress
                            // occurrence fetches it again and replaces knrit with a newly parsed
                            // object.
                            goywr = zkzus.ziicp("RecipientAddress");
                            outputObject.knrit = goywr.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "RecipientAddress");
                            break;
                        case "PendingMailTips":
                            // For an empty element such as <PendingMailTips/>, Read is skipped and
                            // huaqc keeps its previous value.
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                value = reader.Value;
                                outputObject.huaqc = ontay.accls(value);
                            }
                            break;
                        case "OutOfOffice":
                            mibmt = jmusw.zsrro("OutOfOffice");
                            outputObject.vtsoi = mibmt.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "OutOfOffice");
                            break;
                        case "MailboxFull":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                value = reader.Value;
                                // Convert.ToBoolean goes through Boolean.Parse, so "true" or
                                // "False" are accepted in any letter case, while "1" throws a
                                // FormatException.
                                outputObject.lusrz = Convert.ToBoolean(value);
                                // Set only after the conversion succeeds, so a failed parse or an
                                // empty element leaves the flag false.
                                outputObject.tvloz = true;
                            }
                            break;
                        case "CustomMailTip":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                value = reader.Value;
                                outputObject.shgmd = value;
                            }
                            break;
                        case "TotalMemberCount":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                value = reader.Value;
                                // For example, "25" stores 25 and sets tslfl; "abc" throws a
                                // FormatException and "3000000000" throws an OverflowException,
                                // leaving the flag untouched.
                                outputObject.xnkjt = Convert.ToInt32(value);
                                outputObject.tslfl = true;
                            }
                            break;
                        case "ExternalMemberCount":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                value = reader.Value;
                                outputObject.veeju = Convert.ToInt32(value);
                                outputObject.myhfs = true;
                            }
                            break;
                        case "MaxMessageSize":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                value = reader.Value;
                                outputObject.agtcy = Convert.ToInt32(value);
                                outputObject.punxe = true;
                            }
                            break;
                        case "DeliveryRestricted":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                value = reader.Value;
                                outputObject.duanq = Convert.ToBoolean(value);
                                outputObject.whfky = true;
                            }
                            break;
                        case "IsModerated":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                value = reader.Value;
                                outputObject.selfd = Convert.ToBoolean(value);
                                outputObject.junas = true;
                            }
                            break;
                        case "InvalidRecipient":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                value = reader.Value;
                                outputObject.blxtq = Convert.ToBoolean(value);
                                outputObject.dmgyh = true;
                            }
                            break;
                        case "Scope":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                value = reader.Value;
                                // Scope is stored as a plain integer with no range check, so any
                                // value that fits in an int is accepted.
                                outputObject.cylsx = Convert.ToInt32(value);
                                outputObject.goxpo = true;
                            }
                            break;
                    }
                }
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
	}
}
