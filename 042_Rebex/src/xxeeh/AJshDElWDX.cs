/*
 * Reads XML for mail-rule actions, folder targets, named folders, message tracking report
 * responses and delivery reports into plain value objects, with one parser class per element kind,
 * all built on the base qcrqy<T>. Each parser is obtained through a static factory that first asks
 * ishkr for an instance already registered for that type and element name, and creates and
 * registers a new one only when none is found. Parsing happens in mtkvd: it positions the reader
 * with gzoxv and mpjoc, then walks nodes while tlkha allows, dispatching on each node's local
 * name. Nested elements are handed as subtrees to other parsers' psqsz, and repeated children are
 * gathered into lists and stored as arrays.
 */
using System;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// EWS related classes
/// </summary>
namespace xxeeh {

	/// <summary>
	/// Class which represents the actions element of a rule
	/// </summary>
	internal class sanca : qcrqy<mrbhf> {

		/// <param name="elementName"> elementName </param>
		/// <returns> class instance </returns>
		public static sanca lpcbb(string elementName) {

            // The lookup is given both the type and the element name; only when it yields null is
            // a new instance built and registered through tznpd, so later calls with the same name
            // can find it.
            sanca t = ishkr.iscur<sanca>(elementName);
            if (t == null) {
                t = new sanca(elementName);
                ishkr.tznpd(t);
            }
			return t;
		}


		/// <summary>
		/// Holds whichever folder-target parser was fetched last; it is reassigned on every
		/// CopyToFolder or MoveToFolder element rather than set in the constructor.
		/// </summary>
		private futtj folderIdElement = null;
		/// <summary>
		/// Reassigned for every Address entry of the recipient lists, each time through the zkzus
		/// factory.
		/// </summary>
		private zkzus addressElement = null;
		/// <summary>
		/// Set only when a ServerReplyWithMessage element is met.
		/// </summary>
		private wrgra messageElement = null;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="elementName"> Element name of the class instance </param>
		public sanca(string elementName) : base(elementName) {
		}

		/// <summary>
		/// Internal function used by deserializer.
		/// </summary>
		/// <param name="xr">XmlReader</param>
		/// <param name="p">XML data is loaded into this property.</param>
		public override void mtkvd(XmlReader xr, mrbhf p) {
            // gzoxv decides whether the reader must first be advanced with mpjoc before any node
            // is examined; every mtkvd in this namespace opens with this same sequence.
            bool moveFirst = gzoxv(xr);
            if (moveFirst) {
                mpjoc(xr);
            } //if

            do {
                // Only element and attribute nodes are dispatched; text, whitespace and end tags
                // fall through to the advance step at the bottom of the loop.
                if (((xr.NodeType == XmlNodeType.Element) || (xr.NodeType == XmlNodeType.Attribute))) {
                    // Names not listed in the cases are ignored and passed over by the advance
                    // step.
                    switch (xr.LocalName) {
                        case "AssignCategories":
                            // Categories are read through a separate subtree reader, which cannot
                            // move past the end of AssignCategories; for each String child one
                            // Read moves onto its text node, whose Value is kept.
                            XmlReader xr7 = xr.ReadSubtree();
                            List<string> strCol = new List<string>();
                            while (qrwkp(xr7)) {
                                if (xr.NodeType == XmlNodeType.Element) {
                                    if (xr7.LocalName == "String") {
                                        xr7.Read();
                                        string propVal = xr7.Value;
                                        strCol.Add(propVal);
                                    } //if
                                } //if

                                mpjoc(xr7);
                            } //while

                            // Stored even when no String entries were found, in which case rxiex
                            // becomes an empty array rather than null.
                            p.rxiex = strCol.ToArray();
                            break;
                        case "CopyToFolder":
                            // The nested folder target is parsed by the futtj parser from its own
                            // subtree, and jkkwj is then called on the outer reader with the same
                            // element name.
                            folderIdElement = futtj.pbarn("CopyToFolder");
                            p.ktcoi = folderIdElement.psqsz(xr.ReadSubtree());
                            jkkwj(xr, "CopyToFolder");
                            break;
                        case "Delete":
                            // An empty element such as <Delete/> leaves both fxibz and its
                            // companion flag aetyu untouched; for <Delete>true</Delete>, Read
                            // lands on the text node, Value is "true", and fxibz and aetyu both
                            // become true.
                            if (xr.IsEmptyElement == false) {
                                xr.Read();
                                string propVal = xr.Value;
                                // Convert.ToBoolean accepts only "true" or "false" in any letter
                                // case; other text such as "1" raises FormatException, which is
                                // not caught here.
                                p.fxibz = Convert.ToBoolean(propVal);
                                // The companion flag records that a value was actually present, so
                                // a false value can be told apart from an omitted element.
                                p.aetyu = true;
                            } //if
                            break;
                        case "ForwardToRecipients":
                            // Each Address child becomes one pzsti through the zkzus parser;
                            // entries keep document order in hoqms.
                            XmlReader xr15 = xr.ReadSubtree();
                            List<pzsti> lkCol3 = new List<pzsti>();
                            while (qrwkp(xr15)) {
                                if (xr.NodeType == XmlNodeType.Element) {
                                    if (xr15.LocalName == "Address") {
                                        addressElement = zkzus.ziicp("Address");
                                        lkCol3.Add(addressElement.psqsz(xr15.ReadSubtree()));
                                        jkkwj(xr, "Address");
                                    } //if
                                } //if

                                // mpjoc moves the subtree reader on so qrwkp can test the next
                                // node; children not named Address are passed over this way.
                                mpjoc(xr15);
                            } //while

                            // An element with no Address children yields an empty array here.
                            p.hoqms = lkCol3.ToArray();
                            break;
                        case "ForwardAsAttachmentToRecipients":
                            // Same collection pattern as ForwardToRecipients, but the results go
                            // to tagey.
                            XmlReader xrAtti = xr.ReadSubtree();
                            List<pzsti> lkColAttri = new List<pzsti>();
                            while (qrwkp(xrAtti)) {
                                if (xr.NodeType == XmlNodeType.Element) {
                                    if (xrAtti.LocalName == "Address") {
                                        addressElement = zkzus.ziicp("Address");
                                        lkColAttri.Add(addressElement.psqsz(xrAtti.ReadSubtree()));
                                        jkkwj(xr, "Address");
                                    } //if
                                } //if

                                mpjoc(xrAtti);
                            } //while

                            p.tagey = lkColAttri.ToArray();
                            break;
                        case "MarkImportance":
                            if (xr.IsEmptyElement == false) {
                                xr.Read();
                                string propVal = xr.Value;
                                // The importance text is converted by kxpay.urjxj, and cddyl then
                                // marks ypupv as set.
                                p.ypupv = kxpay.urjxj(propVal);
                                p.cddyl = true;
                            } //if
                            break;
                        case "MarkAsRead":
                            if (xr.IsEmptyElement == false) {
                                xr.Read();
                                string propVal = xr.Value;
                                p.hyits = Convert.ToBoolean(propVal);
                                p.ceohy = true;
                            } //if
                            break;
                        case "MoveToFolder":
                            // Uses the same futtj parser type as CopyToFolder, but the result
                            // lands in zuhpg.
                            folderIdElement = futtj.pbarn("MoveToFolder");
                            p.zuhpg = folderIdElement.psqsz(xr.ReadSubtree());
                            jkkwj(xr, "MoveToFolder");
                            break;
                        case "PermanentDelete":
                            if (xr.IsEmptyElement == false) {
                                xr.Read();
                                string propVal = xr.Value;
                                // <PermanentDelete>false</PermanentDelete> gives zdbkr false with
                                // xpyhm true, which differs from an omitted element, where xpyhm
                                // stays false.
                                p.zdbkr = Convert.ToBoolean(propVal);
                                p.xpyhm = true;
                            } //if
                            break;
                        case "RedirectToRecipients":
                            // Redirect recipients are gathered like the forward lists and stored
                            // in eckym.
                            XmlReader xr23 = xr.ReadSubtree();
                            List<pzsti> lkCol8 = new List<pzsti>();
                            while (qrwkp(xr23)) {
                                if (xr.NodeType == XmlNodeType.Element) {
                                    if (xr23.LocalName == "Address") {
                                        addressElement = zkzus.ziicp("Address");
                                        lkCol8.Add(addressElement.psqsz(xr23.ReadSubtree()));
                                        jkkwj(xr, "Address");
                                    } //if
                                } //if

                                mpjoc(xr23);
                            } //while

                            p.eckym = lkCol8.ToArray();
                            break;
                        case "SendSMSAlertToRecipients":
                            // SMS alert recipients are gathered the same way and stored in ooodw.
                            XmlReader xr26 = xr.ReadSubtree();
                            List<pzsti> lkCol9 = new List<pzsti>();
                            while (qrwkp(xr26)) {
                                if (xr.NodeType == XmlNodeType.Element) {
                                    if (xr26.LocalName == "Address") {
                                        addressElement = zkzus.ziicp("Address");
                                        lkCol9.Add(addressElement.psqsz(xr26.ReadSubtree()));
                                        jkkwj(xr, "Address");
                                    } //if
                                } //if

                                mpjoc(xr26);
                            } //while

                            p.ooodw = lkCol9.ToArray();
                            break;
                        case "ServerReplyWithMessage":
                            // The reply message is parsed by the wrgra parser from its own subtree
                            // into zhfub.
                            messageElement = wrgra.sdukf("ServerReplyWithMessage");
                            p.zhfub = messageElement.psqsz(xr.ReadSubtree());
                            jkkwj(xr, "ServerReplyWithMessage");
                            break;
                        case "StopProcessingRules":
                            if (xr.IsEmptyElement == false) {
                                xr.Read();
                                string propVal = xr.Value;
                                // Same pattern as the other flags: dzdyz holds the parsed value
                                // and cfrgj marks it present.
                                p.dzdyz = Convert.ToBoolean(propVal);
                                p.cfrgj = true;
                            } //if
                            break;
                    }  //switch
                } //if

                // nkzhl, a base member, decides whether the reader is moved on after a node is
                // handled; tlkha then decides whether another node remains to examine.
                if (nkzhl) {
                    mpjoc(xr);
                } //if
            } while (tlkha(xr));
        }

	}

	/// <summary>
	/// Class which represents a target folder ID element
	/// </summary>
	internal class futtj : qcrqy<vtpbs> {

		/// <param name="elementName"> elementName </param>
		/// <returns> class instance </returns>
		public static futtj pbarn(string elementName) {

            // Same create-or-reuse lookup as the other factories, here for the folder-target
            // parser.
            futtj t = ishkr.iscur<futtj>(elementName);
            if (t == null) {
                t = new futtj(elementName);
                ishkr.tznpd(t);
            }
			return t;
		}


		/// <summary>
		/// The three fields hold the parser last used for each alternative form of folder target.
		/// </summary>
		private alszd folderIdElement = null;
		private abuiv addressListIdElement = null;
		private ihfuj distinguishedFolderIdElement = null;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="elementName"> Element name of the class instance </param>
		public futtj(string elementName) : base(elementName) {
		}

		/// <summary>
		/// Internal function used by deserializer.
		/// </summary>
		/// <param name="xr">XmlReader</param>
		/// <param name="p">XML data is loaded into this property.</param>
		public override void mtkvd(XmlReader xr, vtpbs p) {
            bool moveFirst = gzoxv(xr);
            if (moveFirst) {
                mpjoc(xr);
            } //if

            do {
                if (((xr.NodeType == XmlNodeType.Element) || (xr.NodeType == XmlNodeType.Attribute))) {
                    switch (xr.LocalName) {
                        // All three cases write rejan, so if more than one form appears the one
                        // read last wins; for FolderId followed by DistinguishedFolderId, rejan
                        // ends up with the distinguished-folder value.
                        case "FolderId":
                            folderIdElement = alszd.jozcq("FolderId");
                            p.rejan = folderIdElement.psqsz(xr.ReadSubtree());
                            jkkwj(xr, "FolderId");
                            break;
                        case "AddressListId":
                            addressListIdElement = abuiv.jfumc("AddressListId");
                            // rejan takes results from three different parsers, so its declared
                            // type must accept each of their psqsz results.
                            p.rejan = addressListIdElement.psqsz(xr.ReadSubtree());
                            jkkwj(xr, "AddressListId");
                            break;
                        case "DistinguishedFolderId":
                            distinguishedFolderIdElement = ihfuj.lpdne("DistinguishedFolderId");
                            p.rejan = distinguishedFolderIdElement.psqsz(xr.ReadSubtree());
                            jkkwj(xr, "DistinguishedFolderId");
                            break;
                    }  //switch
                } //if

                if (nkzhl) {
                    mpjoc(xr);
                } //if
            } while (tlkha(xr));
        }

	}



	/// <summary>
	/// Class which represents a named folder ID element
	/// </summary>
	internal class duqny : qcrqy<qgwvx> {

		/// <param name="elementName"> elementName </param>
		/// <returns> class instance </returns>
		public static duqny fbsqo(string elementName) {

            // Same create-or-reuse lookup as the other factories.
            duqny t = ishkr.iscur<duqny>(elementName);
            if (t == null) {
                t = new duqny(elementName);
                ishkr.tznpd(t);
            }
			return t;
		}


		/// <summary>
		/// Created once in the constructor and reused for every node whose name is not Name.
		/// </summary>
		private futtj folderElement = null;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="elementName"> Element name of the class instance </param>
		public duqny(string elementName) : base(elementName) {
			// The folder-target parser is requested with a null element name, so the lookup and
			// any registration use null instead of a tag name.
			folderElement = futtj.pbarn(null);
		}

		/// <summary>
		/// Internal function used by deserializer.
		/// </summary>
		/// <param name="xr">XmlReader</param>
		/// <param name="p">XML data is loaded into this property.</param>
		public override void mtkvd(XmlReader xr, qgwvx p) {
            bool moveFirst = gzoxv(xr);
            if (moveFirst) {
                mpjoc(xr);
            } //if

            do {
                if (((xr.NodeType == XmlNodeType.Element) || (xr.NodeType == XmlNodeType.Attribute))) {
                    switch (xr.LocalName) {
                        case "Name":
                            // ReadContentAsString reads the value at the current position; on an
                            // attribute node that is the attribute's text.
                            p.gswku = xr.ReadContentAsString();
                            break;
                        default:
                            // Any other node is handed to the folder-target parser with the same
                            // object, which compiles because qgwvx is accepted where futtj expects
                            // a vtpbs, so FolderId, AddressListId or DistinguishedFolderId fill
                            // rejan on this object.
                            folderElement.mtkvd(xr, p);
                            break;
                    }  //switch
                } //if

                if (nkzhl) {
                    mpjoc(xr);
                } //if
            } while (tlkha(xr));
        }

	}

	/// <summary>
	/// Class which represents the 'Message Tracking Report' element
	/// </summary>
	internal class oddfv : qcrqy<kryjm> {

		/// <param name="elementName"> elementName </param>
		/// <returns> class instance </returns>
		public static oddfv hcnlc(string elementName) {

            // Same create-or-reuse lookup as the other factories.
            oddfv t = ishkr.iscur<oddfv>(elementName);
            if (t == null) {
                t = new oddfv(elementName);
                ishkr.tznpd(t);
            }
			return t;
		}


		/// <summary>
		/// Built in the constructor; receives every node that none of the named cases claims.
		/// </summary>
		private brpvm responseElement = null;
		/// <summary>
		/// Holds the bflxr parser last used for MessageTrackingReport.
		/// </summary>
		private bflxr reportElement = null;
		private uzeim errorElement = null;
		private edruc propertyElement = null;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="elementName"> Element name of the class instance </param>
		public oddfv(string elementName) : base(elementName) {
			// Looked up with a null name, like the folder parser in duqny.
			responseElement = brpvm.vtrgv(null);
		}

		/// <summary>
		/// Internal function used by deserializer.
		/// </summary>
		/// <param name="xr">XmlReader</param>
		/// <param name="p">XML data is loaded into this property.</param>
		public override void mtkvd(XmlReader xr, kryjm p) {
            bool moveFirst = gzoxv(xr);
            if (moveFirst) {
                mpjoc(xr);
            } //if

            do {
                if (((xr.NodeType == XmlNodeType.Element) || (xr.NodeType == XmlNodeType.Attribute))) {
                    switch (xr.LocalName) {
                        case "MessageTrackingReport":
                            // The report body is parsed by bflxr from its own subtree into rwrjp.
                            reportElement = bflxr.shegr("MessageTrackingReport");
                            p.rwrjp = reportElement.psqsz(xr.ReadSubtree());
                            jkkwj(xr, "MessageTrackingReport");
                            break;
                        case "Diagnostics":
                            // Diagnostics are String children collected as in AssignCategories; an
                            // element with no String entries yields an empty array in zukjv.
                            XmlReader xrDiag = xr.ReadSubtree();
                            List<string> strColDiag = new List<string>();
                            while (qrwkp(xrDiag)) {
                                if (xr.NodeType == XmlNodeType.Element) {
                                    if (xrDiag.LocalName == "String") {
                                        xrDiag.Read();
                                        string propVal = xrDiag.Value;
                                        strColDiag.Add(propVal);
                                    } //if
                                } //if

                                mpjoc(xrDiag);
                            } //while

                            p.zukjv = strColDiag.ToArray();
                            break;
                        case "Errors":
                            // Only ArrayOfTrackingPropertiesType children count; each becomes one
                            // pwrdb in gngqf, in document order.
                            XmlReader xrError = xr.ReadSubtree();
                            List<pwrdb> errorD = new List<pwrdb>();
                            while (qrwkp(xrError)) {
                                if (xr.NodeType == XmlNodeType.Element) {
                                    if (xrError.LocalName == "ArrayOfTrackingPropertiesType") {
                                        errorElement = uzeim.tffbz("ArrayOfTrackingPropertiesType");
                                        errorD.Add(errorElement.psqsz(xrError.ReadSubtree()));
                                        jkkwj(xr, "ArrayOfTrackingPropertiesType");
                                    } //if
                                } //if

                                mpjoc(xrError);
                            } //while

                            p.gngqf = errorD.ToArray();
                            break;
                        case "Properties":
                            // Each TrackingPropertyType child becomes one xfvpp through edruc;
                            // children with other names are passed over by mpjoc.
                            XmlReader xrP = xr.ReadSubtree();
                            List<xfvpp> lkCol = new List<xfvpp>();
                            while (qrwkp(xrP)) {
                                if (xr.NodeType == XmlNodeType.Element) {
                                    if (xrP.LocalName == "TrackingPropertyType") {
                                        propertyElement = edruc.lwnuh("TrackingPropertyType");
                                        lkCol.Add(propertyElement.psqsz(xrP.ReadSubtree()));
                                        jkkwj(xr, "TrackingPropertyType");
                                    } //if
                                } //if

                                mpjoc(xrP);
                            } //while

                            p.bpmff = lkCol.ToArray();
                            break;
                        default:
                            // Unmatched names go to the brpvm parser with the same object, which
                            // compiles because kryjm is accepted where that parser's type is
                            // expected.
                            responseElement.mtkvd(xr, p);
                            break;
                    }  //switch
                } //if

                if (nkzhl) {
                    mpjoc(xr);
                } //if
            } while (tlkha(xr));
        }

	}

	/// <summary>
	/// Class which represents the 'Delivery Report' element
	/// </summary>
	internal class bflxr : qcrqy<jtftj> {

		/// <param name="elementName"> elementName </param>
		/// <returns> class instance </returns>
		public static bflxr shegr(string elementName) {

            // Same create-or-reuse lookup as the other factories.
            bflxr t = ishkr.iscur<bflxr>(elementName);
            if (t == null) {
                t = new bflxr(elementName);
                ishkr.tznpd(t);
            }
			return t;
		}


		/// <summary>
		/// Shared by Sender, PurportedSender and every OriginalRecipients Address, and reassigned
		/// each time.
		/// </summary>
		private zkzus addressElement = null;
		private qvnwk trackingEventElement = null;
		private edruc propertyElement = null;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="elementName"> Element name of the class instance </param>
		public bflxr(string elementName) : base(elementName) {
		}

		/// <summary>
		/// Internal function used by deserializer.
		/// </summary>
		/// <param name="xr">XmlReader</param>
		/// <param name="p">XML data is loaded into this property.</param>
		public override void mtkvd(XmlReader xr, jtftj p) {
            bool moveFirst = gzoxv(xr);
            if (moveFirst) {
                mpjoc(xr);
            } //if

            do {
                if (((xr.NodeType == XmlNodeType.Element) || (xr.NodeType == XmlNodeType.Attribute))) {
                    switch (xr.LocalName) {
                        case "Sender":
                            // Sender and PurportedSender use the same address parser type under
                            // different element names and fill gsajk and qdbpp.
                            addressElement = zkzus.ziicp("Sender");
                            p.gsajk = addressElement.psqsz(xr.ReadSubtree());
                            jkkwj(xr, "Sender");
                            break;
                        case "PurportedSender":
                            addressElement = zkzus.ziicp("PurportedSender");
                            p.qdbpp = addressElement.psqsz(xr.ReadSubtree());
                            jkkwj(xr, "PurportedSender");
                            break;
                        case "Subject":
                            // Subject has no companion flag; an empty <Subject/> leaves miran as
                            // it was instead of setting it to an empty string.
                            if (xr.IsEmptyElement == false) {
                                xr.Read();
                                string propVal = xr.Value;
                                p.miran = propVal;
                            } //if
                            break;
                        case "SubmitTime":
                            if (xr.IsEmptyElement == false) {
                                xr.Read();
                                string propVal = xr.Value;
                                // Convert.ToDateTime parses with the current culture's formats and
                                // raises FormatException for text it cannot parse; hvbxa then
                                // marks gxmfk as set.
                                p.gxmfk = Convert.ToDateTime(propVal);
                                p.hvbxa = true;
                            } //if
                            break;
                        case "OriginalRecipients":
                            // Original recipients become pzsti entries in gzksx, in document
                            // order.
                            XmlReader xrOrigRecp = xr.ReadSubtree();
                            List<pzsti> tmpL = new List<pzsti>();
                            while (qrwkp(xrOrigRecp)) {
                                if (xr.NodeType == XmlNodeType.Element) {
                                    if (xrOrigRecp.LocalName == "Address") {
                                        addressElement = zkzus.ziicp("Address");
                                        tmpL.Add(addressElement.psqsz(xrOrigRecp.ReadSubtree()));
                                        jkkwj(xr, "Address");
                                    } //if
                                } //if

                                mpjoc(xrOrigRecp);
                            } //while

                            p.gzksx = tmpL.ToArray();
                            break;
                        case "RecipientTrackingEvents":
                            // Each RecipientTrackingEvent child is parsed by qvnwk into one mumza
                            // and kept in document order in wqolb.
                            XmlReader xrRecpTrckEve = xr.ReadSubtree();
                            List<mumza> tmpCol = new List<mumza>();
                            while (qrwkp(xrRecpTrckEve)) {
                                if (xr.NodeType == XmlNodeType.Element) {
                                    if (xrRecpTrckEve.LocalName == "RecipientTrackingEvent") {
                                        trackingEventElement = qvnwk.hjiob("RecipientTrackingEvent");
                                        tmpCol.Add(trackingEventElement.psqsz(xrRecpTrckEve.ReadSubtree()));
                                        jkkwj(xr, "RecipientTrackingEvent");
                                    } //if
                                } //if

                                mpjoc(xrRecpTrckEve);
                            } //while

                            p.wqolb = tmpCol.ToArray();
                            break;
                        case "Properties":
                            // Same as the Properties case of oddfv, but the results go to sogqn.
                            XmlReader xrRecPro = xr.ReadSubtree();
                            List<xfvpp> tmpCo2 = new List<xfvpp>();
                            while (qrwkp(xrRecPro)) {
                                if (xr.NodeType == XmlNodeType.Element) {
                                    if (xrRecPro.LocalName == "TrackingPropertyType") {
                                        propertyElement = edruc.lwnuh("TrackingPropertyType");
                                        tmpCo2.Add(propertyElement.psqsz(xrRecPro.ReadSubtree()));
                                        jkkwj(xr, "TrackingPropertyType");
                                    } //if
                                } //if

                                mpjoc(xrRecPro);
                            } //while

                            p.sogqn = tmpCo2.ToArray();
                            break;
                    }  //switch
                } //if

                // Same advance-and-continue step as in the other parsers.
                if (nkzhl) {
                    mpjoc(xr);
                } //if
            } while (tlkha(xr));
        }

	}
}
