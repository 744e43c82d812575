/*
 * Reads XML into value objects, with one reader class for each element type. Each class has a
 * static factory that asks tjugs for an instance already registered under the element name, and
 * creates and registers a new one only when the lookup returns null. Parsing runs through pnnag,
 * which walks the current element's nodes and copies the children it knows into fields of the
 * passed value. Most classes hand every other element or attribute to a vmnyu reader built in
 * their constructor, and watlr drops them. Nested complex children are parsed by another reader
 * class from a ReadSubtree reader, and repeated children are gathered into a list and stored as an
 * array.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex.Net;

namespace rtuin
{
    #region Elements

    /// <summary>
    /// Reads a kczvr: the Persona child is parsed here and any other child goes to the fallback
    /// reader with the same value object.
    /// </summary>
    internal class ctwvj : dlzjm<kczvr>
    {
        /// <summary>
        /// Fallback for children this class does not name; built once in the constructor and shared
        /// by every pnnag call on this instance.
        /// </summary>
        vmnyu baseElement;
        /// <summary>
        /// Reassigned from the vvfvr factory each time a Persona child is met, so it only holds the
        /// reader used last.
        /// </summary>
        vvfvr personaElement;

        /// <summary>
        /// A null lookup result is the only path that builds an instance; after bxkbt registers it,
        /// a later call with the same name can get that object back instead of a new one.
        /// </summary>
        public static ctwvj arygf(string elementName)
        {
            ctwvj element = tjugs.dcvcu<ctwvj>(elementName);
            if (element == null)
            {
                element = new ctwvj(elementName);
                tjugs.bxkbt(element);
            }

            return element;
        }

        public ctwvj(string elementName)
            : base(elementName)
        {
            baseElement = vmnyu.akmer(null);
        }

        /// <summary>
        /// Fills value from the reader's current element: an lbfyj check may call kauyc once before
        /// the loop, then each pass handles the current node, calls kauyc when tmjpg is set, and
        /// repeats while xjgse returns true. Fields whose children never appear keep whatever value
        /// they already held.
        /// </summary>
        public override void pnnag(XmlReader reader, kczvr value)
        {

            if (this.lbfyj(reader)) { kauyc(reader); }

            do
            {

                // Text, whitespace, comment and end-tag nodes fall through this test and leave
                // value untouched.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Persona":
                            personaElement = vvfvr.zxuiz("Persona");
                            // Persona is parsed from a subtree reader bounded by the Persona
                            // element, so the nested reader cannot read past its end tag; bhzob is
                            // then called on the outer reader with the same name.
                            value.ojcmw = personaElement.wfwje(reader.ReadSubtree()); this.bhzob(reader, "Persona");
                            break;
                        default:
                            // unhandled
                            baseElement.pnnag(reader, value);
                            break;
                    }
                }

                if (this.tmjpg) { kauyc(reader); }
            } while (this.xjgse(reader));
        }
    }

    /// <summary>
    /// Reads an mnaxu with no children of its own: every element or attribute node goes straight to
    /// the fallback reader.
    /// </summary>
    internal class fimcd : dlzjm<mnaxu>
    {
        vmnyu baseElement;

        public static fimcd yudak(string elementName)
        {
            fimcd element = tjugs.dcvcu<fimcd>(elementName);
            if (element == null)
            {
                element = new fimcd(elementName);
                tjugs.bxkbt(element);
            }

            return element;
        }

        public fimcd(string elementName)
            : base(elementName)
        {
            baseElement = vmnyu.akmer(null);
        }

        /// <summary>
        /// Same loop shape as the other readers but with no name switch, so value changes only
        /// through the fallback reader.
        /// </summary>
        public override void pnnag(XmlReader reader, mnaxu value)
        {

            if (this.lbfyj(reader)) { kauyc(reader); }

            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    baseElement.pnnag(reader, value);
                }

                if (this.tmjpg) { kauyc(reader); }
            } while (this.xjgse(reader));
        }
    }

    /// <summary>
    /// Reads an nfwuq; like fimcd, it names no children and forwards every element or attribute
    /// node.
    /// </summary>
    internal class nsldl : dlzjm<nfwuq>
    {
        vmnyu baseElement;

        public static nsldl leovn(string elementName)
        {
            nsldl element = tjugs.dcvcu<nsldl>(elementName);
            if (element == null)
            {
                element = new nsldl(elementName);
                tjugs.bxkbt(element);
            }

            return element;
        }

        public nsldl(string elementName)
            : base(elementName)
        {
            baseElement = vmnyu.akmer(null);
        }

        public override void pnnag(XmlReader reader, nfwuq value)
        {

            if (this.lbfyj(reader)) { kauyc(reader); }

            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    baseElement.pnnag(reader, value);
                }

                if (this.tmjpg) { kauyc(reader); }
            } while (this.xjgse(reader));
        }
    }

    /// <summary>
    /// Reads an axxoc, forwarding every element or attribute node to the fallback reader.
    /// </summary>
    internal class pfiue : dlzjm<axxoc>
    {
        vmnyu baseElement;

        public static pfiue bcodz(string elementName)
        {
            pfiue element = tjugs.dcvcu<pfiue>(elementName);
            if (element == null)
            {
                element = new pfiue(elementName);
                tjugs.bxkbt(element);
            }

            return element;
        }

        public pfiue(string elementName)
            : base(elementName)
        {
            baseElement = vmnyu.akmer(null);
        }

        public override void pnnag(XmlReader reader, axxoc value)
        {

            if (this.lbfyj(reader)) { kauyc(reader); }

            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    baseElement.pnnag(reader, value);
                }

                if (this.tmjpg) { kauyc(reader); }
            } while (this.xjgse(reader));
        }
    }

    /// <summary>
    /// Reads an rxypx: MovedItemId is parsed by a vmucm reader and everything else is forwarded.
    /// </summary>
    internal class slrrh : dlzjm<rxypx>
    {
        vmnyu baseElement;
        vmucm movedItemIdElement;

        public static slrrh xtfgp(string elementName)
        {
            slrrh element = tjugs.dcvcu<slrrh>(elementName);
            if (element == null)
            {
                element = new slrrh(elementName);
                tjugs.bxkbt(element);
            }

            return element;
        }

        public slrrh(string elementName)
            : base(elementName)
        {
            baseElement = vmnyu.akmer(null);
        }

        public override void pnnag(XmlReader reader, rxypx value)
        {

            if (this.lbfyj(reader)) { kauyc(reader); }

            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "MovedItemId":
                            movedItemIdElement = vmucm.kmnwk("MovedItemId");
                            // The vmucm result is stored in dsccd; a second MovedItemId child in
                            // the same element would overwrite the first.
                            value.dsccd = movedItemIdElement.wfwje(reader.ReadSubtree()); this.bhzob(reader, "MovedItemId");
                            break;
                        default:
                            // unhandled
                            baseElement.pnnag(reader, value);
                            break;
                    }
                }

                if (this.tmjpg) { kauyc(reader); }
            } while (this.xjgse(reader));
        }
    }

    /// <summary>
    /// Reads a shyon, taking only the AppMarketplaceUrl text itself.
    /// </summary>
    internal class hhtqw : dlzjm<shyon>
    {
        vmnyu baseElement;

        public static hhtqw nazfr(string elementName)
        {
            hhtqw element = tjugs.dcvcu<hhtqw>(elementName);
            if (element == null)
            {
                element = new hhtqw(elementName);
                tjugs.bxkbt(element);
            }

            return element;
        }

        public hhtqw(string elementName)
            : base(elementName)
        {
            baseElement = vmnyu.akmer(null);
        }

        public override void pnnag(XmlReader reader, shyon value)
        {

            if (this.lbfyj(reader)) { kauyc(reader); }

            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "AppMarketplaceUrl":
                            // A self-closing element has no text node, so the Read is skipped and
                            // tzjqt keeps its previous value.
                            if (!reader.IsEmptyElement)
                            {
                                // Read steps from the start tag onto the child text node, whose
                                // Value is the URL; the reader stays on that text node rather than
                                // the end tag.
                                reader.Read();
                                string url = reader.Value;
                                value.tzjqt = url;
                            }
                            break;
                        default:
                            // unhandled
                            baseElement.pnnag(reader, value);
                            break;
                    }
                }

                if (this.tmjpg) { kauyc(reader); }
            } while (this.xjgse(reader));
        }
    }

    /// <summary>
    /// Reads a uyvpb whose Manifests child holds a list of Base64 texts, each decoded to bytes.
    /// </summary>
    internal class qdqnm : dlzjm<uyvpb>
    {
        vmnyu baseElement;

        public static qdqnm jfkqz(string elementName)
        {
            qdqnm element = tjugs.dcvcu<qdqnm>(elementName);
            if (element == null)
            {
                element = new qdqnm(elementName);
                tjugs.bxkbt(element);
            }

            return element;
        }

        public qdqnm(string elementName)
            : base(elementName)
        {
            baseElement = vmnyu.akmer(null);
        }

        public override void pnnag(XmlReader reader, uyvpb value)
        {

            if (this.lbfyj(reader)) { kauyc(reader); }

            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Manifests":
                            // ReadSubtree gives a reader bounded by the Manifests element, so the
                            // inner loop stops at its end tag; the outer reader should not be
                            // moved while subReader is in use.
                            XmlReader subReader = reader.ReadSubtree();
                            List<byte[]> items = new List<byte[]>();
                            // rzhry drives the inner loop on subReader; each pass adds at most one
                            // decoded manifest and then calls kauyc on subReader.
                            while (this.rzhry(subReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (subReader.LocalName)
                                    {
                                        case "Manifest":
                                            // Read steps from the Manifest start tag onto its
                                            // text, whose Value is the Base64 text.
                                            subReader.Read();
                                            string manifestText = subReader.Value;
                                            // Convert.FromBase64String throws FormatException on
                                            // text that is not valid Base64, which ends the whole
                                            // parse with that exception. For example, the text
                                            // AQID decodes to the three bytes 1, 2 and 3.
                                            items.Add(Convert.FromBase64String(manifestText));
                                            break;
                                        default:
                                            // unknown element
                                            break;
                                    }
                                }

                                this.kauyc(subReader);
                            }

                            // The array is assigned even when no Manifest child was found, so
                            // fomvp becomes an empty array rather than keeping its old value.
                            value.fomvp = items.ToArray();
                            break;
                        default:
                            // unhandled
                            baseElement.pnnag(reader, value);
                            break;
                    }
                }

                if (this.tmjpg) { kauyc(reader); }
            } while (this.xjgse(reader));
        }
    }

    /// <summary>
    /// Reads a yotnd, forwarding every element or attribute node to the fallback reader.
    /// </summary>
    internal class otyil : dlzjm<yotnd>
    {
        vmnyu baseElement;

        public static otyil jtlkv(string elementName)
        {
            otyil element = tjugs.dcvcu<otyil>(elementName);
            if (element == null)
            {
                element = new otyil(elementName);
                tjugs.bxkbt(element);
            }

            return element;
        }

        public otyil(string elementName)
            : base(elementName)
        {
            baseElement = vmnyu.akmer(null);
        }

        public override void pnnag(XmlReader reader, yotnd value)
        {

            if (this.lbfyj(reader)) { kauyc(reader); }

            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    baseElement.pnnag(reader, value);
                }

                if (this.tmjpg) { kauyc(reader); }
            } while (this.xjgse(reader));
        }
    }

    /// <summary>
    /// Reads a ruxnw from four text children, each copied into its own string field.
    /// </summary>
    internal class hriri : dlzjm<ruxnw>
    {
        vmnyu baseElement;

        public static hriri jrkwq(string elementName)
        {
            hriri element = tjugs.dcvcu<hriri>(elementName);
            if (element == null)
            {
                element = new hriri(elementName);
                tjugs.bxkbt(element);
            }

            return element;
        }

        public hriri(string elementName)
            : base(elementName)
        {
            baseElement = vmnyu.akmer(null);
        }

        public override void pnnag(XmlReader reader, ruxnw value)
        {

            if (this.lbfyj(reader)) { kauyc(reader); }

            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // All four cases follow one pattern: skip a self-closing element,
                        // otherwise step onto the text node and copy its Value. ImageBase64 is
                        // kept as Base64 text and is not decoded here, unlike the manifests read
                        // by qdqnm and watlr.
                        case "ImageBase64":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string imageBase64 = reader.Value;
                                value.nxmtp = imageBase64;
                            }
                            break;
                        case "EmailText":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string emailText = reader.Value;
                                value.rfqpm = emailText;
                            }
                            break;
                        case "PortalText":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string portalText = reader.Value;
                                value.hkpgt = portalText;
                            }
                            break;
                        case "DisclaimerText":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string disclaimerText = reader.Value;
                                value.fxlvy = disclaimerText;
                            }
                            break;
                        default:
                            // unhandled
                            baseElement.pnnag(reader, value);
                            break;
                    }
                }

                if (this.tmjpg) { kauyc(reader); }
            } while (this.xjgse(reader));
        }
    }

    /// <summary>
    /// Reads a tsfkt: a list of ClientExtension children parsed by watlr, plus the
    /// RawMasterTableXml text.
    /// </summary>
    internal class fkffm : dlzjm<tsfkt>
    {
        vmnyu baseElement;
        /// <summary>
        /// Looked up again for each ClientExtension child, so it holds the reader used for the last
        /// child.
        /// </summary>
        watlr clientExtensionElement;

        public static fkffm zgsmr(string elementName)
        {
            fkffm element = tjugs.dcvcu<fkffm>(elementName);
            if (element == null)
            {
                element = new fkffm(elementName);
                tjugs.bxkbt(element);
            }

            return element;
        }

        public fkffm(string elementName)
            : base(elementName)
        {
            baseElement = vmnyu.akmer(null);
        }

        public override void pnnag(XmlReader reader, tsfkt value)
        {

            if (this.lbfyj(reader)) { kauyc(reader); }

            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ClientExtensions":
                            // The list is local to this case, so a second ClientExtensions element
                            // would replace ocmlf rather than add to it.
                            XmlReader subReader = reader.ReadSubtree();
                            List<tavyy> items = new List<tavyy>();
                            while (this.rzhry(subReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (subReader.LocalName)
                                    {
                                        case "ClientExtension":
                                            clientExtensionElement = watlr.xxxuy("ClientExtension");
                                            // Each ClientExtension is parsed from its own subtree
                                            // of subReader and appended in document order; three
                                            // such children give an array of length three.
                                            items.Add(clientExtensionElement.wfwje(subReader.ReadSubtree())); this.bhzob(reader, "ClientExtension");
                                            break;
                                        default:
                                            // unknown element
                                            break;
                                    }
                                }

                                this.kauyc(subReader);
                            }

                            // As with the manifests, an element with no ClientExtension children
                            // still sets ocmlf, to an empty array.
                            value.ocmlf = items.ToArray();
                            break;
                        case "RawMasterTableXml":
                            if (!reader.IsEmptyElement)
                            {
                                // Only the first node inside RawMasterTableXml is read, and its
                                // Value is stored as a string; nothing here parses it as XML.
                                reader.Read();
                                string rawMasterTableXml = reader.Value;
                                value.libro = rawMasterTableXml;
                            }
                            break;
                        default:
                            // unhandled
                            baseElement.pnnag(reader, value);
                            break;
                    }
                }

                if (this.tmjpg) { kauyc(reader); }
            } while (this.xjgse(reader));
        }
    }

    /// <summary>
    /// Reads a tavyy from many kinds of child: a string list, a Base64 manifest, flags, converted
    /// codes and plain strings. It has no fallback reader.
    /// </summary>
    internal class watlr : dlzjm<tavyy>
    {

        public static watlr xxxuy(string elementName)
        {
            watlr element = tjugs.dcvcu<watlr>(elementName);
            if (element == null)
            {
                element = new watlr(elementName);
                tjugs.bxkbt(element);
            }

            return element;
        }

        public watlr(string elementName)
            : base(elementName)
        {
        }

        /// <summary>
        /// Uses the same lbfyj, kauyc, tmjpg and xjgse loop as the other readers; unknown names are
        /// dropped, not forwarded.
        /// </summary>
        public override void pnnag(XmlReader reader, tavyy value)
        {

            if (this.lbfyj(reader)) { kauyc(reader); }

            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "SpecificUsers":
                            // Collects the String children of SpecificUsers into rcrxl; the
                            // subtree reader keeps the inner loop inside this element.
                            XmlReader subReader = reader.ReadSubtree();
                            List<string> items = new List<string>();
                            while (this.rzhry(subReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (subReader.LocalName)
                                    {
                                        case "String":
                                            // Each String child contributes the Value of the node
                                            // right after its start tag, and users come out in
                                            // document order.
                                            subReader.Read();
                                            string user = subReader.Value;
                                            items.Add(user);
                                            break;
                                        default:
                                            // unknown element
                                            break;
                                    }
                                }

                                this.kauyc(subReader);
                            }

                            // An empty SpecificUsers element still gives rcrxl an empty array.
                            value.rcrxl = items.ToArray();
                            break;
                        case "Manifest":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string manifestText = reader.Value;
                                // The single Manifest here is decoded straight into fhjlo; invalid
                                // Base64 throws FormatException, and a self-closing Manifest
                                // leaves fhjlo unchanged.
                                value.fhjlo = Convert.FromBase64String(manifestText);
                            }
                            break;
                        case "IsAvailable":
                            // Each boolean has a companion flag that is set only when its element
                            // is read, so the flag tells a missing IsAvailable apart from an
                            // explicit false. ReadContentAsBoolean throws when the content is not
                            // a valid boolean.
                            value.fjhhf = reader.ReadContentAsBoolean(); value.rjlad = true;
                            break;
                        case "IsMandatory":
                            value.cihbb = reader.ReadContentAsBoolean(); value.qorkf = true;
                            break;
                        case "IsEnabledByDefault":
                            value.kdhht = reader.ReadContentAsBoolean(); value.oyduu = true;
                            break;
                        case "ProvidedTo":
                            string providedTo = reader.ReadContentAsString();
                            // ProvidedTo, Type and Scope follow the same pattern: the string is
                            // converted by its own helper (plzcl.xpskn, exymv.oskmq, rwbnu.egybt)
                            // and the matching flag is then set to true. If the helper throws, the
                            // flag stays false.
                            value.wgdlh = plzcl.xpskn(providedTo); value.acyyc = true;
                            break;
                        case "Type":
                            string typeText = reader.ReadContentAsString();
                            value.sgrzp = exymv.oskmq(typeText); value.ljexq = true;
                            break;
                        case "Scope":
                            string scopeText = reader.ReadContentAsString();
                            value.jcizs = rwbnu.egybt(scopeText); value.eotqe = true;
                            break;
                        case "MarketplaceAssetId":
                            // These four strings have no companion flag, so their absence shows
                            // only as the field keeping its previous value.
                            value.yqrmg = reader.ReadContentAsString();
                            break;
                        case "MarketplaceContentMarket":
                            value.dotyf = reader.ReadContentAsString();
                            break;
                        case "AppStatus":
                            value.rlhaz = reader.ReadContentAsString();
                            break;
                        case "Etoken":
                            value.omilw = reader.ReadContentAsString();
                            break;
                        // Unlike the other readers in this file, watlr has no fallback, so any
                        // child not listed above is skipped with no effect on value.
                        default:
                            // unknown element
                            break;
                    }
                }

                if (this.tmjpg) { kauyc(reader); }
            } while (this.xjgse(reader));
        }
    }

    /// <summary>
    /// Reads a ptimg: the Conversation child is parsed by an srzea reader and every other child is
    /// forwarded.
    /// </summary>
    internal class btzyg : dlzjm<ptimg>
    {
        vmnyu baseElement;
        srzea conversationElement;

        public static btzyg axvfz(string elementName)
        {
            btzyg element = tjugs.dcvcu<btzyg>(elementName);
            if (element == null)
            {
                element = new btzyg(elementName);
                tjugs.bxkbt(element);
            }

            return element;
        }

        public btzyg(string elementName)
            : base(elementName)
        {
            baseElement = vmnyu.akmer(null);
        }

        public override void pnnag(XmlReader reader, ptimg value)
        {

            if (this.lbfyj(reader)) { kauyc(reader); }

            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Conversation":
                            conversationElement = srzea.cuogz("Conversation");
                            // The srzea result goes into kcmhc and bhzob is called on the outer
                            // reader, matching the nested-element steps in ctwvj and slrrh.
                            value.kcmhc = conversationElement.wfwje(reader.ReadSubtree()); this.bhzob(reader, "Conversation");
                            break;
                        default:
                            // unhandled
                            baseElement.pnnag(reader, value);
                            break;
                    }
                }

                if (this.tmjpg) { kauyc(reader); }
            } while (this.xjgse(reader));
        }
    }

    #endregion
}
