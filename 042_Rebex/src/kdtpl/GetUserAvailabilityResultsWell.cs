/*
 * Reads user-availability results into a kwoyh. PinInfoDeserializer parses the PinInfo child into
 * an npprd, and every other element or attribute node goes to a bxprm deserializer. PinInfo is
 * read through a subtree reader handed to the nested deserializer's bslip, and ryhfi is then
 * called with the element name before the outer loop continues. PinInfoDeserializer takes the PIN
 * as raw text and reads four flags with Convert.ToBoolean; a field is left untouched when its
 * element is self-closing.
 */
using System;
namespace kdtpl
{
    internal class UserAvailabilityResultsDeserializer : yylyf<kwoyh>
    {
        private bxprm baseDeserializer;
        /// <summary>
        /// Reassigned from PinInfoDeserializer.GetInstance each time a PinInfo element is met, so
        /// it holds the instance returned last.
        /// </summary>
        private PinInfoDeserializer pinInfoDeserializer;
        public static UserAvailabilityResultsDeserializer GetInstance(string elementName)
        {
            // A new instance is constructed only when odbdk.avrui returns null, and the same
            // object that is passed to odbdk.exfmn is returned to the caller.
            UserAvailabilityResultsDeserializer deserializer = odbdk.avrui<UserAvailabilityResultsDeserializer>(elementName);
            if (deserializer == null)
            {
                deserializer = new UserAvailabilityResultsDeserializer(elementName);
                odbdk.exfmn(deserializer);
            }

            return deserializer;
        }

        public UserAvailabilityResultsDeserializer(string elementName) : base(elementName)
        {
            baseDeserializer = bxprm.iesyo(null);
        }

        public override void zwrmo(System.Xml.XmlReader reader, kwoyh value)
        {
            if (nsrgi(reader))
            {
                gynos(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType
                                                                            .Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "PinInfo":
                        {
                            pinInfoDeserializer = PinInfoDeserializer.GetInstance("PinInfo");
                            // The result replaces crlkp, so when PinInfo appears twice the last
                            // one parsed is kept.
                            value.crlkp = pinInfoDeserializer.bslip(reader.ReadSubtree());
                            ryhfi(reader, "PinInfo");
                            break;
                        }

                        default:
                        {
                            // PinInfo is handled here and never reaches the bxprm deserializer.
                            // All other element and attribute names are passed to it with the same
                            // kwoyh.
                            baseDeserializer.zwrmo(reader, value);
                            break;
                        }
                    }
                }

                if (owbsg)
                {
                    gynos(reader);
                }
            }
            while (kyrlt(reader));
        }
    }

    internal class PinInfoDeserializer : yylyf<npprd>
    {
        public static PinInfoDeserializer GetInstance(string elementName)
        {
            PinInfoDeserializer deserializer = odbdk.avrui<PinInfoDeserializer>(elementName);
            if (deserializer == null)
            {
                deserializer = new PinInfoDeserializer(elementName);
                odbdk.exfmn(deserializer);
            }

            return deserializer;
        }

        public PinInfoDeserializer(string elementName) : base(elementName)
        {
        }

        /// <summary>
        /// There is no default branch, so names outside the five cases are ignored and the npprd
        /// fields keep their prior values.
        /// </summary>
        public override void zwrmo(System.Xml.XmlReader reader, npprd value)
        {
            if (nsrgi(reader))
            {
                gynos(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType
                                                                            .Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "PIN":
                        {
                            // A self-closing PIN element skips the read and cozod keeps what it
                            // held. Otherwise Read moves to the child node, and that node's Value
                            // is stored unchanged, with no trimming or parsing.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.cozod = text;
                            }

                            break;
                        }

                        case "IsValid":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                // Convert.ToBoolean accepts True or False in any letter case, with
                                // surrounding spaces, so " true " gives true. But "1" throws
                                // FormatException, unlike the XML Schema forms, and so does an
                                // empty Value when the next node is not text.
                                value.anrox = Convert.ToBoolean(text);
                            }

                            break;
                        }

                        case "PinExpired":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                // Same read pattern as IsValid. Each flag is set only from text
                                // that follows a non-empty element.
                                value.eqmos = Convert.ToBoolean(text);
                            }

                            break;
                        }

                        case "LockedOut":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                // A self-closing LockedOut element leaves ihwak as it was instead
                                // of setting it to false.
                                value.ihwak = Convert.ToBoolean(text);
                            }

                            break;
                        }

                        case "FirstTimeUser":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                // FirstTimeUser is the last recognized name. Any text that
                                // Convert.ToBoolean cannot read throws out of zwrmo and leaves the
                                // remaining elements unread.
                                value.jaeir = Convert.ToBoolean(text);
                            }

                            break;
                        }
                    }
                }

                if (owbsg)
                {
                    gynos(reader);
                }
            }
            while (kyrlt(reader));
        }
    }
}
