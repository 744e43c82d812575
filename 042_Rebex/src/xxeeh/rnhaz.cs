/*
 * Serializers that write request objects as XML elements through an XmlWriter, one class per value
 * type, each deriving from sqdeb<T> and overriding mrrhq. Each class is obtained through a static
 * factory that first asks the zisuh cache for an instance keyed by namespace + "/" + element name,
 * and otherwise constructs and registers a new one so later requests can reuse it. mrrhq opens a
 * wrapper element only when zimpc is non-null, writes the content, then closes that wrapper.
 * Serializers for base types are fetched with a null element name and called from inside a derived
 * type's element. tpbzb chooses among three such serializers by the exact runtime type of the
 * value it holds.
 */
using System;
using System.Xml;
using xxeeh;
using xxlsbi;

namespace xxeeh
{
    /// <summary>
    /// Writes a tqsme value by handing all content to an lfknq serializer, inside an optional
    /// wrapper element; the next eight classes repeat this shape for other value types.
    /// </summary>
    internal class qhyaf : sqdeb<tqsme>
    {
        /// <summary>
        /// Obtained once in the constructor and reused by every mrrhq call on this instance.
        /// </summary>
        private lfknq innerSerializer;
        /// <summary>
        /// Returns the cached serializer for this element name and namespace, or builds and
        /// registers a new one on a miss; for elementName "Item" and namespace "ns" the key is
        /// "ns/Item".
        /// </summary>
        public static qhyaf boxik(string elementName, string xmlNamespace)
        {
            // With a null elementName, C# concatenation treats null as empty, so the key becomes
            // the namespace followed by a slash, for example "ns/".
            var cached = zisuh.wrqqn<qhyaf>(xmlNamespace + "/" + elementName);
            if (cached != null)
            {
                return cached;
            }
            var created = new qhyaf(elementName, xmlNamespace);
            // Registers the new instance so that a later call with the same name and namespace is
            // answered by the lookup above instead of constructing again.
            zisuh.gbcdu(created);
            return created;
        }

        public qhyaf(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            // Requested with a null element name and this serializer's own namespace.
            innerSerializer = lfknq.hothw(null, xmlNamespace);
        }

        /// <summary>
        /// Writes the optional wrapper, then the content, then closes the wrapper; with zimpc null
        /// the content lands directly inside whatever element the writer already has open.
        /// </summary>
        public override void mrrhq(XmlWriter writer, tqsme value)
        {
            if (zimpc != null)
            {
                // Uses the overload taking prefix, local name and namespace: the prefix comes from
                // xhyby.ddnpf applied to xtwsz, which is also passed as the namespace.
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // The tqsme value goes to lfknq unchanged, so the written content is exactly what
            // lfknq produces; this class adds no tqsme-specific children.
            innerSerializer.mrrhq(writer, value);
            if (zimpc != null)
            {
                // Guarded by the same zimpc test as the start element, so the start and end calls
                // stay paired as long as zimpc does not change between them.
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Same delegate-to-lfknq shape for jhkcs values; nothing specific to jhkcs is written here.
    /// </summary>
    internal class qpfbx : sqdeb<jhkcs>
    {
        private lfknq innerSerializer;
        public static qpfbx wrsdb(string elementName, string xmlNamespace)
        {
            var cached = zisuh.wrqqn<qpfbx>(xmlNamespace + "/" + elementName);
            if (cached != null)
            {
                return cached;
            }
            var created = new qpfbx(elementName, xmlNamespace);
            zisuh.gbcdu(created);
            return created;
        }

        public qpfbx(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            // Like the other lfknq-backed classes, the inner serializer is keyed by the namespace
            // alone because its element name is null.
            innerSerializer = lfknq.hothw(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter writer, jhkcs value)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            innerSerializer.mrrhq(writer, value);
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Same delegate-to-lfknq shape for njbvk values.
    /// </summary>
    internal class rkjic : sqdeb<njbvk>
    {
        private lfknq innerSerializer;
        public static rkjic zevpz(string elementName, string xmlNamespace)
        {
            var cached = zisuh.wrqqn<rkjic>(xmlNamespace + "/" + elementName);
            if (cached != null)
            {
                return cached;
            }
            var created = new rkjic(elementName, xmlNamespace);
            zisuh.gbcdu(created);
            return created;
        }

        public rkjic(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            innerSerializer = lfknq.hothw(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter writer, njbvk value)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            innerSerializer.mrrhq(writer, value);
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Same delegate-to-lfknq shape for nmkzr values.
    /// </summary>
    internal class cfscy : sqdeb<nmkzr>
    {
        private lfknq innerSerializer;
        public static cfscy nuqll(string elementName, string xmlNamespace)
        {
            var cached = zisuh.wrqqn<cfscy>(xmlNamespace + "/" + elementName);
            if (cached != null)
            {
                return cached;
            }
            var created = new cfscy(elementName, xmlNamespace);
            zisuh.gbcdu(created);
            return created;
        }

        public cfscy(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            innerSerializer = lfknq.hothw(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter writer, nmkzr value)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            innerSerializer.mrrhq(writer, value);
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Same delegate-to-lfknq shape for oziog values.
    /// </summary>
    internal class zvqkr : sqdeb<oziog>
    {
        private lfknq innerSerializer;
        public static zvqkr enrwf(string elementName, string xmlNamespace)
        {
            var cached = zisuh.wrqqn<zvqkr>(xmlNamespace + "/" + elementName);
            if (cached != null)
            {
                return cached;
            }
            var created = new zvqkr(elementName, xmlNamespace);
            zisuh.gbcdu(created);
            return created;
        }

        public zvqkr(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            innerSerializer = lfknq.hothw(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter writer, oziog value)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            innerSerializer.mrrhq(writer, value);
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Same delegate-to-lfknq shape for ynjco values.
    /// </summary>
    internal class cfvjm : sqdeb<ynjco>
    {
        private lfknq innerSerializer;
        public static cfvjm cvyya(string elementName, string xmlNamespace)
        {
            var cached = zisuh.wrqqn<cfvjm>(xmlNamespace + "/" + elementName);
            if (cached != null)
            {
                return cached;
            }
            var created = new cfvjm(elementName, xmlNamespace);
            zisuh.gbcdu(created);
            return created;
        }

        public cfvjm(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            innerSerializer = lfknq.hothw(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter writer, ynjco value)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            innerSerializer.mrrhq(writer, value);
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Same delegate-to-lfknq shape for sxqpq values.
    /// </summary>
    internal class keuqb : sqdeb<sxqpq>
    {
        private lfknq innerSerializer;
        public static keuqb umqnk(string elementName, string xmlNamespace)
        {
            var cached = zisuh.wrqqn<keuqb>(xmlNamespace + "/" + elementName);
            if (cached != null)
            {
                return cached;
            }
            var created = new keuqb(elementName, xmlNamespace);
            zisuh.gbcdu(created);
            return created;
        }

        public keuqb(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            innerSerializer = lfknq.hothw(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter writer, sxqpq value)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            innerSerializer.mrrhq(writer, value);
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Same delegate-to-lfknq shape for plfme values.
    /// </summary>
    internal class knfff : sqdeb<plfme>
    {
        private lfknq innerSerializer;
        public static knfff frvub(string elementName, string xmlNamespace)
        {
            var cached = zisuh.wrqqn<knfff>(xmlNamespace + "/" + elementName);
            if (cached != null)
            {
                return cached;
            }
            var created = new knfff(elementName, xmlNamespace);
            zisuh.gbcdu(created);
            return created;
        }

        public knfff(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            innerSerializer = lfknq.hothw(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter writer, plfme value)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            innerSerializer.mrrhq(writer, value);
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Same delegate-to-lfknq shape for nhxkz values.
    /// </summary>
    internal class zwhlo : sqdeb<nhxkz>
    {
        private lfknq innerSerializer;
        public static zwhlo qhzol(string elementName, string xmlNamespace)
        {
            var cached = zisuh.wrqqn<zwhlo>(xmlNamespace + "/" + elementName);
            if (cached != null)
            {
                return cached;
            }
            var created = new zwhlo(elementName, xmlNamespace);
            zisuh.gbcdu(created);
            return created;
        }

        public zwhlo(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            innerSerializer = lfknq.hothw(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter writer, nhxkz value)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            innerSerializer.mrrhq(writer, value);
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Serializer for hbakz that writes only the optional wrapper and no content; the three
    /// serializers below call it first, fetched with a null element name.
    /// </summary>
    internal class bkivp : sqdeb<hbakz>
    {
        public static bkivp rovwk(string elementName, string xmlNamespace)
        {
            var cached = zisuh.wrqqn<bkivp>(xmlNamespace + "/" + elementName);
            if (cached != null)
            {
                return cached;
            }
            var created = new bkivp(elementName, xmlNamespace);
            zisuh.gbcdu(created);
            return created;
        }

        public bkivp(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        /// <summary>
        /// With zimpc set the output is an empty element with no children; with zimpc null the call
        /// writes nothing at all.
        /// </summary>
        public override void mrrhq(XmlWriter writer, hbakz value)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes an fspex: the hbakz portion through bkivp, then OrganizerLocation and
    /// AttendeeLocation as child elements.
    /// </summary>
    internal class ouamm : sqdeb<fspex>
    {
        private bkivp baseSerializer;
        public static ouamm nufoa(string elementName, string xmlNamespace)
        {
            var cached = zisuh.wrqqn<ouamm>(xmlNamespace + "/" + elementName);
            if (cached != null)
            {
                return cached;
            }
            var created = new ouamm(elementName, xmlNamespace);
            zisuh.gbcdu(created);
            return created;
        }

        public ouamm(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            // fspex must convert to hbakz for the call in mrrhq to compile, so this serializer
            // covers the shared base portion of the value.
            baseSerializer = bkivp.rovwk(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter writer, fspex value)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // The base content comes first, so any children it writes precede the location
            // elements; children appear in the order of these calls.
            baseSerializer.mrrhq(writer, value);
            // Both strings go to ylrii.zvqnb with the same trailing psgpe value; whether a null
            // string is skipped is decided inside zvqnb.
            ylrii.zvqnb(writer, value.gfjxv, "OrganizerLocation", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, value.qndmv, "AttendeeLocation", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes an msrvs using only its hbakz base content inside the optional wrapper; no
    /// msrvs-specific children are written.
    /// </summary>
    internal class nwchh : sqdeb<msrvs>
    {
        private bkivp baseSerializer;
        public static nwchh gnvax(string elementName, string xmlNamespace)
        {
            var cached = zisuh.wrqqn<nwchh>(xmlNamespace + "/" + elementName);
            if (cached != null)
            {
                return cached;
            }
            var created = new nwchh(elementName, xmlNamespace);
            zisuh.gbcdu(created);
            return created;
        }

        public nwchh(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            baseSerializer = bkivp.rovwk(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter writer, msrvs value)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            baseSerializer.mrrhq(writer, value);
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a qotfl: base content, then OccurrenceDate, then IsOccurrencePresent when its flag is
    /// set.
    /// </summary>
    internal class qzzez : sqdeb<qotfl>
    {
        private bkivp baseSerializer;
        public static qzzez cxnka(string elementName, string xmlNamespace)
        {
            var cached = zisuh.wrqqn<qzzez>(xmlNamespace + "/" + elementName);
            if (cached != null)
            {
                return cached;
            }
            var created = new qzzez(elementName, xmlNamespace);
            zisuh.gbcdu(created);
            return created;
        }

        public qzzez(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            baseSerializer = bkivp.rovwk(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter writer, qotfl value)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            baseSerializer.mrrhq(writer, value);
            // OccurrenceDate is passed to jupmx on every call, with no flag gating it.
            ylrii.jupmx(writer, value.uyodv, "OccurrenceDate", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // papqt decides whether aaebl is written at all: with papqt false and aaebl true, no
            // IsOccurrencePresent element appears rather than one holding false.
            if (value.papqt != false)
            {
                ylrii.qazrt(writer, value.aaebl, "IsOccurrencePresent", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes an hcsmc, whose qjrsr field carries one of three state-definition types, each
    /// serialized under its own element name.
    /// </summary>
    internal class tpbzb : sqdeb<hcsmc>
    {
        private nwchh deleteFromFolderSerializer;
        private qzzez deletedOccurrenceSerializer;
        private ouamm locationBasedSerializer;
        public static tpbzb miysd(string elementName, string xmlNamespace)
        {
            var cached = zisuh.wrqqn<tpbzb>(xmlNamespace + "/" + elementName);
            if (cached != null)
            {
                return cached;
            }
            var created = new tpbzb(elementName, xmlNamespace);
            zisuh.gbcdu(created);
            return created;
        }

        public tpbzb(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter writer, hcsmc value)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // A null qjrsr yields only the wrapper, or nothing when zimpc is also null.
            if (value.qjrsr != null)
            {
                // Compares exact types, so an instance of a class derived from msrvs, qotfl or
                // fspex matches no test and writes no child; at most one branch can match because
                // GetType returns a single type.
                if (value.qjrsr.GetType() == typeof(msrvs))
                {
                    // Looked up on every call, keyed by the namespace plus
                    // "/DeleteFromFolderStateDefinition"; the field only keeps the instance last
                    // used.
                    deleteFromFolderSerializer = nwchh.gnvax("DeleteFromFolderStateDefinition", "http://schemas.microsoft.com/exchange/services/2006/types");
                    deleteFromFolderSerializer.mrrhq(writer, (msrvs)value.qjrsr);
                }
                if (value.qjrsr.GetType() == typeof(qotfl))
                {
                    // Same lookup-then-write step, under the element name
                    // DeletedOccurrenceStateDefinition.
                    deletedOccurrenceSerializer = qzzez.cxnka("DeletedOccurrenceStateDefinition", "http://schemas.microsoft.com/exchange/services/2006/types");
                    deletedOccurrenceSerializer.mrrhq(writer, (qotfl)value.qjrsr);
                }
                if (value.qjrsr.GetType() == typeof(fspex))
                {
                    // Same lookup-then-write step, under the element name
                    // LocationBasedStateDefinition.
                    locationBasedSerializer = ouamm.nufoa("LocationBasedStateDefinition", "http://schemas.microsoft.com/exchange/services/2006/types");
                    locationBasedSerializer.mrrhq(writer, (fspex)value.qjrsr);
                }
            }
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes an iuhqs: ActionId through rjvsn, ExtensionId through zvqnb, then an optional
    /// ClientExtension through howyd.
    /// </summary>
    internal class cjlwd : sqdeb<iuhqs>
    {
        private howyd clientExtensionSerializer;
        public static cjlwd wfbtn(string elementName, string xmlNamespace)
        {
            var cached = zisuh.wrqqn<cjlwd>(xmlNamespace + "/" + elementName);
            if (cached != null)
            {
                return cached;
            }
            var created = new cjlwd(elementName, xmlNamespace);
            zisuh.gbcdu(created);
            return created;
        }

        public cjlwd(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter writer, iuhqs value)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            ylrii.rjvsn(writer, value.jzjvx, "ActionId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            ylrii.zvqnb(writer, value.goovn, "ExtensionId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            // A null jxqdf omits ClientExtension entirely, and the howyd serializer is then not
            // requested.
            if (value.jxqdf != null)
            {
                clientExtensionSerializer = howyd.qpakb("ClientExtension", "http://schemas.microsoft.com/exchange/services/2006/types");
                clientExtensionSerializer.mrrhq(writer, value.jxqdf);
            }
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a gldzk: UserId, an optional EnabledOnly flag, and two optional lists of extension
    /// strings.
    /// </summary>
    internal class hgqby : sqdeb<gldzk>
    {
        public static hgqby ozifc(string elementName, string xmlNamespace)
        {
            var cached = zisuh.wrqqn<hgqby>(xmlNamespace + "/" + elementName);
            if (cached != null)
            {
                return cached;
            }
            var created = new hgqby(elementName, xmlNamespace);
            zisuh.gbcdu(created);
            return created;
        }

        public hgqby(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter writer, gldzk value)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            ylrii.zvqnb(writer, value.iseev, "UserId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            // wkjbr gates fgxxj, so EnabledOnly is emitted only when wkjbr is true.
            if (value.wkjbr != false)
            {
                ylrii.qazrt(writer, value.fgxxj, "EnabledOnly", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            }
            // A null list omits UserEnabledExtensions; an empty list still writes that element
            // with no children, and each string becomes a String child in list order.
            if (value.onrhl != null)
            {
                // The prefix "t" is fixed here instead of coming from xhyby.ddnpf as the wrapper's
                // prefix does.
                writer.WriteStartElement("t", "UserEnabledExtensions", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string enabledExtension in value.onrhl)
                {
                    ylrii.zvqnb(writer, enabledExtension, "String", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
                }
                writer.WriteEndElement();
            }
            // Same rules as the enabled list: null omits UserDisabledExtensions, empty writes it
            // with no children.
            if (value.aqnhj != null)
            {
                writer.WriteStartElement("t", "UserDisabledExtensions", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string disabledExtension in value.aqnhj)
                {
                    ylrii.zvqnb(writer, disabledExtension, "String", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
                }
                writer.WriteEndElement();
            }
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a grrtl: an optional ConversationId through rnnuv, then SyncState.
    /// </summary>
    internal class qycyd : sqdeb<grrtl>
    {
        private rnnuv conversationIdSerializer;
        public static qycyd spzpj(string elementName, string xmlNamespace)
        {
            var cached = zisuh.wrqqn<qycyd>(xmlNamespace + "/" + elementName);
            if (cached != null)
            {
                return cached;
            }
            var created = new qycyd(elementName, xmlNamespace);
            zisuh.gbcdu(created);
            return created;
        }

        public qycyd(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter writer, grrtl value)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // A null taddx omits ConversationId, and the rnnuv serializer is then not requested.
            if (value.taddx != null)
            {
                conversationIdSerializer = rnnuv.wlalw("ConversationId", "http://schemas.microsoft.com/exchange/services/2006/types");
                conversationIdSerializer.mrrhq(writer, value.taddx);
            }
            // SyncState is handed to sibyq on every call; how a null value is handled is up to
            // sibyq.
            ylrii.sibyq(writer, value.xivdr, "SyncState", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes an rxtxc: BaseShape first, then an optional AdditionalProperties list of extended
    /// field entries.
    /// </summary>
    internal class xdibx : sqdeb<rxtxc>
    {
        private rvtoo extendedFieldSerializer;
        public static xdibx nvrnj(string elementName, string xmlNamespace)
        {
            var cached = zisuh.wrqqn<xdibx>(xmlNamespace + "/" + elementName);
            if (cached != null)
            {
                return cached;
            }
            var created = new xdibx(elementName, xmlNamespace);
            zisuh.gbcdu(created);
            return created;
        }

        public xdibx(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter writer, rxtxc value)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            ylrii.rjvsn(writer, value.aynmu, "BaseShape", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // A null sttvx omits AdditionalProperties; an empty list writes the element with no
            // children.
            if (value.sttvx != null)
            {
                writer.WriteStartElement("t", "AdditionalProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (sxplq extendedField in value.sttvx)
                {
                    // Requested again for every item, and each sxplq is written as its own
                    // ExtendedFieldURI element in list order inside AdditionalProperties.
                    extendedFieldSerializer = rvtoo.qgvfi("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldSerializer.mrrhq(writer, extendedField);
                }
                writer.WriteEndElement();
            }
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
