/*
 * Reads a rule's action set into a typjp. Folder targets go to ewrvk parsers, the server reply to
 * a czfdu parser and every recipient list to lpvij parsers, each over a ReadSubtree reader;
 * category names are collected as plain strings. Each boolean or importance action stores its
 * value together with a companion flag set to true, so the flag records that the action appeared.
 * Empty scalar elements and unknown names leave the target untouched.
 */
using System;
using System.Xml;
using System.Collections.Generic;
namespace kdbmv {
    internal class wfiek : wmkpm<typjp> {
        #region Constructor
        private ewrvk folderParser;
        private lpvij addressParser;
        private czfdu replyParser;
        /// <summary>
        /// Returns what kyvmi.pzgoh yields for elementName, or, when that is null, a newly built
        /// wfiek after passing it to kyvmi.dzxae.
        /// </summary>
        public static wfiek pkeam(string elementName) {
            wfiek parser = kyvmi.pzgoh<wfiek>(elementName);
            if (parser == null) {
                parser = new wfiek(elementName);
                kyvmi.dzxae(parser);
            }
            return parser;
        }
        public wfiek(string elementName): base(elementName) { }
        #endregion
        public override void acrsd(XmlReader reader, typjp actions) {
            bool started=jxunj(reader);
            if (started) yvdwq(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "CopyToFolder":
                            // sdsro is called with the element's own name, CopyToFolder here and
                            // MoveToFolder below, so the kyvmi lookup is made per name; the parsed
                            // folder target lands in fealo.
                            folderParser = ewrvk.sdsro("CopyToFolder");
                            actions.fealo = folderParser.weocm(reader.ReadSubtree());
                            fwmup(reader, "CopyToFolder");
                            break;
                        case "Delete":
                            // An empty Delete element sets neither field, so pelre stays false and
                            // pdstn keeps its prior value.
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string value = (reader.Value);
                                // Convert.ToBoolean accepts only true or false, ignoring case and
                                // surrounding white space, so a value of 1 or 0 throws
                                // FormatException before pelre is set.
                                actions.pdstn = Convert.ToBoolean(value);
                                actions.pelre = true;
                            }
                            break;
                        case "ForwardAsAttachmentToRecipients":
                            XmlReader forwardAsAttachmentReader=reader.ReadSubtree();
                            List<bzdec> forwardAsAttachmentAddresses=new List<bzdec>();
                            // Every recipient list here has the same shape: a sub-reader over the
                            // list element, each Address child parsed into one bzdec, other
                            // children skipped, and the list stored as an array after the loop,
                            // empty when no Address appears.
                            while (biwiw(forwardAsAttachmentReader)) {
                                switch (reader.NodeType) {
                                    case XmlNodeType.Element:
                                        switch (forwardAsAttachmentReader.LocalName) {
                                            case "Address":
                                                addressParser = lpvij.wavix("Address");
                                                forwardAsAttachmentAddresses.Add(addressParser.weocm(forwardAsAttachmentReader.ReadSubtree()));
                                                fwmup(reader, "Address");
                                                break;
                                        }
                                        break;
                                }
                                yvdwq(forwardAsAttachmentReader);
                            }
                            // Assigned only after the loop, so a repeated list element replaces
                            // the earlier array instead of adding to it.
                            actions.wnmsj = forwardAsAttachmentAddresses.ToArray();
                            break;
                        case "ForwardToRecipients":
                            XmlReader forwardReader=reader.ReadSubtree();
                            List<bzdec> forwardAddresses=new List<bzdec>();
                            while (biwiw(forwardReader)) {
                                switch (reader.NodeType) {
                                    case XmlNodeType.Element:
                                        switch (forwardReader.LocalName) {
                                            case "Address":
                                                addressParser = lpvij.wavix("Address");
                                                forwardAddresses.Add(addressParser.weocm(forwardReader.ReadSubtree()));
                                                fwmup(reader, "Address");
                                                break;
                                        }
                                        break;
                                }
                                yvdwq(forwardReader);
                            }
                            // Plain forwarding targets go to rwgea, kept apart from the
                            // attachment-forwarding list in wnmsj.
                            actions.rwgea = forwardAddresses.ToArray();
                            break;
                        case "MarkImportance":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string value = (reader.Value);
                                // asvli.dvjbd converts the text to the importance value; vteui is
                                // set only after that call returns.
                                actions.eqdwy = asvli.dvjbd(value);
                                actions.vteui = true;
                            }
                            break;
                        case "MarkAsRead":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string value = (reader.Value);
                                // Same pattern as Delete: wgtry holds the value and gegwc records
                                // that MarkAsRead was present.
                                actions.wgtry = Convert.ToBoolean(value);
                                actions.gegwc = true;
                            }
                            break;
                        case "MoveToFolder":
                            folderParser = ewrvk.sdsro("MoveToFolder");
                            // Same folder parsing as CopyToFolder, looked up under the name
                            // MoveToFolder and stored in iemut.
                            actions.iemut = folderParser.weocm(reader.ReadSubtree());
                            fwmup(reader, "MoveToFolder");
                            break;
                        case "PermanentDelete":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string value = (reader.Value);
                                // unxyp takes the value and aubxe marks it as supplied; an empty
                                // element changes neither.
                                actions.unxyp = Convert.ToBoolean(value);
                                actions.aubxe = true;
                            }
                            break;
                        case "RedirectToRecipients":
                            XmlReader redirectReader=reader.ReadSubtree();
                            List<bzdec> redirectAddresses=new List<bzdec>();
                            while (biwiw(redirectReader)) {
                                switch (reader.NodeType) {
                                    case XmlNodeType.Element:
                                        switch (redirectReader.LocalName) {
                                            case "Address":
                                                addressParser = lpvij.wavix("Address");
                                                redirectAddresses.Add(addressParser.weocm(redirectReader.ReadSubtree()));
                                                fwmup(reader, "Address");
                                                break;
                                        }
                                        break;
                                }
                                yvdwq(redirectReader);
                            }
                            // Redirect targets are stored in fpzyh, separate from both forwarding
                            // lists.
                            actions.fpzyh = redirectAddresses.ToArray();
                            break;
                        case "SendSMSAlertToRecipients":
                            XmlReader smsReader=reader.ReadSubtree();
                            List<bzdec> smsAddresses=new List<bzdec>();
                            while (biwiw(smsReader)) {
                                switch (reader.NodeType) {
                                    case XmlNodeType.Element:
                                        switch (smsReader.LocalName) {
                                            case "Address":
                                                addressParser = lpvij.wavix("Address");
                                                smsAddresses.Add(addressParser.weocm(smsReader.ReadSubtree()));
                                                fwmup(reader, "Address");
                                                break;
                                        }
                                        break;
                                }
                                yvdwq(smsReader);
                            }
                            // SMS alert recipients go to hlmdd under the same Address-only rule.
                            actions.hlmdd = smsAddresses.ToArray();
                            break;
                        case "ServerReplyWithMessage":
                            replyParser = czfdu.aflis("ServerReplyWithMessage");
                            // The whole reply element is parsed by a czfdu parser into one value
                            // in gmwat.
                            actions.gmwat = replyParser.weocm(reader.ReadSubtree());
                            fwmup(reader, "ServerReplyWithMessage");
                            break;
                        case "StopProcessingRules":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string value = (reader.Value);
                                // veztg takes the value and irmjm marks it as supplied, following
                                // the same boolean pattern.
                                actions.veztg = Convert.ToBoolean(value);
                                actions.irmjm = true;
                            }
                            break;
                        case "AssignCategories":
                            XmlReader categoriesReader=reader.ReadSubtree();
                            List<string> categories=new List<string>();
                            // Each String child adds the value of the node read right after its
                            // start tag: with String children holding A and B, fyxlo becomes an
                            // array of A then B.
                            while (biwiw(categoriesReader)) {
                                switch (reader.NodeType) {
                                    case XmlNodeType.Element:
                                        switch (categoriesReader.LocalName) {
                                            case "String":
                                                categoriesReader.Read();
                                                string category = (categoriesReader.Value);
                                                categories.Add(category);
                                                break;
                                        }
                                        break;
                                }
                                yvdwq(categoriesReader);
                            }
                            actions.fyxlo = categories.ToArray();
                            break;
                    }
                }
                // yvdwq advances the reader here only when the inherited yqwke is set; mnarx then
                // decides whether another child is processed.
                if (yqwke) yvdwq(reader);
            } while (mnarx(reader));
        }
    }
}
