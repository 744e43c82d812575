namespace rtuin
{
    using System;
    using System.Xml;

    internal class PinInfoReader : dlzjm<rxfui>
    {
        public static PinInfoReader GetReader(string elementName)
        {
            PinInfoReader instance = tjugs.dcvcu<PinInfoReader>(elementName);
            if (instance == null)
            {
                instance = new PinInfoReader(elementName);
                tjugs.bxkbt(instance);
            }

            return instance;
        }

        public PinInfoReader(string elementName) : base(elementName)
        {
        }

        public override void pnnag(XmlReader reader, rxfui target)
        {
            if (this.lbfyj(reader))
                this.kauyc(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "PIN":
                            // An element written as <PIN/> has no child, so Read would move to the
                            // following node. This check skips it and the field keeps its earlier
                            // value. The same guard appears in every case below.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Value holds the text only when the first child is a text node.
                                // For <PIN></PIN> the Read lands on the end tag, whose Value is an
                                // empty string.
                                string pin = reader.Value;
                                target.kxqcm = pin;
                            }

                            break;
                        case "IsValid":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string isValid = reader.Value;
                                // Convert.ToBoolean accepts only True or False, ignoring case and
                                // surrounding white space. An XML-style 1 or 0 therefore throws a
                                // FormatException.
                                target.myoit = Convert.ToBoolean(isValid);
                            }

                            break;
                        case "PinExpired":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string pinExpired = reader.Value;
                                target.jtuld = Convert.ToBoolean(pinExpired);
                            }

                            break;
                        case "LockedOut":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string lockedOut = reader.Value;
                                target.cdnuy = Convert.ToBoolean(lockedOut);
                            }

                            break;
                        case "FirstTimeUser":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string firstTimeUser = reader.Value;
                                target.nrtmq = Convert.ToBoolean(firstTimeUser);
                            }

                            break;
                    }
                }

                if (this.tmjpg)
                    this.kauyc(reader);
            }
            while (this.xjgse(reader));
        }
    }
}
