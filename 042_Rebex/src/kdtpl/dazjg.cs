/*
 * Fills an agddg from XML with one field per known child name: address text as strings,
 * coordinates as doubles, and a source value converted through yqwah.rhbbw. zwrmo loops over the
 * reader and switches on each element's or attribute's local name. Names it doesn't know are
 * passed over without error. txxkk returns the instance odbdk.avrui gives for the name, or builds
 * one and registers it with odbdk.exfmn when that is null. Unlike several sibling readers, this
 * one holds no helper of its own.
 */
namespace kdtpl {
    using System;

    internal class dazjg : yylyf<agddg> {
        public static dazjg txxkk(string elementName) {
            var helper = odbdk.avrui<dazjg>(elementName);
            if ((helper == null)) {
                helper = new dazjg(elementName);
                odbdk.exfmn(helper);
            }
            return helper;
        }

        public dazjg(string elementName) : 
                base(elementName) {
        }

        public override void zwrmo(
                System.Xml.XmlReader actualRoot, agddg root) {
            if (nsrgi(actualRoot)) {
                gynos(actualRoot);
            }
            do {
                if (((actualRoot.NodeType 
                                == System.Xml.XmlNodeType.Element) 
                                || (actualRoot.NodeType 
                                == System.Xml.XmlNodeType.Attribute))) {
                    // The match uses LocalName, so a prefix is ignored and both Street and
                    // a:Street land in the first case. The comparison is case-sensitive, so street
                    // matches nothing.
                    string nodeName2 = actualRoot.LocalName;
                    switch (nodeName2) {
                    case "Street":
                        // A self-closing element such as <Street/> has no text node to step onto,
                        // so it is skipped and suwyo keeps whatever it held before.
                        // <Street></Street> is not empty by this test: after Read the reader sits
                        // on its end tag, whose Value is an empty string.
                        if (!actualRoot.IsEmptyElement) {
                            // Read moves from the start tag onto the text inside it, and Value
                            // then gives that text.
                            actualRoot.Read();
                            string nodeValue3 = actualRoot.Value;
                            root.suwyo = nodeValue3;
                        }
                        break;
                    case "City":
                        if (!actualRoot.IsEmptyElement) {
                            actualRoot.Read();
                            string nodeValue4 = actualRoot.Value;
                            root.mtxje = nodeValue4;
                        }
                        break;
                    case "State":
                        if (!actualRoot.IsEmptyElement) {
                            actualRoot.Read();
                            string nodeValue5 = actualRoot.Value;
                            root.rcliw = nodeValue5;
                        }
                        break;
                    case "Country":
                        if (!actualRoot.IsEmptyElement) {
                            actualRoot.Read();
                            string nodeValue6 = actualRoot.Value;
                            root.rqwqy = nodeValue6;
                        }
                        break;
                    case "PostalCode":
                        if (!actualRoot.IsEmptyElement) {
                            actualRoot.Read();
                            string nodeValue7 = actualRoot.Value;
                            root.pfbal = nodeValue7;
                        }
                        break;
                    case "PostOfficeBox":
                        if (!actualRoot.IsEmptyElement) {
                            actualRoot.Read();
                            string nodeValue8 = actualRoot.Value;
                            root.bjtle = nodeValue8;
                        }
                        break;
                    // Type is read like the text fields, as a plain string with no conversion.
                    case "Type":
                        if (!actualRoot.IsEmptyElement) {
                            actualRoot.Read();
                            string attrValue365 = actualRoot.Value;
                            root.unhtm = attrValue365;
                        }
                        break;
                    case "Latitude":
                        if (!actualRoot.IsEmptyElement) {
                            actualRoot.Read();
                            string attrValue298 = actualRoot.Value;
                            root.jpphq 
                                    = System.Convert.ToDouble(
                                    attrValue298, System.Globalization.CultureInfo.InvariantCulture);
                            // The paired flag turns true only after a successful parse, so it
                            // tells a stored 0 apart from a Latitude that was absent or
                            // self-closing. Nothing here sets it back to false.
                            root.uofxt = true;
                        }
                        break;
                    case "Longitude":
                        if (!actualRoot.IsEmptyElement) {
                            actualRoot.Read();
                            string attrValue304 = actualRoot.Value;
                            // Same invariant-culture parse as Latitude; xkeoy marks that a
                            // Longitude value was read.
                            root.tqfwa 
                                    = System.Convert.ToDouble(
                                    attrValue304, System.Globalization.CultureInfo.InvariantCulture);
                            root.xkeoy = true;
                        }
                        break;
                    case "Accuracy":
                        if (!actualRoot.IsEmptyElement) {
                            actualRoot.Read();
                            string attrValue280 = actualRoot.Value;
                            // Same invariant-culture parse; jnymp marks that an Accuracy value was
                            // read.
                            root.xyvsh 
                                    = System.Convert.ToDouble(
                                    attrValue280, System.Globalization.CultureInfo.InvariantCulture);
                            root.jnymp = true;
                        }
                        break;
                    case "Altitude":
                        if (!actualRoot.IsEmptyElement) {
                            actualRoot.Read();
                            string attrValue286 = actualRoot.Value;
                            // Same invariant-culture parse; yxomd marks that an Altitude value was
                            // read.
                            root.kapbf 
                                    = System.Convert.ToDouble(
                                    attrValue286, System.Globalization.CultureInfo.InvariantCulture);
                            root.yxomd = true;
                        }
                        break;
                    case "AltitudeAccuracy":
                        if (!actualRoot.IsEmptyElement) {
                            actualRoot.Read();
                            string attrValue292 = actualRoot.Value;
                            // Same invariant-culture parse; cphjo marks that an AltitudeAccuracy
                            // value was read.
                            root.hajnt 
                                    = System.Convert.ToDouble(
                                    attrValue292, System.Globalization.CultureInfo.InvariantCulture);
                            root.cphjo = true;
                        }
                        break;
                    case "FormattedAddress":
                        if (!actualRoot.IsEmptyElement) {
                            actualRoot.Read();
                            string nodeValue9 = actualRoot.Value;
                            root.yxcfk = nodeValue9;
                        }
                        break;
                    case "LocationUri":
                        if (!actualRoot.IsEmptyElement) {
                            actualRoot.Read();
                            string nodeValue10 = actualRoot.Value;
                            root.bppfn = nodeValue10;
                        }
                        break;
                    case "LocationSource":
                        if (!actualRoot.IsEmptyElement) {
                            actualRoot.Read();
                            string attrValue = actualRoot.Value;
                            // The text goes through yqwah.rhbbw and the result is stored in qbnkb.
                            // zeguu is set afterwards, so it stays unchanged if that call throws.
                            root.qbnkb = yqwah.rhbbw(attrValue);
                            root.zeguu = true;
                        }
                        break;
                    }
                }
                // Only a reader with an element name advances; one without handles a single node.
                if (owbsg) {
                    gynos(actualRoot);
                }
            } while (kyrlt(actualRoot));
        }
    }
}
