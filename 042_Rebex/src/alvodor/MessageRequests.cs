/*
 * Serializes a family of request objects to XML through an XmlWriter, with one writer class per
 * request type, each deriving from nchqh<T> and overriding jsriw. Every class is obtained through
 * a static factory that looks up an instance in cilai under the key namespaceUri + "/" +
 * elementName. The factory returns whatever that lookup finds, and builds and registers a new
 * instance with cilai.mmgtf only when the lookup returns null. Each jsriw opens an optional
 * wrapper element, lets an ibnmu serializer write its part of the request first, then writes the
 * request's own children in a fixed order, and closes the wrapper under the same condition.
 * Optional children are skipped when null, and nested objects go to other writers, each fetched by
 * element name and namespace at the moment it is needed.
 */
using System;
using System.Xml;

namespace alvodor
{
    /// <summary>
    /// Writes an izsss request. After the base part it emits ItemShape, SyncFolderId, SyncState, an
    /// Ignore list of item ids, MaxChangesReturned and, only when a flag is set, SyncScope, in that
    /// order.
    /// </summary>
    internal class wbfkb : nchqh<izsss>
    {
        /// <summary>
        /// Writes the part of the request handled by ibnmu. It is created once in the constructor
        /// and reused by every jsriw call on this instance.
        /// </summary>
        private ibnmu baseSerializer;

        /// <summary>
        /// Holds the ItemShape writer from the most recent jsriw call that had a shape. It is not
        /// set in the constructor, so it stays null until such a call.
        /// </summary>
        private bbvpn itemShapeWriter;

        /// <summary>
        /// Like itemShapeWriter, this is reassigned only by calls whose request carries a
        /// SyncFolderId.
        /// </summary>
        private wpust syncFolderIdWriter;

        /// <summary>
        /// Reassigned for each entry of the Ignore list, so after a call it holds the writer used
        /// for the last entry.
        /// </summary>
        private iiudt itemIdWriter;

        /// <summary>
        /// Builds the lookup key by joining namespace and element name with a slash. For example,
        /// elementName "X" and namespaceUri "urn:a" give the key "urn:a/X".
        /// </summary>
        public static wbfkb ldktf(string elementName, string namespaceUri)
        {
            wbfkb serializer = cilai.uohqr<wbfkb>(namespaceUri + "/" + elementName);
            // A null result means nothing is registered under the key for this type. When the
            // lookup does find an instance, the arguments serve only to form the key and that
            // instance is returned as found.
            if (serializer == null)
            {
                serializer = new wbfkb(elementName, namespaceUri);
                // Registration happens before the return, so the instance is already in cilai when
                // the caller receives it.
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Each instance gets its own ibnmu, created from the namespace given here, and jsriw uses
        /// it for the request's base part.
        /// </summary>
        public wbfkb(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            baseSerializer = ibnmu.oeqkj(null, namespaceUri);
        }

        /// <summary>
        /// Output order equals call order: wrapper start, base part, then the request's children.
        /// When uhbjz is null, no wrapper is written and the children go directly into whatever
        /// element the caller currently has open.
        /// </summary>
        public override void jsriw(XmlWriter writer, izsss request)
        {
            if (uhbjz != null)
            {
                // The prefix comes from ugqqb.kaynr applied to tjnea and the local name is uhbjz.
                // The three-argument WriteStartElement ties that prefix to tjnea for this element.
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            // The base part is written before any request-specific element, so it appears first
            // among the children.
            baseSerializer.gryin(writer, request);
            // When pupnu is null, ItemShape is left out entirely and no writer is fetched.
            if (request.pupnu != null)
            {
                itemShapeWriter = bbvpn.bivhc("ItemShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
                itemShapeWriter.jsriw(writer, request.pupnu);
            }
            if (request.cmeys != null)
            {
                syncFolderIdWriter = wpust.zxgep("SyncFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                syncFolderIdWriter.jsriw(writer, request.cmeys);
            }
            // SyncState is passed on without a null check, so how a missing value comes out is
            // decided inside nvzew.ahnxp.
            nvzew.ahnxp(writer, request.dteae, "SyncState", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            // A null list leaves out Ignore entirely. An empty array still produces an empty
            // Ignore element, because the start and end are written around a loop that then runs
            // zero times.
            if (request.hqrqz != null)
            {
                // The list element uses the fixed prefix "m" in the messages namespace, while each
                // ItemId inside it is written in the types namespace.
                writer.WriteStartElement("m", "Ignore", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (ioliu itemId in request.hqrqz)
                {
                    // The writer is fetched again on every iteration with the same arguments.
                    // Entries are written in array order.
                    itemIdWriter = iiudt.zoecq("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    itemIdWriter.jsriw(writer, itemId);
                }
                writer.WriteEndElement();
            }
            // MaxChangesReturned goes through nvzew.xyxyo rather than ahnxp, which the string
            // children use.
            nvzew.xyxyo(writer, request.ahdyq, "MaxChangesReturned", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            // SyncScope is written only while znpqn is true, so a value in lvipw is ignored when
            // the flag is false.
            if (request.znpqn)
            {
                nvzew.cnbca(writer, request.lvipw, "SyncScope", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            }
            // This must test the same condition as the opening step so start and end elements stay
            // balanced. Nothing in this method changes uhbjz between the two tests.
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a dtcyt request: base part, FolderShape, SyncFolderId and SyncState, in that order.
    /// It follows the izsss writer's structure with FolderShape instead of ItemShape and without
    /// the Ignore, MaxChangesReturned and SyncScope children.
    /// </summary>
    internal class okmzr : nchqh<dtcyt>
    {
        private ibnmu baseSerializer;

        /// <summary>
        /// Holds the FolderShape writer from the most recent call that had a shape, and stays null
        /// until then.
        /// </summary>
        private owoov folderShapeWriter;

        private wpust syncFolderIdWriter;

        public static okmzr kvkrs(string elementName, string namespaceUri)
        {
            okmzr serializer = cilai.uohqr<okmzr>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new okmzr(elementName, namespaceUri);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public okmzr(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            baseSerializer = ibnmu.oeqkj(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, dtcyt request)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            baseSerializer.gryin(writer, request);
            // A null ibzlo leaves out FolderShape without fetching a writer.
            if (request.ibzlo != null)
            {
                folderShapeWriter = owoov.mwnmp("FolderShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
                folderShapeWriter.jsriw(writer, request.ibzlo);
            }
            // The SyncFolderId writer type and element name are shared with the izsss writer
            // above.
            if (request.ehqgo != null)
            {
                syncFolderIdWriter = wpust.zxgep("SyncFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                syncFolderIdWriter.jsriw(writer, request.ehqgo);
            }
            // SyncState is written for every request, after the two optional elements.
            nvzew.ahnxp(writer, request.sskxm, "SyncState", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an nggro request: base part, a SubscriptionIds list and then ConnectionTimeout.
    /// </summary>
    internal class nrmut : nchqh<nggro>
    {
        private ibnmu baseSerializer;

        public static nrmut khrau(string elementName, string namespaceUri)
        {
            nrmut serializer = cilai.uohqr<nrmut>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new nrmut(elementName, namespaceUri);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public nrmut(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            baseSerializer = ibnmu.oeqkj(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, nggro request)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            baseSerializer.gryin(writer, request);
            // A null array leaves out SubscriptionIds, while an empty array yields an empty
            // SubscriptionIds element.
            if (request.txzqv != null)
            {
                writer.WriteStartElement("m", "SubscriptionIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                string[] array = request.txzqv;
                foreach (string subscriptionId in array)
                {
                    // Each id becomes its own SubscriptionId element in the types namespace,
                    // inside the messages-namespace list, in array order.
                    nvzew.ahnxp(writer, subscriptionId, "SubscriptionId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
                }
                writer.WriteEndElement();
            }
            // ConnectionTimeout is written for every request, after the list, through the same
            // nvzew.xyxyo helper as MaxChangesReturned.
            nvzew.xyxyo(writer, request.gesuy, "ConnectionTimeout", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an lzevh request: base part, then SubscriptionId and Watermark, both in the messages
    /// namespace and neither checked for null here.
    /// </summary>
    internal class qtcfk : nchqh<lzevh>
    {
        private ibnmu baseSerializer;

        public static qtcfk oygrx(string elementName, string namespaceUri)
        {
            qtcfk serializer = cilai.uohqr<qtcfk>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new qtcfk(elementName, namespaceUri);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public qtcfk(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            baseSerializer = ibnmu.oeqkj(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, lzevh request)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            baseSerializer.gryin(writer, request);
            // Here SubscriptionId is a single element in the messages namespace, unlike the list
            // entries of the nggro writer, which use the types namespace.
            nvzew.ahnxp(writer, request.tqdub, "SubscriptionId", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            nvzew.ahnxp(writer, request.liztk, "Watermark", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an ojejj request, which after the base part carries only a SubscriptionId element.
    /// </summary>
    internal class ytbos : nchqh<ojejj>
    {
        private ibnmu baseSerializer;

        public static ytbos ryotm(string elementName, string namespaceUri)
        {
            ytbos serializer = cilai.uohqr<ytbos>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new ytbos(elementName, namespaceUri);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public ytbos(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            baseSerializer = ibnmu.oeqkj(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, ojejj request)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            baseSerializer.gryin(writer, request);
            nvzew.ahnxp(writer, request.blozk, "SubscriptionId", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a qbwwl request. After the base part it writes at most one subscription element,
    /// choosing push, pull or streaming by the runtime type of vevny.
    /// </summary>
    internal class oowjz : nchqh<qbwwl>
    {
        private ibnmu baseSerializer;

        /// <summary>
        /// Each of the three writer fields is set only when its branch runs, so one call updates at
        /// most one of them.
        /// </summary>
        private usegq pushSubscriptionWriter;

        private bfffh pullSubscriptionWriter;

        private nnfsl streamingSubscriptionWriter;

        public static oowjz fmjfu(string elementName, string namespaceUri)
        {
            oowjz serializer = cilai.uohqr<oowjz>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new oowjz(elementName, namespaceUri);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public oowjz(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            baseSerializer = ibnmu.oeqkj(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, qbwwl request)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            baseSerializer.gryin(writer, request);
            // A null vevny writes nothing beyond the base part.
            if (request.vevny != null)
            {
                // These are exact type comparisons, not "is" tests. An object whose runtime type
                // derives from wgqqx, womrv or xnhss matches no branch, and nothing is written for
                // it. Because a type equals only itself, at most one of the three independent ifs
                // can match. For example, a womrv instance produces only PullSubscriptionRequest.
                if (request.vevny.GetType() == typeof(wgqqx))
                {
                    pushSubscriptionWriter = usegq.enifa("PushSubscriptionRequest", "http://schemas.microsoft.com/exchange/services/2006/messages");
                    pushSubscriptionWriter.jsriw(writer, (wgqqx)(request.vevny));
                }
                if (request.vevny.GetType() == typeof(womrv))
                {
                    pullSubscriptionWriter = bfffh.nbfeb("PullSubscriptionRequest", "http://schemas.microsoft.com/exchange/services/2006/messages");
                    pullSubscriptionWriter.jsriw(writer, (womrv)(request.vevny));
                }
                if (request.vevny.GetType() == typeof(xnhss))
                {
                    streamingSubscriptionWriter = nnfsl.gwkjl("StreamingSubscriptionRequest", "http://schemas.microsoft.com/exchange/services/2006/messages");
                    streamingSubscriptionWriter.jsriw(writer, (xnhss)(request.vevny));
                }
            }
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a jxasp request: base part, a FolderNames list, then an optional Mailbox.
    /// </summary>
    internal class xhsdu : nchqh<jxasp>
    {
        private ibnmu baseSerializer;

        private awaij mailboxWriter;

        public static xhsdu iluqw(string elementName, string namespaceUri)
        {
            xhsdu serializer = cilai.uohqr<xhsdu>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new xhsdu(elementName, namespaceUri);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public xhsdu(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            baseSerializer = ibnmu.oeqkj(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, jxasp request)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            baseSerializer.gryin(writer, request);
            // A null hwjlu leaves out FolderNames, while an empty array yields an empty
            // FolderNames element.
            if (request.hwjlu != null)
            {
                writer.WriteStartElement("m", "FolderNames", "http://schemas.microsoft.com/exchange/services/2006/messages");
                string[] array = request.hwjlu;
                foreach (string folderName in array)
                {
                    // Each name becomes a FolderName element in the types namespace, in array
                    // order.
                    nvzew.ahnxp(writer, folderName, "FolderName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
                }
                writer.WriteEndElement();
            }
            if (request.mksiu != null)
            {
                // Here Mailbox is written in the messages namespace, and it follows the list.
                mailboxWriter = awaij.umwlp("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/messages");
                mailboxWriter.jsriw(writer, request.mksiu);
            }
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a yyxen request: base part, ReturnFullTimeZoneData only while wheom is true, then an
    /// Ids list.
    /// </summary>
    internal class hoizn : nchqh<yyxen>
    {
        private ibnmu baseSerializer;

        public static hoizn qofwv(string elementName, string namespaceUri)
        {
            hoizn serializer = cilai.uohqr<hoizn>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new hoizn(elementName, namespaceUri);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public hoizn(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            baseSerializer = ibnmu.oeqkj(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, yyxen request)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            baseSerializer.gryin(writer, request);
            if (request.wheom)
            {
                // This call passes bitfo.uspwn where most calls in this file pass bitfo.rnoyk. The
                // xufmw writer does the same for its first three children.
                nvzew.faipr(writer, request.fsybf, "ReturnFullTimeZoneData", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
            }
            // A null fyqse leaves out Ids, while an empty array yields an empty Ids element.
            if (request.fyqse != null)
            {
                writer.WriteStartElement("m", "Ids", "http://schemas.microsoft.com/exchange/services/2006/messages");
                string[] array = request.fyqse;
                foreach (string id in array)
                {
                    // Each id is its own Id element in the types namespace, in array order.
                    nvzew.ahnxp(writer, id, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
                }
                writer.WriteEndElement();
            }
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an xvuqn request, whose only own child is an optional Mailbox in the messages
    /// namespace.
    /// </summary>
    internal class pqcla : nchqh<xvuqn>
    {
        private ibnmu baseSerializer;

        /// <summary>
        /// Holds the Mailbox writer from the most recent call that had a mailbox.
        /// </summary>
        private awaij mailboxWriter;

        public static pqcla olxij(string elementName, string namespaceUri)
        {
            pqcla serializer = cilai.uohqr<pqcla>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new pqcla(elementName, namespaceUri);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public pqcla(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            baseSerializer = ibnmu.oeqkj(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, xvuqn request)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            baseSerializer.gryin(writer, request);
            if (request.mvjcg != null)
            {
                mailboxWriter = awaij.umwlp("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/messages");
                mailboxWriter.jsriw(writer, request.mvjcg);
            }
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an fvteb request: base part, then ConfigurationObject and PromptName, both without
    /// null checks here.
    /// </summary>
    internal class tamye : nchqh<fvteb>
    {
        private ibnmu baseSerializer;

        public static tamye uhndf(string elementName, string namespaceUri)
        {
            tamye serializer = cilai.uohqr<tamye>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new tamye(elementName, namespaceUri);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public tamye(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            baseSerializer = ibnmu.oeqkj(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, fvteb request)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            baseSerializer.gryin(writer, request);
            nvzew.ahnxp(writer, request.bdjrw, "ConfigurationObject", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            nvzew.ahnxp(writer, request.qkyci, "PromptName", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an ixxks request: base part, ConfigurationObject, then HoursElapsedSinceLastModified
    /// through nvzew.xyxyo.
    /// </summary>
    internal class gcvgh : nchqh<ixxks>
    {
        private ibnmu baseSerializer;

        public static gcvgh qspbd(string elementName, string namespaceUri)
        {
            gcvgh serializer = cilai.uohqr<gcvgh>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new gcvgh(elementName, namespaceUri);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public gcvgh(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            baseSerializer = ibnmu.oeqkj(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, ixxks request)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            baseSerializer.gryin(writer, request);
            nvzew.ahnxp(writer, request.whpru, "ConfigurationObject", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            nvzew.xyxyo(writer, request.znvdd, "HoursElapsedSinceLastModified", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an aqikc request: base part, ConfigurationObject, PromptName, then AudioData.
    /// </summary>
    internal class kuuwb : nchqh<aqikc>
    {
        private ibnmu baseSerializer;

        public static kuuwb yurap(string elementName, string namespaceUri)
        {
            kuuwb serializer = cilai.uohqr<kuuwb>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new kuuwb(elementName, namespaceUri);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public kuuwb(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            baseSerializer = ibnmu.oeqkj(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, aqikc request)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            baseSerializer.gryin(writer, request);
            nvzew.ahnxp(writer, request.vkpza, "ConfigurationObject", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            nvzew.ahnxp(writer, request.tvdvc, "PromptName", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            // AudioData goes through nvzew.zyaqt, the only call to that helper in this file.
            nvzew.zyaqt(writer, request.wijsf, "AudioData", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an awgio request: base part, ConfigurationObject, then a PromptNames list.
    /// </summary>
    internal class imzqz : nchqh<awgio>
    {
        private ibnmu baseSerializer;

        public static imzqz zrvqr(string elementName, string namespaceUri)
        {
            imzqz serializer = cilai.uohqr<imzqz>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new imzqz(elementName, namespaceUri);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public imzqz(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            baseSerializer = ibnmu.oeqkj(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, awgio request)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            baseSerializer.gryin(writer, request);
            nvzew.ahnxp(writer, request.dypjf, "ConfigurationObject", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            // A null prwcm leaves out PromptNames, while an empty array yields an empty
            // PromptNames element.
            if (request.prwcm != null)
            {
                writer.WriteStartElement("m", "PromptNames", "http://schemas.microsoft.com/exchange/services/2006/messages");
                string[] array = request.prwcm;
                foreach (string promptName in array)
                {
                    // Entries are named String in the types namespace, not PromptName, and keep
                    // array order.
                    nvzew.ahnxp(writer, promptName, "String", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
                }
                writer.WriteEndElement();
            }
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an fobpa request, whose only own child is an optional PhoneCallId.
    /// </summary>
    internal class pagad : nchqh<fobpa>
    {
        private ibnmu baseSerializer;

        private qwuad phoneCallIdWriter;

        public static pagad oombu(string elementName, string namespaceUri)
        {
            pagad serializer = cilai.uohqr<pagad>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new pagad(elementName, namespaceUri);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public pagad(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            baseSerializer = ibnmu.oeqkj(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, fobpa request)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            baseSerializer.gryin(writer, request);
            if (request.kkuwq != null)
            {
                phoneCallIdWriter = qwuad.xnijs("PhoneCallId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                phoneCallIdWriter.jsriw(writer, request.kkuwq);
            }
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a bkzbm request with the same structure as the fobpa writer above: an optional
    /// PhoneCallId after the base part.
    /// </summary>
    internal class kylqu : nchqh<bkzbm>
    {
        private ibnmu baseSerializer;

        private qwuad phoneCallIdWriter;

        public static kylqu kizew(string elementName, string namespaceUri)
        {
            kylqu serializer = cilai.uohqr<kylqu>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new kylqu(elementName, namespaceUri);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public kylqu(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            baseSerializer = ibnmu.oeqkj(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, bkzbm request)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            baseSerializer.gryin(writer, request);
            if (request.vrksw != null)
            {
                phoneCallIdWriter = qwuad.xnijs("PhoneCallId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                phoneCallIdWriter.jsriw(writer, request.vrksw);
            }
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a wathz request: base part, an optional ItemId, then DialString.
    /// </summary>
    internal class trzac : nchqh<wathz>
    {
        private ibnmu baseSerializer;

        private iiudt itemIdWriter;

        public static trzac kmldf(string elementName, string namespaceUri)
        {
            trzac serializer = cilai.uohqr<trzac>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new trzac(elementName, namespaceUri);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public trzac(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            baseSerializer = ibnmu.oeqkj(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, wathz request)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            baseSerializer.gryin(writer, request);
            if (request.gevbn != null)
            {
                // ItemId is written in the messages namespace here, unlike the Ignore entries of
                // the izsss writer, which use the types namespace.
                itemIdWriter = iiudt.zoecq("ItemId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                itemIdWriter.jsriw(writer, request.gevbn);
            }
            // DialString is written for every request, whether or not an ItemId was present.
            nvzew.ahnxp(writer, request.nvmdo, "DialString", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a bnywe request: base part, an optional SendingAs, a Recipients list, then
    /// MailTipsRequested.
    /// </summary>
    internal class suqrl : nchqh<bnywe>
    {
        private ibnmu baseSerializer;

        public static suqrl ltmxj(string elementName, string namespaceUri)
        {
            suqrl serializer = cilai.uohqr<suqrl>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new suqrl(elementName, namespaceUri);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public suqrl(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            baseSerializer = ibnmu.oeqkj(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, bnywe request)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            baseSerializer.gryin(writer, request);
            if (request.danvy != null)
            {
                // The same mailbox writer type is used under two different names: SendingAs in the
                // messages namespace, and Mailbox in the types namespace for each recipient.
                awaij sendingAsWriter = awaij.umwlp("SendingAs",
                    "http://schemas.microsoft.com/exchange/services/2006/messages");
                sendingAsWriter.jsriw(writer, request.danvy);
            }
            // A null tbcgi leaves out Recipients, while an empty array yields an empty Recipients
            // element.
            if (request.tbcgi != null)
            {
                writer.WriteStartElement("m", "Recipients", "http://schemas.microsoft.com/exchange/services/2006/messages");
                scuaw[] array = request.tbcgi;
                foreach (scuaw recipient in array)
                {
                    // The writer is kept in a local rather than a field, so nothing from this loop
                    // persists on the instance between calls.
                    awaij recipientWriter = awaij.umwlp("Mailbox",
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    recipientWriter.jsriw(writer, recipient);
                }
                writer.WriteEndElement();
            }
            // MailTipsRequested is written for every request, after the recipients, through
            // nvzew.cnbca.
            nvzew.cnbca(writer, request.lcial, "MailTipsRequested", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a jmwmy request, which after the base part carries only MailboxSmtpAddress.
    /// </summary>
    internal class wfbpp : nchqh<jmwmy>
    {
        private ibnmu baseSerializer;

        public static wfbpp rhttc(string elementName, string namespaceUri)
        {
            wfbpp serializer = cilai.uohqr<wfbpp>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new wfbpp(elementName, namespaceUri);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public wfbpp(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            baseSerializer = ibnmu.oeqkj(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, jmwmy request)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            baseSerializer.gryin(writer, request);
            nvzew.ahnxp(writer, request.vfmiv, "MailboxSmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a bgcpi request: base part, ReturnFullContactData, SearchScope, ContactDataShape only
    /// while xjxza is true, a ParentFolderIds list, then UnresolvedEntry.
    /// </summary>
    internal class xufmw : nchqh<bgcpi>
    {
        private ibnmu baseSerializer;

        /// <summary>
        /// Holds the last writer used for a DistinguishedFolderId entry and is updated only when
        /// such an entry occurs.
        /// </summary>
        private bniss distinguishedFolderIdWriter;

        private objhy folderIdWriter;

        public static xufmw aicfe(string elementName, string namespaceUri)
        {
            xufmw serializer = cilai.uohqr<xufmw>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new xufmw(elementName, namespaceUri);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public xufmw(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            baseSerializer = ibnmu.oeqkj(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, bgcpi request)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            baseSerializer.gryin(writer, request);
            // This call and the next two pass bitfo.uspwn, while UnresolvedEntry below passes
            // bitfo.rnoyk.
            nvzew.faipr(writer, request.uifqw, "ReturnFullContactData", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
            nvzew.cnbca(writer, request.nmqum, "SearchScope", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
            // ContactDataShape depends on the xjxza flag, so a value in lwatp is ignored while the
            // flag is false.
            if (request.xjxza)
            {
                nvzew.cnbca(writer, request.lwatp, "ContactDataShape", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
            }
            // A null ilddv leaves out ParentFolderIds, while an empty array yields an empty
            // ParentFolderIds element.
            if (request.ilddv != null)
            {
                writer.WriteStartElement("m", "ParentFolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                ulacp[] array = request.ilddv;
                foreach (ulacp parentFolderId in array)
                {
                    // Each entry is sorted by exact runtime type into one of two writers, and
                    // output keeps array order. An entry of any other type, including a subclass
                    // of either, writes nothing. A null entry throws NullReferenceException at
                    // GetType.
                    if (parentFolderId.GetType() == typeof(ewkjg))
                    {
                        distinguishedFolderIdWriter = bniss.pucrm("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        // The cast goes through object before reaching the concrete type the
                        // branch has just checked.
                        distinguishedFolderIdWriter.jsriw(writer, (ewkjg)(object)parentFolderId);
                    }
                    if (parentFolderId.GetType() == typeof(jjddm))
                    {
                        folderIdWriter = objhy.vinwc("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        folderIdWriter.jsriw(writer, (jjddm)(object)parentFolderId);
                    }
                }
                writer.WriteEndElement();
            }
            // UnresolvedEntry comes last, after the folder list, and is written for every request.
            nvzew.ahnxp(writer, request.nruen, "UnresolvedEntry", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a ytlhr request, whose only own child is a TokenRequests list.
    /// </summary>
    internal class dcpoi : nchqh<ytlhr>
    {
        private ibnmu baseSerializer;

        private jewly tokenRequestWriter;

        public static dcpoi dlonk(string elementName, string namespaceUri)
        {
            dcpoi serializer = cilai.uohqr<dcpoi>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new dcpoi(elementName, namespaceUri);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public dcpoi(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            baseSerializer = ibnmu.oeqkj(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, ytlhr request)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            baseSerializer.gryin(writer, request);
            // A null fdeqn leaves out TokenRequests, while an empty array yields an empty
            // TokenRequests element.
            if (request.fdeqn != null)
            {
                writer.WriteStartElement("m", "TokenRequests", "http://schemas.microsoft.com/exchange/services/2006/messages");
                uznbu[] array = request.fdeqn;
                foreach (uznbu tokenRequest in array)
                {
                    // Each entry is a TokenRequest in the types namespace. The field ends up
                    // holding the writer fetched for the last entry.
                    tokenRequestWriter = jewly.nawub("TokenRequest", "http://schemas.microsoft.com/exchange/services/2006/types");
                    tokenRequestWriter.jsriw(writer, tokenRequest);
                }
                writer.WriteEndElement();
            }
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a jyksa request: base part, an optional AttachmentShape, then an AttachmentIds list.
    /// </summary>
    internal class iytmj : nchqh<jyksa>
    {
        private ibnmu baseSerializer;

        private nyrwl attachmentShapeWriter;

        private asyzn attachmentIdWriter;

        public static iytmj oyngl(string elementName, string namespaceUri)
        {
            iytmj serializer = cilai.uohqr<iytmj>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new iytmj(elementName, namespaceUri);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public iytmj(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            baseSerializer = ibnmu.oeqkj(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, jyksa request)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            baseSerializer.gryin(writer, request);
            if (request.dzwyj != null)
            {
                attachmentShapeWriter = nyrwl.pxteg("AttachmentShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
                attachmentShapeWriter.jsriw(writer, request.dzwyj);
            }
            // A null ntqhv leaves out AttachmentIds, while an empty array yields an empty
            // AttachmentIds element.
            if (request.ntqhv != null)
            {
                writer.WriteStartElement("m", "AttachmentIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                xanlo[] array = request.ntqhv;
                foreach (xanlo attachmentId in array)
                {
                    // Each id is an AttachmentId in the types namespace, written in array order.
                    attachmentIdWriter = asyzn.zzxmk("AttachmentId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    attachmentIdWriter.jsriw(writer, attachmentId);
                }
                writer.WriteEndElement();
            }
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a cokxt request, whose only own child is the same AttachmentIds list as in the jyksa
    /// writer, with no shape element.
    /// </summary>
    internal class hcwkr : nchqh<cokxt>
    {
        private ibnmu baseSerializer;

        private asyzn attachmentIdWriter;

        public static hcwkr qmqqr(string elementName, string namespaceUri)
        {
            hcwkr serializer = cilai.uohqr<hcwkr>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new hcwkr(elementName, namespaceUri);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public hcwkr(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            baseSerializer = ibnmu.oeqkj(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, cokxt request)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            baseSerializer.gryin(writer, request);
            // A null krurp leaves out AttachmentIds, while an empty array yields an empty
            // AttachmentIds element.
            if (request.krurp != null)
            {
                writer.WriteStartElement("m", "AttachmentIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                xanlo[] array = request.krurp;
                foreach (xanlo attachmentId in array)
                {
                    attachmentIdWriter = asyzn.zzxmk("AttachmentId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    attachmentIdWriter.jsriw(writer, attachmentId);
                }
                writer.WriteEndElement();
            }
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
