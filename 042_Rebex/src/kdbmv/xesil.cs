/*
 * Fills an hvpfb from XML. The "String" children of "UserEnabledExtensions" and
 * "UserDisabledExtensions" are gathered, in document order, into the arrays tnxjw and tfzgu.
 * "UserId" content goes to vaozj, and "EnabledOnly" is read as a boolean into jsgar, with ulnhi
 * raised beside it. Each list element is walked through its own subtree reader using biwiw and
 * yvdwq, so reading stays within that element.
 */
namespace kdbmv
{
    using System;
    using System.Collections.Generic;
    using System.Xml;

    internal class xesil : wmkpm<hvpfb>
    {
        public static xesil cqkfk(string elementName)
        {
            xesil created;
            xesil instance;

            instance = kyvmi.pzgoh<xesil>(elementName);
            if (instance == null) {
                created = new xesil(elementName);
                kyvmi.dzxae(created);
                instance = created;
            }

            return instance;
        }

        public xesil(string elementName)
            : base(elementName)
        {
        }

        public override void acrsd(XmlReader reader, hvpfb target)
        {
            bool advance;

            advance = this.jxunj(reader);
            if (advance) {
                this.yvdwq(reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element
                    || reader.NodeType == XmlNodeType.Attribute)
                {
                    string name;

                    name = reader.LocalName;
                    if (name == "UserEnabledExtensions") {
                        XmlReader xSubtreeReader;

                        xSubtreeReader = reader.ReadSubtree();

                        List<string> values;

                        // A fresh list per occurrence means a second UserEnabledExtensions element
                        // replaces tnxjw rather than appending to it. With no String children,
                        // tnxjw becomes an empty array, not null.
                        values = new List<string>();
                        while (this.biwiw(xSubtreeReader)) {
                            if (reader.NodeType == XmlNodeType.Element) {
                                string value;

                                if (xSubtreeReader.LocalName == "String") {
                                    // Read steps from the String start tag onto its text, so
                                    // <String>a</String><String>b</String> yields {"a", "b"}.
                                    xSubtreeReader.Read();
                                    value = xSubtreeReader.Value;
                                    values.Add(value);
                                }
                            }

                            this.yvdwq(xSubtreeReader);
                        }

                        target.tnxjw = values.ToArray();
                    }
                    else {
                        // Mirrors the enabled branch above with its own list, filling tfzgu with
                        // the same ordering and empty-array behaviour.
                        if (name == "UserDisabledExtensions") {
                            XmlReader xSubtreeReader;

                            xSubtreeReader = reader.ReadSubtree();

                            List<string> values;

                            values = new List<string>();
                            while (this.biwiw(xSubtreeReader)) {
                                if (reader.NodeType == XmlNodeType.Element) {
                                    if (xSubtreeReader.LocalName == "String") {
                                        xSubtreeReader.Read();
                                        string value = xSubtreeReader.Value;
                                        values.Add(value);
                                    }
                                }

                                this.yvdwq(xSubtreeReader);
                            }

                            target.tfzgu = values.ToArray();
                        }
                        else {
                            if (name == "UserId") {
                                // UserId content is read at the current position with
                                // ReadContentAsString and stored without conversion.
                                target.vaozj = reader.ReadContentAsString();
                            }
                            else {
                                if (name == "EnabledOnly") {
                                    // ReadContentAsBoolean follows XML Schema rules and accepts
                                    // "true", "false", "1" and "0". ulnhi is set only after it
                                    // returns, so a failed conversion leaves the flag untouched.
                                    target.jsgar = reader.ReadContentAsBoolean();
                                    target.ulnhi = true;
                                }
                            }
                        }
                    }
                }

                if (this.yqwke) {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }
}
