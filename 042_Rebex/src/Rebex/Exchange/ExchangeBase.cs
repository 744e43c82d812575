/*
 * Fills typed objects from XML. Each class binds one target type through PA<T>, and its FH walks
 * an XmlReader in a do/while loop that switches on the local name of each element or attribute
 * node. A recognised name is stored into a field of the target in one of three ways: from the text
 * of the next node, through a ReadContentAs call, or from a nested reader that is obtained with
 * its MH and given a ReadSubtree reader. Names that are not recognised either go to a base reader
 * that the constructor fetches with a null name, or are skipped. The first run of classes forwards
 * every name to CKR; YSR, ZSR and TSR fall back on CSR; BSR, OSR and GSR fall back on PSR; CSR,
 * PSR and USR match no names at all.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    using System.Collections.Generic;

    /// <summary>
    /// GJR reads into AAJ by sending every element or attribute node, whatever its name, to the CKR
    /// reader with the same target. AAJ therefore ends up with whatever CKR.FH sets on it, and this
    /// class assigns nothing of its own.
    /// </summary>
    internal class GJR : PA<AAJ>
    {
        /// <summary>
        /// This field is fetched once per instance in the constructor and never replaced
        /// afterwards, so every FH call on this reader shares the same CKR object.
        /// </summary>
        private CKR baseReader;

        public GJR(string name)
            : base(name)
        {
            // A null name is passed here. The name given to GJR itself is only forwarded to the PA
            // base constructor.
            baseReader = CKR.MH(null);
        }

        /// <summary>
        /// Returns whatever AA.N&lt;GJR&gt; yields for the name. Only when that result is null does
        /// it build a new GJR, pass it to AA.A and return that new instance.
        /// </summary>
        public static GJR MH(string name)
        {
            GJR instance = AA.N<GJR>(name);
            if (instance == null)
            {
                instance = new GJR(name);
                AA.A(instance);
            }
            return instance;
        }

        public override void FH(XmlReader reader, AAJ target)
        {
            // When CH returns true for the starting position, YH is called once before the loop.
            // The result of CH decides nothing else in this method.
            if (base.CH(reader))
                base.YH(reader);

            // A do/while loop, so the body always runs once for the current node, even when NH
            // would return false straight away. The loop continues only while NH returns true.
            do
            {
                // Only element and attribute nodes are dispatched. Text, whitespace, end tags and
                // other node kinds fall straight through to the DH check.
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    switch (elementName)
                    {
                        // No names are matched, so the default case receives every element and
                        // attribute. Adding a case above it would take that name away from CKR for
                        // this reader only.
                        default:
                            baseReader.FH(reader, target);
                            break;
                    }
                }

                // DH is tested after every node, dispatched or not. When it is true, YH is called
                // on the same reader before NH decides whether to loop again.
                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Same shape as GJR, but typed for LAJ: each element or attribute node is passed through to
    /// CKR.FH together with the LAJ target.
    /// </summary>
    internal class UJR : PA<LAJ>
    {
        private CKR baseReader;

        public UJR(string name)
            : base(name)
        {
            // Assigned inside the constructor, so it is already set before MH returns a newly
            // built UJR and its FH can run.
            baseReader = CKR.MH(null);
        }

        public static UJR MH(string name)
        {
            UJR instance = AA.N<UJR>(name);
            if (instance == null)
            {
                instance = new UJR(name);
                AA.A(instance);
            }
            return instance;
        }

        /// <summary>
        /// The reader object is shared with CKR.FH. Wherever CKR leaves the cursor is where the DH
        /// and NH steps of this loop continue.
        /// </summary>
        public override void FH(XmlReader reader, LAJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    switch (elementName)
                    {
                        default:
                            baseReader.FH(reader, target);
                            break;
                    }
                }

                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Reads into MAJ. Every element or attribute node is forwarded to the CKR reader with the same
    /// target, and nothing here assigns a field.
    /// </summary>
    internal class IJR : PA<MAJ>
    {
        private CKR baseReader;

        public IJR(string name)
            : base(name)
        {
            baseReader = CKR.MH(null);
        }

        /// <summary>
        /// AA.N is asked separately for each name. A null result for a given name builds a distinct
        /// IJR carrying that name.
        /// </summary>
        public static IJR MH(string name)
        {
            IJR instance = AA.N<IJR>(name);
            if (instance == null)
            {
                instance = new IJR(name);
                AA.A(instance);
            }
            return instance;
        }

        public override void FH(XmlReader reader, MAJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    switch (elementName)
                    {
                        default:
                            baseReader.FH(reader, target);
                            break;
                    }
                }

                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Reads into HAJ by forwarding every element or attribute node to CKR.FH.
    /// </summary>
    internal class VJR : PA<HAJ>
    {
        private CKR baseReader;

        public VJR(string name)
            : base(name)
        {
            baseReader = CKR.MH(null);
        }

        public static VJR MH(string name)
        {
            VJR instance = AA.N<VJR>(name);
            if (instance == null)
            {
                instance = new VJR(name);
                AA.A(instance);
            }
            return instance;
        }

        /// <summary>
        /// HAJ must convert to the target type that CKR.FH takes, because the default case passes
        /// it on unchanged. Changing the PA&lt;HAJ&gt; type argument would require the same of the
        /// new type.
        /// </summary>
        public override void FH(XmlReader reader, HAJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    switch (elementName)
                    {
                        default:
                            baseReader.FH(reader, target);
                            break;
                    }
                }

                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Reads into PAJ by forwarding every element or attribute node to CKR.FH.
    /// </summary>
    internal class XJR : PA<PAJ>
    {
        private CKR baseReader;

        public XJR(string name)
            : base(name)
        {
            baseReader = CKR.MH(null);
        }

        public static XJR MH(string name)
        {
            XJR instance = AA.N<XJR>(name);
            if (instance == null)
            {
                instance = new XJR(name);
                AA.A(instance);
            }
            return instance;
        }

        public override void FH(XmlReader reader, PAJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                // The OR test lets attribute nodes reach the switch as well. CKR.FH can therefore
                // be entered while the reader sits on an attribute, not only on an element.
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    switch (elementName)
                    {
                        default:
                            baseReader.FH(reader, target);
                            break;
                    }
                }

                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Reads into BAJ by forwarding every element or attribute node to CKR.FH.
    /// </summary>
    internal class QJR : PA<BAJ>
    {
        private CKR baseReader;

        public QJR(string name)
            : base(name)
        {
            baseReader = CKR.MH(null);
        }

        public static QJR MH(string name)
        {
            QJR instance = AA.N<QJR>(name);
            if (instance == null)
            {
                instance = new QJR(name);
                AA.A(instance);
            }
            return instance;
        }

        public override void FH(XmlReader reader, BAJ target)
        {
            // The CH and YH step runs before the first dispatch. The first node the switch sees is
            // wherever the reader stands after that step.
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    switch (elementName)
                    {
                        default:
                            baseReader.FH(reader, target);
                            break;
                    }
                }

                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Reads into OAJ by forwarding every element or attribute node to CKR.FH.
    /// </summary>
    internal class EJR : PA<OAJ>
    {
        private CKR baseReader;

        public EJR(string name)
            : base(name)
        {
            baseReader = CKR.MH(null);
        }

        public static EJR MH(string name)
        {
            EJR instance = AA.N<EJR>(name);
            if (instance == null)
            {
                instance = new EJR(name);
                AA.A(instance);
            }
            return instance;
        }

        public override void FH(XmlReader reader, OAJ target)
        {
            // As in the other readers, this pre-loop step runs exactly once per FH call, whatever
            // happens inside the loop.
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    switch (elementName)
                    {
                        default:
                            baseReader.FH(reader, target);
                            break;
                    }
                }

                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Reads into GAJ by forwarding every element or attribute node to CKR.FH.
    /// </summary>
    internal class WSR : PA<GAJ>
    {
        private CKR baseReader;

        public WSR(string name)
            : base(name)
        {
            baseReader = CKR.MH(null);
        }

        public static WSR MH(string name)
        {
            WSR instance = AA.N<WSR>(name);
            if (instance == null)
            {
                instance = new WSR(name);
                AA.A(instance);
            }
            return instance;
        }

        public override void FH(XmlReader reader, GAJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    switch (elementName)
                    {
                        default:
                            // CKR.FH receives the outer reader itself, not a subtree. Any nodes it
                            // moves past are never seen by this loop.
                            baseReader.FH(reader, target);
                            break;
                    }
                }

                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Reads into UAJ by forwarding every element or attribute node to CKR.FH.
    /// </summary>
    internal class RSR : PA<UAJ>
    {
        private CKR baseReader;

        public RSR(string name)
            : base(name)
        {
            baseReader = CKR.MH(null);
        }

        public static RSR MH(string name)
        {
            RSR instance = AA.N<RSR>(name);
            if (instance == null)
            {
                instance = new RSR(name);
                AA.A(instance);
            }
            return instance;
        }

        public override void FH(XmlReader reader, UAJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    switch (elementName)
                    {
                        default:
                            baseReader.FH(reader, target);
                            break;
                    }
                }

                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Reads into IAJ by forwarding every element or attribute node to CKR.FH.
    /// </summary>
    internal class KSR : PA<IAJ>
    {
        private CKR baseReader;

        public KSR(string name)
            : base(name)
        {
            // Fetched with a null name, exactly as in the sibling readers above, rather than with
            // the name this KSR was built with.
            baseReader = CKR.MH(null);
        }

        public static KSR MH(string name)
        {
            KSR instance = AA.N<KSR>(name);
            if (instance == null)
            {
                instance = new KSR(name);
                AA.A(instance);
            }
            return instance;
        }

        public override void FH(XmlReader reader, IAJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    switch (elementName)
                    {
                        default:
                            baseReader.FH(reader, target);
                            break;
                    }
                }

                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Reads into VAJ by forwarding every element or attribute node to CKR.FH.
    /// </summary>
    internal class JSR : PA<VAJ>
    {
        private CKR baseReader;

        public JSR(string name)
            : base(name)
        {
            baseReader = CKR.MH(null);
        }

        public static JSR MH(string name)
        {
            JSR instance = AA.N<JSR>(name);
            if (instance == null)
            {
                instance = new JSR(name);
                AA.A(instance);
            }
            return instance;
        }

        public override void FH(XmlReader reader, VAJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    switch (elementName)
                    {
                        default:
                            baseReader.FH(reader, target);
                            break;
                    }
                }

                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Reads into XAJ by forwarding every element or attribute node to CKR.FH.
    /// </summary>
    internal class SSR : PA<XAJ>
    {
        private CKR baseReader;

        public SSR(string name)
            : base(name)
        {
            baseReader = CKR.MH(null);
        }

        public static SSR MH(string name)
        {
            SSR instance = AA.N<SSR>(name);
            if (instance == null)
            {
                instance = new SSR(name);
                AA.A(instance);
            }
            return instance;
        }

        public override void FH(XmlReader reader, XAJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    switch (elementName)
                    {
                        default:
                            baseReader.FH(reader, target);
                            break;
                    }
                }

                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Reads into QAJ by forwarding every element or attribute node to CKR.FH.
    /// </summary>
    internal class FSR : PA<QAJ>
    {
        private CKR baseReader;

        public FSR(string name)
            : base(name)
        {
            baseReader = CKR.MH(null);
        }

        public static FSR MH(string name)
        {
            FSR instance = AA.N<FSR>(name);
            if (instance == null)
            {
                instance = new FSR(name);
                AA.A(instance);
            }
            return instance;
        }

        public override void FH(XmlReader reader, QAJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    switch (elementName)
                    {
                        default:
                            baseReader.FH(reader, target);
                            break;
                    }
                }

                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Reads into EAJ by forwarding every element or attribute node to CKR.FH.
    /// </summary>
    internal class DSR : PA<EAJ>
    {
        private CKR baseReader;

        public DSR(string name)
            : base(name)
        {
            baseReader = CKR.MH(null);
        }

        public static DSR MH(string name)
        {
            DSR instance = AA.N<DSR>(name);
            if (instance == null)
            {
                instance = new DSR(name);
                AA.A(instance);
            }
            return instance;
        }

        public override void FH(XmlReader reader, EAJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                // Only the node kind is checked before dispatch, not the namespace. Elements from
                // any namespace with any local name end up in CKR.
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    switch (elementName)
                    {
                        default:
                            baseReader.FH(reader, target);
                            break;
                    }
                }

                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Reads into WLJ without touching it: the loop only calls CH, YH, DH and NH, and never reads
    /// or writes the target. YSR, ZSR and TSR use it as their fallback for names they do not
    /// handle.
    /// </summary>
    internal class CSR : PA<WLJ>
    {
        public CSR(string name)
            : base(name)
        {
        }

        public static CSR MH(string name)
        {
            CSR instance = AA.N<CSR>(name);
            if (instance == null)
            {
                instance = new CSR(name);
                AA.A(instance);
            }
            return instance;
        }

        /// <summary>
        /// The target parameter is unused here. YSR, ZSR and TSR pass their RLJ, KLJ and JLJ
        /// targets to it, which compiles only because those types convert to WLJ.
        /// </summary>
        public override void FH(XmlReader reader, WLJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Fills RLJ: OrganizerLocation text goes into R and AttendeeLocation text into J. Every other
    /// name is passed to CSR, which leaves the target unchanged.
    /// </summary>
    internal class YSR : PA<RLJ>
    {
        private CSR baseReader;

        public YSR(string name)
            : base(name)
        {
            // The fallback is CSR rather than CKR. Unknown names therefore change no fields of the
            // RLJ.
            baseReader = CSR.MH(null);
        }

        public static YSR MH(string name)
        {
            YSR instance = AA.N<YSR>(name);
            if (instance == null)
            {
                instance = new YSR(name);
                AA.A(instance);
            }
            return instance;
        }

        public override void FH(XmlReader reader, RLJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    switch (elementName)
                    {
                        // An empty element such as <OrganizerLocation/> has no child node, so the
                        // inner break leaves R at its previous value.
                        case "OrganizerLocation":
                            {
                                if (reader.IsEmptyElement)
                                {
                                    break;
                                }

                                // Read steps from the start tag to its first child. For
                                // <OrganizerLocation></OrganizerLocation> that child is the end
                                // tag, whose Value is an empty string, so R becomes "" instead of
                                // staying unset.
                                reader.Read();
                                String value = (String)reader.Value;
                                target.R = value;
                            }
                            break;

                        // Same pattern for J, storing the child's Value without trimming. If the
                        // child is CDATA or a comment, that node's content is what is stored.
                        case "AttendeeLocation":
                            {
                                if (reader.IsEmptyElement)
                                {
                                    break;
                                }

                                reader.Read();
                                String value = (String)reader.Value;
                                target.J = value;
                            }
                            break;

                        // Names other than the two above go to CSR.FH with this RLJ. Since CSR
                        // sets nothing, such names only change how far the shared reader has
                        // moved.
                        default:
                            baseReader.FH(reader, target);
                            break;
                    }
                }

                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Adds no names of its own: every element or attribute goes to CSR. A KLJ read here therefore
    /// keeps the field values it had before FH was called.
    /// </summary>
    internal class ZSR : PA<KLJ>
    {
        private CSR baseReader;

        public ZSR(string name)
            : base(name)
        {
            baseReader = CSR.MH(null);
        }

        public static ZSR MH(string name)
        {
            ZSR instance = AA.N<ZSR>(name);
            if (instance == null)
            {
                instance = new ZSR(name);
                AA.A(instance);
            }
            return instance;
        }

        public override void FH(XmlReader reader, KLJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    switch (elementName)
                    {
                        default:
                            baseReader.FH(reader, target);
                            break;
                    }
                }

                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Fills JLJ: OccurrenceDate goes into D and IsOccurrencePresent into C, with Z marking that C
    /// was set. Every other name is passed on to CSR.
    /// </summary>
    internal class TSR : PA<JLJ>
    {
        private CSR baseReader;

        public TSR(string name)
            : base(name)
        {
            baseReader = CSR.MH(null);
        }

        public static TSR MH(string name)
        {
            TSR instance = AA.N<TSR>(name);
            if (instance == null)
            {
                instance = new TSR(name);
                AA.A(instance);
            }
            return instance;
        }

        public override void FH(XmlReader reader, JLJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    switch (elementName)
                    {
                        case "OccurrenceDate":
                            {
                                if (reader.IsEmptyElement)
                                {
                                    break;
                                }
                                // The result of Read is not checked. The Value read next belongs
                                // to whatever node Read landed on, which is the end tag when the
                                // element has no text.
                                Boolean moved = reader.Read();
                                String value = (String)reader.Value;
                                // XmlConvert.ToDateTime parses the XML dateTime format independent
                                // of culture and keeps a "Z" value in UTC. Empty text throws
                                // FormatException.
                                target.D = XmlConvert.ToDateTime(value,
                                    XmlDateTimeSerializationMode.RoundtripKind);
                            }
                            break;

                        // Convert.ToBoolean accepts only True or False, in any case and with
                        // surrounding white space. The XML forms 1 and 0 throw FormatException. Z
                        // is assigned after C, so a failed parse leaves Z as it was.
                        case "IsOccurrencePresent":
                            {
                                if (reader.IsEmptyElement)
                                {
                                    break;
                                }
                                Boolean moved = reader.Read();
                                String value = (String)reader.Value;
                                target.C = Convert.ToBoolean(value); target.Z = true;
                            }
                            break;

                        // Any other name is passed to CSR with this JLJ, so it has no effect on D,
                        // C or Z.
                        default:
                            baseReader.FH(reader, target);
                            break;
                    }
                }

                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Fills SLJ by choosing one of three nested readers by element name. All three write their
    /// result to the same field R, so when several of these elements appear, the last one read
    /// wins.
    /// </summary>
    internal class NSR : PA<SLJ>
    {
        /// <summary>
        /// These three fields are reassigned from MH each time their element is met, and nothing
        /// else in this class reads them.
        /// </summary>
        private ZSR deleteFromFolderReader;
        private TSR deletedOccurrenceReader;
        private YSR locationBasedReader;

        public NSR(string name)
            : base(name)
        {
        }

        public static NSR MH(string name)
        {
            NSR instance = AA.N<NSR>(name);
            if (instance == null)
            {
                instance = new NSR(name);
                AA.A(instance);
            }
            return instance;
        }

        public override void FH(XmlReader reader, SLJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    // There is no default case: any name other than the three below is skipped,
                    // and the target keeps its previous R.
                    switch (elementName)
                    {
                        // The nested reader is fetched with the element's own name, and its FH is
                        // given a ReadSubtree reader that starts at this element. ReadSubtree
                        // requires the outer reader to stay put while the subtree reader is in
                        // use, so FH must finish before ZH touches the outer reader.
                        case "DeleteFromFolderStateDefinition":
                            deleteFromFolderReader = ZSR.MH("DeleteFromFolderStateDefinition");
                            target.R = deleteFromFolderReader.FH(reader.ReadSubtree());
                            ZH(reader, "DeleteFromFolderStateDefinition");
                            break;

                        // The TSR result is also stored in R, replacing any value that an earlier
                        // state definition element placed there.
                        case "DeletedOccurrenceStateDefinition":
                            deletedOccurrenceReader = TSR.MH("DeletedOccurrenceStateDefinition");
                            target.R = deletedOccurrenceReader.FH(reader.ReadSubtree());
                            ZH(reader, "DeletedOccurrenceStateDefinition");
                            break;

                        // A YSR reader over the subtree builds the value, and this value too lands
                        // in R.
                        case "LocationBasedStateDefinition":
                            locationBasedReader = YSR.MH("LocationBasedStateDefinition");
                            target.R = locationBasedReader.FH(reader.ReadSubtree());
                            ZH(reader, "LocationBasedStateDefinition");
                            break;
                    }
                }

                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Fills FLJ: ClientExtension goes through a nested KP reader into R, ActionId through DHR.R
    /// into J, and ExtensionId as plain text into D. Other names are ignored.
    /// </summary>
    internal class ASR : PA<FLJ>
    {
        private KP clientExtensionReader;

        public ASR(string name)
            : base(name)
        {
        }

        public static ASR MH(string name)
        {
            ASR instance = AA.N<ASR>(name);
            if (instance == null)
            {
                instance = new ASR(name);
                AA.A(instance);
            }
            return instance;
        }

        public override void FH(XmlReader reader, FLJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    switch (elementName)
                    {
                        // KP.MH is called each time this element appears, and the field keeps only
                        // the most recent result of that call.
                        case "ClientExtension":
                            clientExtensionReader = KP.MH("ClientExtension");
                            target.R = clientExtensionReader.FH(reader.ReadSubtree());
                            ZH(reader, "ClientExtension");
                            break;

                        // When the node is an attribute, ReadContentAsString returns its value.
                        // That text is passed to DHR.R, whose result becomes J.
                        case "ActionId":
                            String value = reader.ReadContentAsString();
                            target.J = DHR.R(value);
                            break;

                        // D receives the text exactly as ReadContentAsString returns it, with no
                        // further conversion.
                        case "ExtensionId":
                            target.D = reader.ReadContentAsString();
                            break;
                    }
                }

                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Fills DLJ: two string arrays from String children, a user identifier as text, and a flag
    /// with Z marking that C was set. There is no fallback reader.
    /// </summary>
    internal class LSR : PA<DLJ>
    {
        public LSR(string name)
            : base(name)
        {
        }

        public static LSR MH(string name)
        {
            LSR instance = AA.N<LSR>(name);
            if (instance == null)
            {
                instance = new LSR(name);
                AA.A(instance);
            }
            return instance;
        }

        public override void FH(XmlReader reader, DLJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    switch (elementName)
                    {
                        // String children are collected into a list that becomes R. When no child
                        // is taken, R receives an empty array, not null.
                        case "UserEnabledExtensions":
                            System.Xml.XmlReader enabledReader = reader.ReadSubtree();
                            List<string> enabledList = new List<string>();
                            // TH is called on the subtree reader at the top of each pass, and YH
                            // on that same reader ends each pass.
                            while (base.TH(enabledReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (enabledReader.LocalName)
                                    {
                                        case "String":
                                            // Read moves from the String start tag to its text,
                                            // and that text's Value is added. For
                                            // <String></String> the end tag's empty Value is added
                                            // instead.
                                            enabledReader.Read();
                                            String enabledValue = enabledReader.Value;
                                            enabledList.Add(enabledValue);
                                            break;
                                    }
                                }
                                base.YH(enabledReader);
                            }
                            target.R = enabledList.ToArray();
                            break;

                        // Mirrors UserEnabledExtensions but fills J. The two lists are built
                        // independently, so the same text may appear in both arrays.
                        case "UserDisabledExtensions":
                            XmlReader disabledReader = reader.ReadSubtree();
                            List<string> disabledList = new List<string>();
                            while (base.TH(disabledReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (disabledReader.LocalName)
                                    {
                                        case "String":
                                            Boolean moved = disabledReader.Read();
                                            String disabledValue = disabledReader.Value;
                                            disabledList.Add(disabledValue);
                                            break;
                                    }
                                }
                                base.YH(disabledReader);
                            }
                            target.J = disabledList.ToArray();
                            break;

                        // D receives the content text as returned by ReadContentAsString.
                        case "UserId":
                            target.D = reader.ReadContentAsString();
                            break;

                        // ReadContentAsBoolean follows xsd:boolean, so true, false, 1 and 0 are
                        // all accepted, unlike the Convert.ToBoolean used in TSR. Z is set only
                        // after the parse succeeds.
                        case "EnabledOnly":
                            target.C = reader.ReadContentAsBoolean(); target.Z = true;
                            break;
                    }
                }

                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Fills CLJ: ConversationId goes through a nested WL reader into R, and SyncState is decoded
    /// from Base64 into a byte array in J.
    /// </summary>
    internal class MSR : PA<CLJ>
    {
        private WL conversationIdReader;

        public MSR(string name)
            : base(name)
        {
        }

        public static MSR MH(string name)
        {
            MSR instance = AA.N<MSR>(name);
            if (instance == null)
            {
                instance = new MSR(name);
                AA.A(instance);
            }
            return instance;
        }

        public override void FH(XmlReader reader, CLJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    switch (elementName)
                    {
                        // Same subtree pattern as elsewhere: WL reads only this element and its
                        // children, and ZH is then called on the outer reader with the same name.
                        case "ConversationId":
                            conversationIdReader = WL.MH("ConversationId");
                            target.R = conversationIdReader.FH(reader.ReadSubtree());
                            ZH(reader, "ConversationId");
                            break;

                        // Convert.FromBase64String turns every four characters into three bytes,
                        // so 16 characters give 12 bytes, or fewer with trailing = padding. A bad
                        // character or a length not a multiple of four throws FormatException.
                        // Empty text gives an empty array, and an empty element leaves J
                        // unchanged.
                        case "SyncState":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            Boolean moved = reader.Read();
                            String value = (String)reader.Value;
                            target.J = Convert.FromBase64String(value);
                            break;
                    }
                }

                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Fills YLJ: BaseShape text is converted by CHR.R into R, and ExtendedFieldURI children of
    /// AdditionalProperties are read by MM readers and collected into J.
    /// </summary>
    internal class HSR : PA<YLJ>
    {
        private MM extendedFieldReader;

        public HSR(string name)
            : base(name)
        {
        }

        public static HSR MH(string name)
        {
            HSR instance = AA.N<HSR>(name);
            if (instance == null)
            {
                instance = new HSR(name);
                AA.A(instance);
            }
            return instance;
        }

        public override void FH(XmlReader reader, YLJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    switch (elementName)
                    {
                        // An empty BaseShape element leaves R unchanged. Otherwise the next node's
                        // Value is passed to CHR.R.
                        case "BaseShape":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            Boolean moved = reader.Read();
                            String value = (String)reader.Value;
                            target.R = CHR.R(value);
                            break;

                        // Each ExtendedFieldURI result is added in document order. The list
                        // becomes J, and it is an empty array when no such child is taken.
                        case "AdditionalProperties":
                            XmlReader propertiesReader = reader.ReadSubtree();
                            List<YXK> properties = new List<YXK>();
                            while (base.TH(propertiesReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (propertiesReader.LocalName)
                                    {
                                        case "ExtendedFieldURI":
                                            // A separate ReadSubtree is taken from the properties
                                            // reader, so MM sees only this ExtendedFieldURI
                                            // element.
                                            extendedFieldReader = MM.MH("ExtendedFieldURI");
                                            properties.Add(extendedFieldReader.FH(propertiesReader.ReadSubtree()));
                                            ZH(reader, "ExtendedFieldURI");
                                            break;
                                    }
                                }
                                base.YH(propertiesReader);
                            }
                            target.J = properties.ToArray();
                            break;
                    }
                }

                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Derives from LA rather than PA&lt;T&gt;, and its FH is a plain method, not an override. Like
    /// CSR, it never reads or writes its target. BSR, OSR and GSR call it for names they do not
    /// handle.
    /// </summary>
    internal class PSR : LA
    {
        public PSR(string name)
            : base(name)
        {
        }

        public static PSR MH(string name)
        {
            PSR instance = AA.N<PSR>(name);
            if (instance == null)
            {
                instance = new PSR(name);
                AA.A(instance);
            }
            return instance;
        }

        /// <summary>
        /// The ZLJ target is unused. It is typed so that the TLJ, NLJ and ALJ targets of the
        /// readers below can be passed to it.
        /// </summary>
        public void FH(XmlReader reader, ZLJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Fills TLJ: RuleId text goes into R, and every other name goes to PSR, which changes nothing.
    /// </summary>
    internal class BSR : PA<TLJ>
    {
        private PSR baseReader;

        public BSR(string name)
            : base(name)
        {
            baseReader = PSR.MH(null);
        }

        public static BSR MH(string name)
        {
            BSR instance = AA.N<BSR>(name);
            if (instance == null)
            {
                instance = new BSR(name);
                AA.A(instance);
            }
            return instance;
        }

        public override void FH(XmlReader reader, TLJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    switch (elementName)
                    {
                        // An empty RuleId element leaves R unchanged. Otherwise the Value of the
                        // node after the start tag is stored as is.
                        case "RuleId":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            Boolean moved = reader.Read();
                            String value = (String)reader.Value;
                            target.R = value;
                            break;

                        default:
                            baseReader.FH(reader, target);
                            break;
                    }
                }

                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Fills NLJ: a Rule element is parsed by a ZI reader into J, and every other name falls to
    /// PSR.
    /// </summary>
    internal class OSR : PA<NLJ>
    {
        private PSR baseReader;
        private ZI ruleReader;

        public OSR(string name)
            : base(name)
        {
            baseReader = PSR.MH(null);
        }

        public static OSR MH(string name)
        {
            OSR instance = AA.N<OSR>(name);
            if (instance == null)
            {
                instance = new OSR(name);
                AA.A(instance);
            }
            return instance;
        }

        public override void FH(XmlReader reader, NLJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    switch (elementName)
                    {
                        // ZI.MH is looked up with the element name Rule on every occurrence. A
                        // second Rule element replaces J.
                        case "Rule":
                            ruleReader = ZI.MH("Rule");
                            target.J = ruleReader.FH(reader.ReadSubtree());
                            ZH(reader, "Rule");
                            break;

                        default:
                            baseReader.FH(reader, target);
                            break;
                    }
                }

                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Same handling as OSR, typed for ALJ: Rule goes into J through ZI, and any other name goes to
    /// PSR.
    /// </summary>
    internal class GSR : PA<ALJ>
    {
        private PSR baseReader;
        private ZI ruleReader;

        public GSR(string name)
            : base(name)
        {
            baseReader = PSR.MH(null);
        }

        public static GSR MH(string name)
        {
            GSR instance = AA.N<GSR>(name);
            if (instance == null)
            {
                instance = new GSR(name);
                AA.A(instance);
            }
            return instance;
        }

        public override void FH(XmlReader reader, ALJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    switch (elementName)
                    {
                        // The ZI reader gets only the Rule subtree, and ZH is then called on the
                        // outer reader with the same name, keeping the order required by
                        // ReadSubtree.
                        case "Rule":
                            ruleReader = ZI.MH("Rule");
                            target.J = ruleReader.FH(reader.ReadSubtree());
                            ZH(reader, "Rule");
                            break;

                        default:
                            baseReader.FH(reader, target);
                            break;
                    }

                }

                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Reads nothing into LLJ: there is no dispatch and no base reader, only the CH, YH, DH and NH
    /// calls.
    /// </summary>
    internal class USR : PA<LLJ>
    {
        public USR(string name)
            : base(name)
        {
        }

        public static USR MH(string name)
        {
            USR instance = AA.N<USR>(name);
            if (instance == null)
            {
                instance = new USR(name);
                AA.A(instance);
            }
            return instance;
        }

        public override void FH(XmlReader reader, LLJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }
    }

    /// <summary>
    /// Fills MLJ: ActionType text goes through YHR.R into R, ItemId is read by a nested WL reader
    /// into J, and NewReminderTime is kept as text in D.
    /// </summary>
    internal class ISR : PA<MLJ>
    {
        private WL itemIdReader;

        public ISR(string name)
            : base(name)
        {
        }

        public static ISR MH(string name)
        {
            ISR instance = AA.N<ISR>(name);
            if (instance == null)
            {
                instance = new ISR(name);
                AA.A(instance);
            }
            return instance;
        }

        public override void FH(XmlReader reader, MLJ target)
        {
            if (base.CH(reader))
                base.YH(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    String elementName = reader.LocalName;
                    switch (elementName)
                    {
                        // An empty ActionType element leaves R unchanged. Otherwise the text after
                        // the start tag is handed to YHR.R.
                        case "ActionType":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            String value = (String)reader.Value;
                            target.R = YHR.R(value);
                            break;

                        // ItemId uses the same WL reader type that MSR uses for ConversationId,
                        // here fetched under the name ItemId.
                        case "ItemId":
                            itemIdReader = WL.MH("ItemId");
                            target.J = itemIdReader.FH(reader.ReadSubtree());
                            ZH(reader, "ItemId");
                            break;

                        // The reminder time is kept as raw text in D with no date parsing, unlike
                        // OccurrenceDate in TSR, which goes through XmlConvert.ToDateTime.
                        case "NewReminderTime":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            Boolean moved = reader.Read();
                            String reminderTime = (String)reader.Value;
                            target.D = reminderTime;
                            break;
                    }
                }

                if (DH)
                {
                    base.YH(reader);
                }
            } while (NH(reader));
        }

    }

}
