/*
 * Writes a family of related objects as nested XML through an XmlWriter, with one serializer class
 * per object type, each deriving from sqdeb<T> and overriding mrrhq. Each class has a static
 * factory that looks in the zisuh registry under the key namespace + "/" + element name, and
 * builds and registers a new instance only when the lookup finds nothing, so one serializer is
 * shared per name and namespace. A call to mrrhq may open the type's own element, then writes its
 * fields in a fixed order through ylrii helpers or child serializers, and closes the element
 * again; list fields get a wrapper element with one child per item. asecz, ibzvg, xzsga and mixke
 * first delegate to a base serializer created with a null element name, whose output goes inside
 * the element already opened. fsuge and bhsqr choose the child element from a selector value and
 * throw InvalidOperationException when the stored object's type doesn't match.
 */
using System;
using System.Xml;

namespace xxeeh
{
    /// <summary>
    /// Serializes a plseq value: base-type content from hyhzx first, then diagnostics, search
    /// results, the executed search scope, errors and properties, in that order. The order of the
    /// calls in mrrhq is the order of the child elements in the output.
    /// </summary>
    internal class asecz : sqdeb<plseq>
    {
        /// <summary>
        /// The base serializer is set once in the constructor; the other three are fetched again
        /// from the registry on each use inside mrrhq and hold whichever instance was fetched last.
        /// </summary>
        hyhzx baseSerializer;
        bbsxq searchResultSerializer;
        pgzuh errorSerializer;
        xbikz propertySerializer;

        /// <summary>
        /// Returns the shared instance for this element name and namespace. For elementName "X" and
        /// namespace N the lookup key is N + "/X"; when nothing is found, a new instance is built
        /// and handed to zisuh.gbcdu so that later calls with the same pair can find it. A null
        /// element name concatenates as an empty string, which gives the key N + "/".
        /// </summary>
        public static asecz unwta(string elementName, string xmlNamespace)
        {
            asecz typeSerializer;
            // The cast is applied to the lookup result; a null result stays null and leads to
            // construction below.
            if ((typeSerializer = (asecz)zisuh.wrqqn<asecz>(xmlNamespace + "/" + elementName)) == null)
            {
                typeSerializer = new asecz(elementName, xmlNamespace);
                zisuh.gbcdu(typeSerializer);
            }
            return typeSerializer;
        }

        public asecz(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            // The base serializer is requested with a null element name for the same namespace, so
            // every null-name request for hyhzx in that namespace resolves to the key namespace +
            // "/".
            baseSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }

        /// <summary>
        /// Each collection field is optional: null means no wrapper element at all, while an empty
        /// but non-null collection still produces an empty wrapper element.
        /// </summary>
        public override void mrrhq(XmlWriter writer, plseq value)
        {
            // zimpc serves as the local name and xtwsz as the namespace, and the prefix comes from
            // xhyby.ddnpf for that namespace. When zimpc is null, no element of its own is opened,
            // so the fields below go straight into whatever element the caller has open, and the
            // matching close at the end is skipped as well.
            if (this.zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // Base-type fields come first and are written inside this element rather than in a
            // separate one.
            this.baseSerializer.mrrhq(writer, value);
            // The Diagnostics wrapper is in the messages namespace with the m prefix, while each
            // string inside it becomes its own String element in the types namespace.
            if (value.rernt != null)
            {
                writer.WriteStartElement("m", "Diagnostics", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (string s in value.rernt)
                {
                    ylrii.zvqnb(writer, s, "String", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
                }
                writer.WriteEndElement();
            }
            // Search results go inside m:MessageTrackingSearchResults, each written by bbsxq as a
            // MessageTrackingSearchResult element in the types namespace.
            if (value.symms != null)
            {
                writer.WriteStartElement("m", "MessageTrackingSearchResults", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (xewtd result in value.symms)
                {
                    // After the first item, the factory finds the cached instance in the registry,
                    // so each later iteration is a lookup rather than a new construction.
                    this.searchResultSerializer = bbsxq.edair("MessageTrackingSearchResult", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.searchResultSerializer.mrrhq(writer, result);
                }
                writer.WriteEndElement();
            }
            // ExecutedSearchScope is passed to ylrii.zvqnb without a null check; whether a null
            // value produces an element is decided inside that helper.
            ylrii.zvqnb(writer, value.giotb, "ExecutedSearchScope", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            if (value.rowvt != null)
            {
                writer.WriteStartElement("m", "Errors", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (pwrdb error in value.rowvt)
                {
                    this.errorSerializer = pgzuh.udiji("", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.errorSerializer.mrrhq(writer, error);
                }
                writer.WriteEndElement();
            }
            // Properties uses the same TrackingPropertyType name and types namespace as bbsxq, so
            // both classes resolve the same registry key for xbikz.
            if (value.ltgxa != null)
            {
                writer.WriteStartElement("m", "Properties", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (xfvpp property in value.ltgxa)
                {
                    this.propertySerializer = xbikz.wkska("TrackingPropertyType",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.propertySerializer.mrrhq(writer, property);
                }
                writer.WriteEndElement();
            }
            // Closes the element opened at the top; the two zimpc checks must stay paired, or the
            // writer's element nesting goes out of step.
            if (this.zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes one xewtd search result: subject, sender, purported sender, recipients,
    /// submission time, report id, hop servers and properties, in that order, all in the types
    /// namespace.
    /// </summary>
    internal class bbsxq : sqdeb<xewtd>
    {
        kazst mailboxSerializer;
        xbikz propertySerializer;

        public static bbsxq edair(string elementName, string xmlNamespace)
        {
            bbsxq typeSerializer;
            if ((typeSerializer = (bbsxq)zisuh.wrqqn<bbsxq>(xmlNamespace + "/" + elementName)) == null)
            {
                typeSerializer = new bbsxq(elementName, xmlNamespace);
                zisuh.gbcdu(typeSerializer);
            }
            return typeSerializer;
        }

        public bbsxq(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter writer, xewtd value)
        {
            if (this.zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // Subject is always handed to the helper, while the sender fields below are written
            // only when non-null, each through kazst under a different element name.
            ylrii.zvqnb(writer, value.suhir, "Subject", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (value.bhjyd != null)
            {
                // Sender and PurportedSender fetch distinct kazst instances because the element
                // name is part of the registry key; the field keeps whichever instance was fetched
                // last.
                this.mailboxSerializer = kazst.eexws("Sender", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.mailboxSerializer.mrrhq(writer, value.bhjyd);
            }
            if (value.sldvv != null)
            {
                this.mailboxSerializer = kazst.eexws("PurportedSender", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.mailboxSerializer.mrrhq(writer, value.sldvv);
            }
            // Each recipient becomes a Mailbox element inside t:Recipients; a null list writes no
            // Recipients element, while an empty list writes an empty wrapper.
            if (value.hhtbb != null)
            {
                writer.WriteStartElement("t", "Recipients", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (pzsti recipient in value.hhtbb)
                {
                    this.mailboxSerializer = kazst.eexws("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.mailboxSerializer.mrrhq(writer, recipient);
                }
                writer.WriteEndElement();
            }
            // SubmittedTime goes through ylrii.jupmx, unlike the fields written with zvqnb around
            // it.
            ylrii.jupmx(writer, value.otjok, "SubmittedTime", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, value.ddxve, "MessageTrackingReportId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, value.huilt, "PreviousHopServer", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, value.nqofg, "FirstHopServer", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // A null property list omits t:Properties; otherwise each item is written by the
            // shared TrackingPropertyType serializer.
            if (value.kilhn != null)
            {
                writer.WriteStartElement("t", "Properties", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (xfvpp property in value.kilhn)
                {
                    this.propertySerializer = xbikz.wkska("TrackingPropertyType",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.propertySerializer.mrrhq(writer, property);
                }
                writer.WriteEndElement();
            }
            if (this.zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes a yrxfv value: base content from hyhzx, then up to four optional configuration
    /// blocks, each written by its own serializer under a fixed element name in the messages
    /// namespace.
    /// </summary>
    internal class ibzvg : sqdeb<yrxfv>
    {
        hyhzx baseSerializer;
        xzsga mailTipsSerializer;
        creri unifiedMessagingSerializer;
        mixke protectionRulesSerializer;
        lvduq policyNudgeRulesSerializer;

        public static ibzvg kkpzp(string elementName, string xmlNamespace)
        {
            ibzvg typeSerializer;
            if ((typeSerializer = (ibzvg)zisuh.wrqqn<ibzvg>(xmlNamespace + "/" + elementName)) == null)
            {
                typeSerializer = new ibzvg(elementName, xmlNamespace);
                zisuh.gbcdu(typeSerializer);
            }
            return typeSerializer;
        }

        public ibzvg(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            // Uses the same null-name base lookup as asecz, so both classes resolve hyhzx under
            // namespace + "/" and get the same registry entry when their namespaces match.
            baseSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter writer, yrxfv value)
        {
            if (this.zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // Base fields come before the configuration blocks; any null block is left out with no
            // placeholder element.
            this.baseSerializer.mrrhq(writer, value);
            if (value.hfuns != null)
            {
                // This block is keyed in the messages namespace, while xzsga writes its own fields
                // in the types namespace, so the wrapper and its children carry different
                // namespaces.
                this.mailTipsSerializer = xzsga.rqkaq("MailTipsConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.mailTipsSerializer.mrrhq(writer, value.hfuns);
            }
            if (value.uryjc != null)
            {
                this.unifiedMessagingSerializer = creri.zbkpx("UnifiedMessagingConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.unifiedMessagingSerializer.mrrhq(writer, value.uryjc);
            }
            if (value.mutac != null)
            {
                this.protectionRulesSerializer = mixke.syeux("ProtectionRulesConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.protectionRulesSerializer.mrrhq(writer, value.mutac);
            }
            if (value.kusdu != null)
            {
                this.policyNudgeRulesSerializer = lvduq.xmvrk("PolicyNudgeRulesConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.policyNudgeRulesSerializer.mrrhq(writer, value.kusdu);
            }
            if (this.zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for xdjbj that writes no fields; at most it emits an empty element when zimpc is
    /// set. xzsga and mixke create it with a null element name as their base, and whenever zimpc is
    /// null its mrrhq produces no output.
    /// </summary>
    internal class ozfyt : sqdeb<xdjbj>
    {
        public static ozfyt rqojk(string elementName, string xmlNamespace)
        {
            ozfyt typeSerializer;
            if ((typeSerializer = (ozfyt)zisuh.wrqqn<ozfyt>(xmlNamespace + "/" + elementName)) == null)
            {
                typeSerializer = new ozfyt(elementName, xmlNamespace);
                zisuh.gbcdu(typeSerializer);
            }
            return typeSerializer;
        }

        public ozfyt(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        /// <summary>
        /// Has nothing to write beyond its own optional element; the serializers that use it as
        /// their base call it before writing their own fields.
        /// </summary>
        public override void mrrhq(XmlWriter writer, xdjbj value)
        {
            if (this.zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            if (this.zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes an ilcyq value: the field-less ozfyt base, then flags, limits, the internal
    /// domain list and the policy tip settings, in a fixed order.
    /// </summary>
    internal class xzsga : sqdeb<ilcyq>
    {
        ozfyt baseSerializer;
        wvtdq domainSerializer;

        public static xzsga rqkaq(string elementName, string xmlNamespace)
        {
            xzsga typeSerializer;
            if ((typeSerializer = (xzsga)zisuh.wrqqn<xzsga>(xmlNamespace + "/" + elementName)) == null)
            {
                typeSerializer = new xzsga(elementName, xmlNamespace);
                zisuh.gbcdu(typeSerializer);
            }
            return typeSerializer;
        }

        public xzsga(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            // ozfyt is looked up under namespace + "/" like the other null-name bases; mixke asks
            // for the same key, so the two classes get one registry entry per namespace.
            baseSerializer = ozfyt.rqojk(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter writer, ilcyq value)
        {
            if (this.zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            this.baseSerializer.mrrhq(writer, value);
            // The Enabled and Show settings go through ylrii.qazrt and the count and size settings
            // through ylrii.kivny; the order of these calls is the element order in the output.
            ylrii.qazrt(writer, value.glekv, "MailTipsEnabled", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.kivny(writer, value.hcftw, "MaxRecipientsPerGetMailTipsRequest", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.kivny(writer, value.wpulq, "MaxMessageSize", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.kivny(writer, value.inzue, "LargeAudienceThreshold", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.qazrt(writer, value.wzoka, "ShowExternalRecipientCount", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // A null domain list omits InternalDomains; each entry becomes a Domain element
            // written by wvtdq.
            if (value.zvxjy != null)
            {
                writer.WriteStartElement("t", "InternalDomains", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (azjpb domain in value.zvxjy)
                {
                    this.domainSerializer = wvtdq.nomsv("Domain", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.domainSerializer.mrrhq(writer, domain);
                }
                writer.WriteEndElement();
            }
            // These two settings come after the domain list, so moving them changes where they
            // appear among the child elements.
            ylrii.qazrt(writer, value.onmml, "PolicyTipsEnabled", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.kivny(writer, value.qdwqs, "LargeAudienceCap", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (this.zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes one azjpb domain entry: its name, then IncludeSubdomains only when sukmf is true.
    /// </summary>
    internal class wvtdq : sqdeb<azjpb>
    {
        public static wvtdq nomsv(string elementName, string xmlNamespace)
        {
            wvtdq typeSerializer;
            if ((typeSerializer = (wvtdq)zisuh.wrqqn<wvtdq>(xmlNamespace + "/" + elementName)) == null)
            {
                typeSerializer = new wvtdq(elementName, xmlNamespace);
                zisuh.gbcdu(typeSerializer);
            }
            return typeSerializer;
        }

        public wvtdq(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter writer, azjpb value)
        {
            if (this.zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // Name and IncludeSubdomains pass psgpe.bsajy where most fields in asecz, bbsxq and
            // xzsga pass psgpe.yshws; mixke and jbdhy pass bsajy too.
            ylrii.zvqnb(writer, value.oklnm, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            // sukmf decides whether sypqr is written at all: a false sypqr is still emitted when
            // sukmf is true, while a false sukmf drops the element whatever sypqr holds.
            if (value.sukmf)
            {
                ylrii.qazrt(writer, value.sypqr, "IncludeSubdomains", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            }
            if (this.zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes an hbest value: the ozfyt base, RefreshInterval, the rule list and the internal
    /// domain list, in that order.
    /// </summary>
    internal class mixke : sqdeb<hbest>
    {
        ozfyt baseSerializer;
        jbdhy ruleSerializer;
        wvtdq domainSerializer;

        public static mixke syeux(string elementName, string xmlNamespace)
        {
            mixke typeSerializer;
            if ((typeSerializer = (mixke)zisuh.wrqqn<mixke>(xmlNamespace + "/" + elementName)) == null)
            {
                typeSerializer = new mixke(elementName, xmlNamespace);
                zisuh.gbcdu(typeSerializer);
            }
            return typeSerializer;
        }

        public mixke(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = ozfyt.rqojk(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter writer, hbest value)
        {
            if (this.zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            this.baseSerializer.mrrhq(writer, value);
            // RefreshInterval is written unconditionally before the lists, through the same kivny
            // helper as the limits in xzsga.
            ylrii.kivny(writer, value.syxxh, "RefreshInterval", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            // Each rule becomes a Rule element written by jbdhy, which in turn writes its
            // condition and action; a null list omits the Rules wrapper.
            if (value.wayea != null)
            {
                writer.WriteStartElement("t", "Rules", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (pvnbl rule in value.wayea)
                {
                    this.ruleSerializer = jbdhy.egpiw("Rule", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.ruleSerializer.mrrhq(writer, rule);
                }
                writer.WriteEndElement();
            }
            if (value.gedsv != null)
            {
                // Same InternalDomains shape as in xzsga, with wvtdq fetched under the Domain key,
                // so both classes resolve the same registry entry.
                writer.WriteStartElement("t", "InternalDomains", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (azjpb domain in value.gedsv)
                {
                    this.domainSerializer = wvtdq.nomsv("Domain", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.domainSerializer.mrrhq(writer, domain);
                }
                writer.WriteEndElement();
            }
            if (this.zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes one pvnbl rule: Name, UserOverridable and Priority, then an optional Condition and an
    /// optional Action.
    /// </summary>
    internal class jbdhy : sqdeb<pvnbl>
    {
        fsuge conditionSerializer;
        sjhie actionSerializer;

        public static jbdhy egpiw(string elementName, string xmlNamespace)
        {
            jbdhy typeSerializer;
            if ((typeSerializer = (jbdhy)zisuh.wrqqn<jbdhy>(xmlNamespace + "/" + elementName)) == null)
            {
                typeSerializer = new jbdhy(elementName, xmlNamespace);
                zisuh.gbcdu(typeSerializer);
            }
            return typeSerializer;
        }

        public jbdhy(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter writer, pvnbl value)
        {
            if (this.zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            ylrii.zvqnb(writer, value.itvlf, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            ylrii.qazrt(writer, value.eppty, "UserOverridable", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            ylrii.kivny(writer, value.ovghy, "Priority", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            // Condition and Action are omitted when null; Condition is written by fsuge, which
            // emits one chosen condition element.
            if (value.lqlxf != null)
            {
                this.conditionSerializer = fsuge.zgzut("Condition", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.conditionSerializer.mrrhq(writer, value.lqlxf);
            }
            if (value.rryli != null)
            {
                this.actionSerializer = sjhie.glrwm("Action", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.actionSerializer.mrrhq(writer, value.rryli);
            }
            if (this.zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a zajfg condition as a single child element chosen by dcqpj, with the element's
    /// content held untyped in keusu.
    /// </summary>
    internal class fsuge : sqdeb<zajfg>
    {
        izuvu recipientIsSerializer;
        rxqqh senderDepartmentsSerializer;
        bhsqr andSerializer;

        public static fsuge zgzut(string elementName, string xmlNamespace)
        {
            fsuge typeSerializer;
            if ((typeSerializer = (fsuge)zisuh.wrqqn<fsuge>(xmlNamespace + "/" + elementName)) == null)
            {
                typeSerializer = new fsuge(elementName, xmlNamespace);
                zisuh.gbcdu(typeSerializer);
            }
            return typeSerializer;
        }

        public fsuge(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter writer, zajfg value)
        {
            if (this.zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // A null keusu writes no child, leaving only the wrapper if one was opened. A dcqpj
            // value not listed in the switch also writes nothing, since there is no default
            // branch.
            if (value.keusu != null)
            {
                // Each case checks keusu's runtime type against the type its element needs and
                // throws InvalidOperationException on a mismatch before writing that child. For
                // example, dcqpj set to dqbvm.cmcst with a string in keusu throws instead of
                // writing And. The start element opened above has already been written at that
                // point.
                switch (value.dcqpj)
                {
                    case dqbvm.gmsfn:
                        {
                            if (!(value.keusu is string))
                            {
                                throw new InvalidOperationException("Element name does not match its type.");
                            }
                            // AllInternal and True carry string content written through zvqnb; the
                            // other three cases hand the work to a dedicated serializer.
                            ylrii.zvqnb(writer, (string)value.keusu, "AllInternal", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
                            break;
                        }
                    case dqbvm.cmcst:
                        {
                            if (!(value.keusu is baoll))
                            {
                                throw new InvalidOperationException("Element name does not match its type.");
                            }
                            // And is handed to bhsqr, which holds a sequence of further
                            // conditions, including nested And elements.
                            this.andSerializer = bhsqr.plfjm("And", "http://schemas.microsoft.com/exchange/services/2006/types");
                            this.andSerializer.mrrhq(writer, (baoll)value.keusu);
                            break;
                        }
                    case dqbvm.oniio:
                        {
                            if (!(value.keusu is pkijq))
                            {
                                throw new InvalidOperationException("Element name does not match its type.");
                            }
                            this.recipientIsSerializer = izuvu.nyukj("RecipientIs", "http://schemas.microsoft.com/exchange/services/2006/types");
                            this.recipientIsSerializer.mrrhq(writer, (pkijq)value.keusu);
                            break;
                        }
                    case dqbvm.fkgvx:
                        {
                            if (!(value.keusu is vadvg))
                            {
                                throw new InvalidOperationException("Element name does not match its type.");
                            }
                            this.senderDepartmentsSerializer = rxqqh.frdku("SenderDepartments", "http://schemas.microsoft.com/exchange/services/2006/types");
                            this.senderDepartmentsSerializer.mrrhq(writer, (vadvg)value.keusu);
                            break;
                        }
                    case dqbvm.huxbc:
                        {
                            if (!(value.keusu is string))
                            {
                                throw new InvalidOperationException("Element name does not match its type.");
                            }
                            ylrii.zvqnb(writer, (string)value.keusu, "True", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
                            break;
                        }
                }
            }
            if (this.zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a baoll conjunction as a sequence of condition elements stored in two parallel
    /// arrays: aewpu holds the items, and mxalb holds the kind of the item at the same index.
    /// </summary>
    internal class bhsqr : sqdeb<baoll>
    {
        bhsqr andSerializer;
        rxqqh senderDepartmentsSerializer;
        izuvu recipientIsSerializer;

        public static bhsqr plfjm(string elementName, string xmlNamespace)
        {
            bhsqr typeSerializer;
            if ((typeSerializer = (bhsqr)zisuh.wrqqn<bhsqr>(xmlNamespace + "/" + elementName)) == null)
            {
                typeSerializer = new bhsqr(elementName, xmlNamespace);
                zisuh.gbcdu(typeSerializer);
            }
            return typeSerializer;
        }

        public bhsqr(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter writer, baoll value)
        {
            if (this.zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // A null aewpu writes no children. Otherwise mxalb must have the same length: three
            // items with two kinds throws InvalidOperationException before the first child is
            // written.
            if (value.aewpu != null)
            {
                if (value.aewpu.Length != value.mxalb.Length)
                {
                    throw new InvalidOperationException("Element and its metadata element have different lengths.");
                }
                // Items are written in array order, so the output follows the order of aewpu; each
                // kind in mxalb selects both the element and the type the item must have, as in
                // fsuge but over joxzw values.
                for (int i = 0; i < value.aewpu.Length; i++)
                {
                    // A kind that matches no case writes nothing for that item, and the loop moves
                    // on to the next index.
                    switch (value.mxalb[i])
                    {
                        case joxzw.vebcl:
                            {
                                if (!(value.aewpu[i] is string))
                                {
                                    throw new InvalidOperationException("Element name does not match its type.");
                                }
                                ylrii.zvqnb(writer, (string)value.aewpu[i], "AllInternal", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
                                break;
                            }
                        case joxzw.rqhle:
                            {
                                if (!(value.aewpu[i] is baoll))
                                {
                                    throw new InvalidOperationException("Element name does not match its type.");
                                }
                                // Nested And items recurse into the bhsqr instance registered for
                                // And in the types namespace, so the nesting depth in the output
                                // follows the depth of the data.
                                this.andSerializer = bhsqr.plfjm("And", "http://schemas.microsoft.com/exchange/services/2006/types");
                                this.andSerializer.mrrhq(writer, (baoll)value.aewpu[i]);
                                break;
                            }
                        case joxzw.kxwta:
                            {
                                if (!(value.aewpu[i] is pkijq))
                                {
                                    throw new InvalidOperationException("Element name does not match its type.");
                                }
                                this.recipientIsSerializer = izuvu.nyukj("RecipientIs", "http://schemas.microsoft.com/exchange/services/2006/types");
                                this.recipientIsSerializer.mrrhq(writer, (pkijq)value.aewpu[i]);
                                break;
                            }
                        case joxzw.tarxi:
                            {
                                if (!(value.aewpu[i] is vadvg))
                                {
                                    throw new InvalidOperationException("Element name does not match its type.");
                                }
                                this.senderDepartmentsSerializer = rxqqh.frdku("SenderDepartments", "http://schemas.microsoft.com/exchange/services/2006/types");
                                this.senderDepartmentsSerializer.mrrhq(writer, (vadvg)value.aewpu[i]);
                                break;
                            }
                        case joxzw.krwrh:
                            {
                                if (!(value.aewpu[i] is string))
                                {
                                    throw new InvalidOperationException("Element name does not match its type.");
                                }
                                ylrii.zvqnb(writer, (string)value.aewpu[i], "True", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
                                break;
                            }
                    }
                }
            }
            // Matches the element opened at the top of this method under the same zimpc condition.
            if (this.zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
