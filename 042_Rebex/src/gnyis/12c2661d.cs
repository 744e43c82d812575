/*
 * Fills in-memory objects from XML. Each class derives from zfvls<T> and overrides
 * sblzi(XmlReader, T), which walks the reader node by node and copies the content of known element
 * or attribute names into fields of the T it was given. Every class has a static factory that
 * first asks ldtsy.mchvn<T>(schema) for an instance and only builds and registers one with
 * ldtsy.pqxye when that returns null. Most readers pass names they do not know to a second reader,
 * usually aaybl, called on the same reader and object. Repeated child elements are read through
 * ReadSubtree, and each child is handed to another reader's vynbh.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace gnyis
{
    /// <summary>
    /// Collects Position entries into oectk.okfuz; nearly every reader here uses it as the fallback
    /// for names it does not handle itself, so its loop may run in the middle of another reader's
    /// loop.
    /// </summary>
    internal class aaybl : zfvls<oectk>
    {
        /// <summary>
        /// Lookup comes before construction: only when ldtsy.mchvn&lt;aaybl&gt;(schema) returns
        /// null is a new instance built and passed to ldtsy.pqxye, and that new instance is the one
        /// returned. Every factory below repeats this shape with its own type.
        /// </summary>
        public static aaybl cpyyx(string schema)
        {
            aaybl instance;
            instance = ldtsy.mchvn<aaybl>(schema);
            if (instance == null)
            {
                instance = new aaybl(schema);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public aaybl(string schema)
            : base(schema)
        {
        }

        /// <summary>
        /// The do/while always examines the node the reader is on before kqgdt(reader) is asked
        /// whether to go on, so a call that starts on a Position element reads it even if kqgdt
        /// would stop at once.
        /// </summary>
        public override void sblzi(XmlReader reader, oectk value)
        {
            // When qlyhz(reader) is true, dspjo(reader) runs once before the loop, so the first
            // node examined may not be the one the caller left the reader on.
            if (qlyhz(reader))
                dspjo(reader);
            
            List<fqrpa> positions;

            // Seeding the list from the existing okfuz makes calls accumulate instead of
            // overwrite. For example, an okfuz of two entries plus one Position read here gives
            // three entries, the old two first.
            if (value.okfuz == null)
            {
                positions = new List<fqrpa>();
            }
            else
            {
                positions = new List<fqrpa>(
                    value.okfuz
                );
            }
            do
            {
                // Only element and attribute nodes are matched by name; text, whitespace and end
                // tags go straight to the rvymr and kqgdt step.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "Position")
                    {
                        // Read moves off the Position node onto its first child, and that child's
                        // Value is the text that bxkqt.bxops turns into the fqrpa appended to the
                        // list.
                        reader.Read();
                        string text = reader.Value;
                        positions.Add(
                           bxkqt.bxops(text)
                       );
                    }
                }

                // rvymr is tested on every pass; when it is true, dspjo(reader) runs before kqgdt
                // decides whether the loop goes on.
                if (rvymr)
                    dspjo(reader);
            } while (kqgdt(reader));

            // okfuz is replaced by a new array even when no Position was found, so a null okfuz
            // comes back as a zero-length array after any call.
            value.okfuz = positions.ToArray();
        }
    }


    /// <summary>
    /// Reads the Address text of a vwslq and forwards every other element or attribute to aaybl.
    /// </summary>
    internal class sujgd : zfvls<vwslq>
    {
        /// <summary>
        /// Fetched once in the constructor through aaybl.cpyyx(null), so this reader holds whatever
        /// instance that factory hands back for a null schema.
        /// </summary>
        private aaybl entityReader;

        public static sujgd aklmh(string schema)
        {
            sujgd instance;
            instance = ldtsy.mchvn<sujgd>(schema);
            if (instance == null)
            {
                instance = new sujgd(schema);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public sujgd(string schema)
            : base(schema)
        {
            entityReader = aaybl.cpyyx(null);
        }

        public override void sblzi(XmlReader reader, vwslq value)
        {
            if (qlyhz(reader))
                dspjo(reader);
            
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // If the element is empty, as in <Address/>, tcfrb keeps its earlier value.
                    // For <Address></Address>, Read lands on the end tag, whose Value is "", so
                    // tcfrb becomes the empty string.
                    if (reader.LocalName == "Address")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string text = reader.Value;
                            value.tcfrb = text;
                        }
                    }
                    else
                    {
                        // The same reader and object go to aaybl.sblzi, which compiles only
                        // because vwslq is assignable to oectk. That call runs its own do/while on
                        // the shared reader, so when it returns the reader is wherever kqgdt
                        // stopped it.
                        entityReader.sblzi(reader, value);
                    }
                }

                if (rvymr)
                    dspjo(reader);
            } while (kqgdt(reader));
        }
    }


    /// <summary>
    /// Fills a qbcln from TaskString text and an Assignees list of EmailUser entries, and sends
    /// other names to aaybl.
    /// </summary>
    internal class omhrq : zfvls<qbcln>
    {
        private aaybl entityReader;
        /// <summary>
        /// Not set in the constructor; it is reassigned from wbrdj.oiiod("EmailUser") for each
        /// EmailUser child, so it only holds a value once an Assignees list has been read.
        /// </summary>
        private wbrdj emailUserReader;

        public static omhrq qxegs(string schema)
        {
            omhrq instance;
            instance = ldtsy.mchvn<omhrq>(schema);
            if (instance == null)
            {
                instance = new omhrq(schema);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public omhrq(string schema)
            : base(schema)
        {
            entityReader = aaybl.cpyyx(null);
        }

        public override void sblzi(XmlReader reader, qbcln value)
        {
            if (qlyhz(reader))
                dspjo(reader);
            
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "TaskString":
                            // Same empty-element rule as elsewhere: <TaskString/> leaves azztf
                            // unchanged, and an element with no content between its tags sets it
                            // to "".
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.azztf = text;
                            }
                            break;
                        case "Assignees":
                            // ReadSubtree gives a separate reader limited to the Assignees element
                            // and its descendants; the outer reader must stay where it is while
                            // that reader is in use and is left on the element's end tag once the
                            // sub-reader is closed.
                            XmlReader assigneesReader = reader.ReadSubtree();
                            // Built fresh for each Assignees element, so a second Assignees
                            // element replaces the first list instead of adding to it. An
                            // Assignees element with no EmailUser children yields a zero-length
                            // array, not null.
                            List<qnqdq> assignees = new List<qnqdq>();
                            while (ugqqb(assigneesReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element && assigneesReader.LocalName == "EmailUser")
                                {
                                    emailUserReader = wbrdj.oiiod("EmailUser");
                                    // Each EmailUser child gets its own ReadSubtree reader, and
                                    // the qnqdq that vynbh returns is appended in document order.
                                    assignees.Add(emailUserReader.vynbh(assigneesReader.ReadSubtree()));
                                    // fpeku is given the outer reader and the child's name after
                                    // each child has been read.
                                    fpeku(reader, "EmailUser");
                                }
                                // dspjo is applied to the sub-reader on every pass, matched or
                                // not, before ugqqb is asked for the next node.
                                dspjo(assigneesReader);
                            }
                            value.vpcxt = assignees.ToArray();
                            break;
                        default:
                            // Any name other than TaskString or Assignees goes to aaybl with this
                            // qbcln, which therefore has to be assignable to oectk.
                            entityReader.sblzi(reader, value);
                            break;
                    }
                }

                if (rvymr)
                    dspjo(reader);
            } while (kqgdt(reader));
        }
    }


    /// <summary>
    /// Reads the Name and UserId text of a qnqdq. There is no fallback reader, so any other element
    /// or attribute name is skipped without effect.
    /// </summary>
    internal class wbrdj : zfvls<qnqdq>
    {
        public static wbrdj oiiod(string schema)
        {
            wbrdj instance;
            instance = ldtsy.mchvn<wbrdj>(schema);
            if (instance == null)
            {
                instance = new wbrdj(schema);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public wbrdj(string schema)
            : base(schema)
        {
        }

        /// <summary>
        /// This override fills the object it is given. The vynbh calls in the list loops of omhrq
        /// and lwkaq take their qnqdq from this class.
        /// </summary>
        public override void sblzi(XmlReader reader, qnqdq value)
        {
            if (qlyhz(reader))
                dspjo(reader);
            
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Name":
                            // An empty Name element leaves cgubz untouched, so a qnqdq built
                            // elsewhere keeps any value it already had.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.cgubz = text;
                            }
                            break;
                        case "UserId":
                            // UserId follows the same rule, filling rzrlp only when the element
                            // has content.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.rzrlp = text;
                            }
                            break;
                    }
                }

                if (rvymr)
                    dspjo(reader);
            } while (kqgdt(reader));
        }
    }


    /// <summary>
    /// Fills an abigy from three phone text fields and forwards other names to aaybl. ryanu matches
    /// the same three names but writes to different fields and has no fallback.
    /// </summary>
    internal class svgix : zfvls<abigy>
    {
        private aaybl entityReader;

        public static svgix caujt(string schema)
        {
            svgix instance;
            instance = ldtsy.mchvn<svgix>(schema);
            if (instance == null)
            {
                instance = new svgix(schema);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public svgix(string schema)
            : base(schema)
        {
            entityReader = aaybl.cpyyx(null);
        }

        /// <summary>
        /// Each of the three names writes its own field, so their order in the XML does not matter.
        /// A name that appears twice keeps the later text.
        /// </summary>
        public override void sblzi(XmlReader reader, abigy value)
        {
            if (qlyhz(reader))
                dspjo(reader);
            
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "OriginalPhoneString":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.xqzwn = text;
                            }
                            break;
                        case "PhoneString":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.luano = text;
                            }
                            break;
                        // Type is kept as raw text in hsbrf; no conversion is applied here.
                        case "Type":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.hsbrf = text;
                            }
                            break;
                        default:
                            // Names other than the three phone fields reach aaybl, so Position
                            // entries inside this element are added to abigy's okfuz.
                            entityReader.sblzi(reader, value);
                            break;
                    }
                }

                if (rvymr)
                    dspjo(reader);
            } while (kqgdt(reader));
        }
    }


    /// <summary>
    /// Fills an auipz from two name fields, a contact string, a list of Phone objects and three
    /// lists of plain strings, and forwards other names to aaybl.
    /// </summary>
    internal class pjexx : zfvls<auipz>
    {
        private aaybl entityReader;
        /// <summary>
        /// Assigned from ryanu.ifznf("Phone") for each Phone child inside PhoneNumbers, not in the
        /// constructor.
        /// </summary>
        private ryanu phoneReader;

        public static pjexx rlppq(string schema)
        {
            pjexx instance;
            instance = ldtsy.mchvn<pjexx>(schema);
            if (instance == null)
            {
                instance = new pjexx(schema);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public pjexx(string schema)
            : base(schema)
        {
            entityReader = aaybl.cpyyx(null);
        }

        public override void sblzi(XmlReader reader, auipz value)
        {
            if (qlyhz(reader))
                dspjo(reader);
            
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "PersonName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.ebcrf = text;
                            }
                            break;
                        case "BusinessName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.mfffo = text;
                            }
                            break;
                        case "PhoneNumbers":
                            // Same sub-reader pattern as the other lists: a private reader over
                            // PhoneNumbers, one vynbh call per Phone child through a further
                            // ReadSubtree, and a new array that replaces uytgo.
                            XmlReader phoneNumbersReader = reader.ReadSubtree();
                            List<rzzhq> phones = new List<rzzhq>();
                            while (ugqqb(phoneNumbersReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element && phoneNumbersReader.LocalName == "Phone")
                                {
                                    phoneReader = ryanu.ifznf("Phone");
                                    // vynbh on a ryanu returns an rzzhq, so the phones here carry
                                    // the euwxx, algzl and oomzb fields that ryanu.sblzi fills.
                                    phones.Add(phoneReader.vynbh(phoneNumbersReader.ReadSubtree()));
                                    fpeku(reader, "Phone");
                                }
                                dspjo(phoneNumbersReader);
                            }
                            value.uytgo = phones.ToArray();
                            break;
                        case "Urls":
                            // Urls, EmailAddresses and Addresses hold bare strings rather than
                            // objects, so no element reader is involved. Read moves the sub-reader
                            // onto the child's first inner node, and that node's Value is the
                            // string stored.
                            XmlReader urlsReader = reader.ReadSubtree();
                            List<string> urls = new List<string>();
                            while (ugqqb(urlsReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element && urlsReader.LocalName == "Url")
                                {
                                    urlsReader.Read();
                                    var url = urlsReader.Value;
                                    urls.Add(url);
                                }
                                dspjo(urlsReader);
                            }
                            // Even with no Url children, qwoam becomes a zero-length array, not
                            // null.
                            value.qwoam = urls.ToArray();
                            break;
                        case "EmailAddresses":
                            XmlReader emailAddressesReader = reader.ReadSubtree();
                            List<string> emailAddresses = new List<string>();
                            while (ugqqb(emailAddressesReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element && emailAddressesReader.LocalName == "EmailAddress")
                                {
                                    emailAddressesReader.Read();
                                    var emailAddress = emailAddressesReader.Value;
                                    emailAddresses.Add(emailAddress);
                                }
                                dspjo(emailAddressesReader);
                            }
                            // EmailAddresses replaces ajxko wholesale, so two such elements in one
                            // contact leave only the second list.
                            value.ajxko = emailAddresses.ToArray();
                            break;
                        case "Addresses":
                            XmlReader addressesReader = reader.ReadSubtree();
                            List<string> addresses = new List<string>();
                            while (ugqqb(addressesReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element && addressesReader.LocalName == "Address")
                                {
                                    addressesReader.Read();
                                    var address = addressesReader.Value;
                                    addresses.Add(address);
                                }
                                dspjo(addressesReader);
                            }
                            // Addresses are kept as single strings per Address child, unlike
                            // sujgd, which stores one Address text on a vwslq.
                            value.jjupk = addresses.ToArray();
                            break;
                        case "ContactString":
                            // ContactString follows the usual text rule: empty element, no change;
                            // content, stored in sulps.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.sulps = text;
                            }
                            break;
                        default:
                            // Any name not in this switch, including a Position inside the
                            // contact, is handed to aaybl with the auipz.
                            entityReader.sblzi(reader, value);
                            break;
                    }
                }

                if (rvymr)
                    dspjo(reader);
            } while (kqgdt(reader));
        }
    }


    /// <summary>
    /// Fills an rzzhq from OriginalPhoneString, PhoneString and Type. With no default branch, all
    /// other names are ignored, including Position.
    /// </summary>
    internal class ryanu : zfvls<rzzhq>
    {
        public static ryanu ifznf(string schema)
        {
            ryanu instance;
            instance = ldtsy.mchvn<ryanu>(schema);
            if (instance == null)
            {
                instance = new ryanu(schema);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public ryanu(string schema)
            : base(schema)
        {
        }

        /// <summary>
        /// Called for each Phone child that pjexx reads in its PhoneNumbers loop.
        /// </summary>
        public override void sblzi(XmlReader reader, rzzhq value)
        {
            if (qlyhz(reader))
                dspjo(reader);
            
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "OriginalPhoneString":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.euwxx = text;
                            }
                            break;
                        case "PhoneString":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.algzl = text;
                            }
                            break;
                        case "Type":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.oomzb = text;
                            }
                            break;
                    }
                }

                if (rvymr)
                    dspjo(reader);
            } while (kqgdt(reader));
        }
    }


    /// <summary>
    /// Fills a kscgh from an Attendees list, three text fields and two times, and forwards other
    /// names to aaybl.
    /// </summary>
    internal class lwkaq : zfvls<kscgh>
    {
        private aaybl entityReader;
        /// <summary>
        /// Reassigned from wbrdj.oiiod("EmailUser") for each EmailUser found under Attendees.
        /// </summary>
        private wbrdj emailUserReader;

        public static lwkaq yravp(string schema)
        {
            lwkaq instance;
            instance = ldtsy.mchvn<lwkaq>(schema);
            if (instance == null)
            {
                instance = new lwkaq(schema);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public lwkaq(string schema)
            : base(schema)
        {
            entityReader = aaybl.cpyyx(null);
        }

        public override void sblzi(XmlReader reader, kscgh value)
        {
            if (qlyhz(reader))
                dspjo(reader);
            
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Attendees":
                            // The Attendees list is built like omhrq's Assignees list but stored
                            // in oqtxn; a fresh array replaces any earlier one.
                            XmlReader attendeesReader = reader.ReadSubtree();
                            List<qnqdq> attendees = new List<qnqdq>();
                            while (ugqqb(attendeesReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element && attendeesReader.LocalName == "EmailUser")
                                {
                                    emailUserReader = wbrdj.oiiod("EmailUser");
                                    attendees.Add(emailUserReader.vynbh(attendeesReader.ReadSubtree()));
                                    fpeku(reader, "EmailUser");
                                }
                                dspjo(attendeesReader);
                            }
                            value.oqtxn = attendees.ToArray();
                            break;
                        case "Location":
                            // Location, Subject and MeetingString each store raw text only when
                            // the element has content.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.owzxn = text;
                            }
                            break;
                        case "Subject":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.gwkbg = text;
                            }
                            break;
                        case "MeetingString":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.craut = text;
                            }
                            break;
                        // Convert.ToDateTime parses with the invariant culture and throws
                        // FormatException on text it cannot parse. The spzbp flag is set only
                        // after the parse succeeds.
                        case "StartTime":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.rekda = Convert.ToDateTime(text,
                                    System.Globalization.CultureInfo.InvariantCulture);
                                value.spzbp = true;
                            }
                            break;
                        // EndTime mirrors StartTime: zgzrq holds the parsed value and igudq
                        // records that it was set. An empty EndTime element leaves both as they
                        // were, so igudq stays false unless some earlier input set it.
                        case "EndTime":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.zgzrq = Convert.ToDateTime(text,
                                    System.Globalization.CultureInfo.InvariantCulture);
                                value.igudq = true;
                            }
                            break;
                        default:
                            // Any other name, including Position, goes to aaybl with this kscgh.
                            entityReader.sblzi(reader, value);
                            break;
                    }
                }

                if (rvymr)
                    dspjo(reader);
            } while (kqgdt(reader));
        }
    }


    /// <summary>
    /// Reads a single Url text into hrstl.qzgke and forwards every other name to aaybl.
    /// </summary>
    internal class hfxmy : zfvls<hrstl>
    {
        private aaybl entityReader;

        public static hfxmy bvtlc(string schema)
        {
            hfxmy instance;
            instance = ldtsy.mchvn<hfxmy>(schema);
            if (instance == null)
            {
                instance = new hfxmy(schema);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public hfxmy(string schema)
            : base(schema)
        {
            entityReader = aaybl.cpyyx(null);
        }

        public override void sblzi(XmlReader reader, hrstl value)
        {
            if (qlyhz(reader))
                dspjo(reader);
            
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // A second Url element overwrites qzgke; only the last non-empty one is kept.
                    if (reader.LocalName == "Url")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string text = reader.Value;
                            value.qzgke = text;
                        }
                    }
                    else
                    {
                        entityReader.sblzi(reader, value);
                    }
                }

                if (rvymr)
                    dspjo(reader);
            } while (kqgdt(reader));
        }
    }


    /// <summary>
    /// Reads a single EmailAddress text into klrjd.nkqlq and forwards every other name to aaybl.
    /// </summary>
    internal class zheaz : zfvls<klrjd>
    {
        private aaybl entityReader;

        public static zheaz wtkji(string schema)
        {
            zheaz instance;
            instance = ldtsy.mchvn<zheaz>(schema);
            if (instance == null)
            {
                instance = new zheaz(schema);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public zheaz(string schema)
            : base(schema)
        {
            entityReader = aaybl.cpyyx(null);
        }

        public override void sblzi(XmlReader reader, klrjd value)
        {
            if (qlyhz(reader))
                dspjo(reader);
            
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // Only an EmailAddress with content sets nkqlq, and a later one overwrites an
                    // earlier one.
                    if (reader.LocalName == "EmailAddress")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string text = reader.Value;
                            value.nkqlq = text;
                        }
                    }
                    else
                    {
                        entityReader.sblzi(reader, value);
                    }
                }

                if (rvymr)
                    dspjo(reader);
            } while (kqgdt(reader));
        }
    }


    /// <summary>
    /// Fills a ymxou from an IsExplicit flag and the text content of the node being read. There is
    /// no fallback for other names.
    /// </summary>
    internal class kgkky : zfvls<ymxou>
    {
        public static kgkky yxsym(string schema)
        {
            kgkky instance;
            instance = ldtsy.mchvn<kgkky>(schema);
            if (instance == null)
            {
                instance = new kgkky(schema);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public kgkky(string schema)
            : base(schema)
        {
        }

        public override void sblzi(XmlReader reader, ymxou value)
        {
            if (qlyhz(reader))
                dspjo(reader);
            
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "IsExplicit")
                    {
                        // For an IsExplicit attribute, ReadContentAsBoolean applies xs:boolean
                        // rules, so "true", "false", "1" and "0" are accepted and other text
                        // throws.
                        value.vlqvm = reader.ReadContentAsBoolean();
                    }
                }
                // Tested apart from the name check, so any text node the loop reaches is stored.
                // If several text nodes are reached, fqepr ends up holding the last.
                if (reader.NodeType == XmlNodeType.Text)
                {
                    value.fqepr = reader.Value;
                }
                if (rvymr)
                    dspjo(reader);
            } while (kqgdt(reader));
        }
    }


    /// <summary>
    /// Fills a ucoro from a run of named values: one integer, many booleans each paired with a flag
    /// field, and several strings. Names outside the switch are ignored.
    /// </summary>
    internal class trleu : zfvls<ucoro>
    {
        public static trleu qpbde(string schema)
        {
            trleu instance;
            instance = ldtsy.mchvn<trleu>(schema);
            if (instance == null)
            {
                instance = new trleu(schema);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public trleu(string schema)
            : base(schema)
        {
        }

        public override void sblzi(XmlReader reader, ucoro value)
        {
            if (qlyhz(reader))
                dspjo(reader);
            
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "RightsManagedMessageDecryptionStatus":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                // Convert.ToInt32(string) parses with the current culture, so "3"
                                // gives 3. Non-numeric text throws FormatException, and a value
                                // outside the Int32 range throws OverflowException before zoyph is
                                // set.
                                value.pbrcj = Convert.ToInt32(text);
                                value.zoyph = true;
                            }
                            break;
                        case "RmsTemplateId":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.iknga = text;
                            }
                            break;
                        case "TemplateName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.fkvky = text;
                            }
                            break;
                        case "TemplateDescription":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.ghqmq = text;
                            }
                            break;
                        case "EditAllowed":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                // Convert.ToBoolean(string) accepts "True" or "False" in any
                                // letter case, with surrounding whitespace allowed. Text such as
                                // "1" throws FormatException, and in that case kojig is not set.
                                value.kdulm = Convert.ToBoolean(text);
                                // Each boolean has its own flag field set only after a parse
                                // succeeds, so an absent, empty or unparsable element leaves the
                                // flag false unless it was already set. The boolean cases that
                                // follow repeat this pair.
                                value.kojig = true;
                            }
                            break;
                        case "ReplyAllowed":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.oaadv = Convert.ToBoolean(text);
                                value.qmekf = true;
                            }
                            break;
                        case "ReplyAllAllowed":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.upmir = Convert.ToBoolean(text);
                                value.uaihx = true;
                            }
                            break;
                        case "ForwardAllowed":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.tntqn = Convert.ToBoolean(text);
                                value.hgmrw = true;
                            }
                            break;
                        case "ModifyRecipientsAllowed":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.ccelv = Convert.ToBoolean(text);
                                value.kuvku = true;
                            }
                            break;
                        case "ExtractAllowed":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.bovrb = Convert.ToBoolean(text);
                                value.ookwv = true;
                            }
                            break;
                        case "PrintAllowed":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.jzwas = Convert.ToBoolean(text);
                                value.fyoed = true;
                            }
                            break;
                        case "ExportAllowed":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.scdvf = Convert.ToBoolean(text);
                                value.nudhq = true;
                            }
                            break;
                        case "ProgrammaticAccessAllowed":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.vzdtr = Convert.ToBoolean(text);
                                value.ajoec = true;
                            }
                            break;
                        case "IsOwner":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.xucoy = Convert.ToBoolean(text);
                                value.qbdjs = true;
                            }
                            break;
                        case "ContentOwner":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.ondvx = text;
                            }
                            break;
                        // ContentExpiryDate is kept as raw text in hoeyg, unlike the times in
                        // lwkaq, which are parsed with Convert.ToDateTime.
                        case "ContentExpiryDate":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.hoeyg = text;
                            }
                            break;
                    }
                }

                if (rvymr)
                    dspjo(reader);
            } while (kqgdt(reader));
        }
    }


    /// <summary>
    /// Fills an adldq from display text, a converted ContactSource and a Members list. Every other
    /// name goes to a ddgab reader instead of aaybl.
    /// </summary>
    internal class zgasf : zfvls<adldq>
    {
        private ddgab baseReader;
        /// <summary>
        /// Reassigned from xiutl.kenet("Member") for each Member child, not in the constructor.
        /// </summary>
        private xiutl memberReader;

        public static zgasf tfwyc(string schema)
        {
            zgasf instance;
            instance = ldtsy.mchvn<zgasf>(schema);
            if (instance == null)
            {
                instance = new zgasf(schema);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public zgasf(string schema)
            : base(schema)
        {
            baseReader = ddgab.mgszp(null);
        }

        public override void sblzi(XmlReader reader, adldq value)
        {
            if (qlyhz(reader))
                dspjo(reader);
            
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "DisplayName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.selzh = text;
                            }
                            break;
                        case "FileAs":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.tzjxn = text;
                            }
                            break;
                        case "ContactSource":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                // The text goes through ndqma.irjzf before it is stored. zjzan is
                                // set only if that call returns without throwing.
                                value.xdeef = ndqma.irjzf(text);
                                value.zjzan = true;
                            }
                            break;
                        case "Members":
                            // Members follows the same sub-reader pattern as the other lists. Each
                            // Member child's own subtree goes to xiutl.vynbh, and the resulting
                            // array replaces tpfnr.
                            XmlReader membersReader = reader.ReadSubtree();
                            List<xbwun> members = new List<xbwun>();
                            while (ugqqb(membersReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element && membersReader.LocalName == "Member")
                                {
                                    memberReader = xiutl.kenet("Member");
                                    members.Add(memberReader.vynbh(membersReader.ReadSubtree()));
                                    fpeku(reader, "Member");
                                }
                                dspjo(membersReader);
                            }
                            value.tpfnr = members.ToArray();
                            break;
                        default:
                            // Names outside the switch go to ddgab.sblzi with this adldq, which
                            // compiles only because adldq is accepted by that reader's sblzi.
                            baseReader.sblzi(reader, value);
                            break;
                    }
                }

                if (rvymr)
                    dspjo(reader);
            } while (kqgdt(reader));
        }
    }


    /// <summary>
    /// Fills an xbwun from a nested Mailbox, a Key string and a converted Status. Names outside the
    /// switch are ignored.
    /// </summary>
    internal class xiutl : zfvls<xbwun>
    {
        private fdtya mailboxReader;

        public static xiutl kenet(string schema)
        {
            xiutl instance;
            instance = ldtsy.mchvn<xiutl>(schema);
            if (instance == null)
            {
                instance = new xiutl(schema);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public xiutl(string schema)
            : base(schema)
        {
        }

        public override void sblzi(XmlReader reader, xbwun value)
        {
            if (qlyhz(reader))
                dspjo(reader);
            
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Mailbox":
                            // The Mailbox element itself, not a child list, is passed by
                            // ReadSubtree to an fdtya reader. fpeku is then called on the outer
                            // reader with the same name.
                            mailboxReader = fdtya.csgpj("Mailbox");
                            value.putos = mailboxReader.vynbh(reader.ReadSubtree());
                            fpeku(reader, "Mailbox");
                            break;
                        case "Key":
                            // Key is read with ReadContentAsString instead of the Read-then-Value
                            // step the other fields use.
                            value.sswgl = reader.ReadContentAsString();
                            break;
                        case "Status":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                // Status text is converted by elwro.gbmtp. The flag qfeam is set
                                // only when that conversion returns, and an empty Status element
                                // leaves both fields unchanged.
                                value.phaqx = elwro.gbmtp(text);
                                value.qfeam = true;
                            }
                            break;
                    }
                }

                if (rvymr)
                    dspjo(reader);
            } while (kqgdt(reader));
        }
    }


    /// <summary>
    /// Reads an odalk by passing a NonIndexableItemDetailsResult element to bgtqh and every other
    /// name to an hydjj reader.
    /// </summary>
    internal class pndyx : zfvls<odalk>
    {
        private hydjj baseReader;
        private bgtqh resultReader;

        public static pndyx emehn(string schema)
        {
            pndyx instance;
            instance = ldtsy.mchvn<pndyx>(schema);
            if (instance == null)
            {
                instance = new pndyx(schema);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public pndyx(string schema)
            : base(schema)
        {
            baseReader = hydjj.tseml(null);
        }

        public override void sblzi(XmlReader reader, odalk value)
        {
            if (qlyhz(reader))
                dspjo(reader);
            
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "NonIndexableItemDetailsResult")
                    {
                        resultReader = bgtqh.aczmw("NonIndexableItemDetailsResult");
                        // The result element's subtree is read as a whole by bgtqh.vynbh, and a
                        // later result element overwrites jmqax.
                        value.jmqax = resultReader.vynbh(reader.ReadSubtree());
                        fpeku(reader, "NonIndexableItemDetailsResult");
                    }
                    else
                    {
                        // Names other than NonIndexableItemDetailsResult go to hydjj.sblzi with
                        // this odalk, so odalk has to be accepted by that reader.
                        baseReader.sblzi(reader, value);
                    }
                }

                if (rvymr)
                    dspjo(reader);
            } while (kqgdt(reader));
        }
    }


    /// <summary>
    /// Fills an rhpen from two lists, Items and FailedMailboxes, each built from its own child
    /// element reader. There is no fallback for other names.
    /// </summary>
    internal class bgtqh : zfvls<rhpen>
    {
        private lyasl itemDetailReader;
        private ltanw failedMailboxReader;

        public static bgtqh aczmw(string schema)
        {
            bgtqh instance;
            instance = ldtsy.mchvn<bgtqh>(schema);
            if (instance == null)
            {
                instance = new bgtqh(schema);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public bgtqh(string schema)
            : base(schema)
        {
        }

        public override void sblzi(XmlReader reader, rhpen value)
        {
            if (qlyhz(reader))
                dspjo(reader);
            
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Items":
                            // Each NonIndexableItemDetail child is read by lyasl through its own
                            // subtree. The collected array replaces ogial, and is zero-length when
                            // no such child is found.
                            XmlReader itemsReader = reader.ReadSubtree();
                            List<lolxc> items = new List<lolxc>();
                            while (ugqqb(itemsReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element && itemsReader.LocalName == "NonIndexableItemDetail")
                                {
                                    itemDetailReader = lyasl.nfvox("NonIndexableItemDetail");
                                    items.Add(itemDetailReader.vynbh(itemsReader.ReadSubtree()));
                                    fpeku(reader, "NonIndexableItemDetail");
                                }
                                dspjo(itemsReader);
                            }
                            value.ogial = items.ToArray();
                            break;
                        case "FailedMailboxes":
                            // The FailedMailboxes list works the same way with ltanw and
                            // FailedMailbox children. The array replaces rudes, so a second
                            // FailedMailboxes element leaves only its own entries.
                            XmlReader failedMailboxesReader = reader.ReadSubtree();
                            List<jhzed> failedMailboxes = new List<jhzed>();
                            while (ugqqb(failedMailboxesReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element && failedMailboxesReader.LocalName == "FailedMailbox")
                                {
                                    failedMailboxReader = ltanw.fkihe("FailedMailbox");
                                    failedMailboxes.Add(failedMailboxReader.vynbh(failedMailboxesReader.ReadSubtree()));
                                    fpeku(reader, "FailedMailbox");
                                }
                                dspjo(failedMailboxesReader);
                            }
                            value.rudes = failedMailboxes.ToArray();
                            break;
                    }
                }

                if (rvymr)
                    dspjo(reader);
            } while (kqgdt(reader));
        }
    }
}
