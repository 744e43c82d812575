/*
 * Writes search results, searchable-mailbox lists, mailbox statistics and inbox-rule data as XML
 * elements through an XmlWriter, using the Exchange Web Services types and messages namespaces.
 * Every serializer class here has the same shape. A static Create looks up an instance under the
 * key "namespace/localName". If that lookup yields null, it constructs a new instance and passes
 * it to cilai.mmgtf. jsriw opens an optional wrapper element, writes the object's scalar members
 * through nvzew helpers and its nested objects or lists through child serializers obtained from
 * their own Create, then closes the wrapper. Response-level serializers first hand the whole
 * response to a drkfl serializer and then descend through result, item and leaf serializers. Null
 * members and null lists are skipped, so the output holds only what the object carries.
 */
using System.Xml;

namespace alvodor
{
    #region Classes
    /// <summary>
    /// Represents <see cref="SearchMailboxesResultSerializer"/> serializer.
    /// </summary>
    internal class SearchMailboxesResultSerializer : nchqh<rwzie>
    {
        /// <summary>
        /// These six fields hold the child serializers for the nested lists and single children
        /// written by jsriw. Each is reassigned from its class's Create just before it is used, so
        /// between calls a field holds whatever serializer the last written entry needed.
        /// </summary>
        MailboxQuerySerializer mailboxQuerySerializer;
        KeywordStatisticsSearchResultSerializer keywordStatSerializer;
        SearchPreviewItemSerializer previewItemSerializer;
        bhkts failedMailboxSerializer;
        SearchRefinerItemSerializer refinerSerializer;
        MailboxStatisticsItemSerializer mailboxStatSerializer;

        /// <summary>
        /// Creates an instance of <see cref="SearchMailboxesResultSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public static SearchMailboxesResultSerializer Create(string localName, string xmlNamespace)
        {
            // The lookup key joins namespace and element name with a slash: namespace "ns" with
            // name "Result" gives "ns/Result". The same class asked for under another element name
            // therefore uses a different key. The explicit cast throws InvalidCastException if the
            // lookup returns an object of some other type.
            SearchMailboxesResultSerializer serializer = (SearchMailboxesResultSerializer)cilai.uohqr<SearchMailboxesResultSerializer>(xmlNamespace + "/" + localName);
            // A null lookup result means nothing is stored under this key. A new instance is then
            // built with the given name and namespace and handed to cilai.mmgtf before being
            // returned. A non-null result is returned as found.
            if (serializer == null)
            {
                serializer = new SearchMailboxesResultSerializer(localName, xmlNamespace);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Creates an instance of <see cref="SearchMailboxesResultSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public SearchMailboxesResultSerializer(string localName, string xmlNamespace)
            : base(localName, xmlNamespace)
        {
        }

        /// <inheritdoc />
        public override void jsriw(XmlWriter writer, rwzie result)
        {
            // uhbjz serves as the local name and tjnea as the namespace of the wrapper element,
            // and ugqqb.kaynr derives the prefix from that namespace. When uhbjz is null, no
            // wrapper is opened and everything below is written straight into whatever element the
            // caller has open. The closing check at the end tests the same field, which jsriw
            // never changes, so start and end calls stay balanced.
            if (this.uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);

            // A null list skips the SearchQueries element entirely. An empty list still writes the
            // wrapper, which XmlWriter emits as an element with no children. The output therefore
            // distinguishes a null list from an empty one, and the same rule holds for every list
            // wrapper in this file.
            if (result.djfrh != null)
            {
                // List wrappers here are written with the literal prefix "t" and the types
                // namespace, independent of the namespace this serializer was created with.
                writer.WriteStartElement("t", "SearchQueries", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (qwrnn query in result.djfrh)
                {
                    // Every query is fetched with the fixed name MailboxQuery, so each entry
                    // becomes one MailboxQuery element inside SearchQueries. For example, three
                    // queries produce three MailboxQuery children.
                    this.mailboxQuerySerializer = MailboxQuerySerializer.Create("MailboxQuery", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.mailboxQuerySerializer.jsriw(writer, query);
                }
                writer.WriteEndElement();
            }
            // The scalar members are written in a fixed order: ResultType, ItemCount, Size,
            // PageItemCount, PageItemSize. Output order is exactly call order, so moving a call
            // moves the element. The helper differs per member (cnbca, eduju, xyxyo), and no null
            // or flag check guards these calls here.
            nvzew.cnbca(writer, result.wcykr, "ResultType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.eduju(writer, result.zprnv, "ItemCount", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.eduju(writer, result.leool, "Size", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.xyxyo(writer, result.gzllr, "PageItemCount", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.eduju(writer, result.nrzwh, "PageItemSize", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // Keyword statistics go in a KeywordStats wrapper with one KeywordStat element per
            // entry. The same serializer class is used elsewhere under a different element name.
            if (result.prrso != null)
            {
                writer.WriteStartElement("t", "KeywordStats", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (dbijp keywordStat in result.prrso)
                {
                    this.keywordStatSerializer = KeywordStatisticsSearchResultSerializer.Create("KeywordStat", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.keywordStatSerializer.jsriw(writer, keywordStat);
                }
                writer.WriteEndElement();
            }
            // Preview items are written as SearchPreviewItem elements inside an Items wrapper,
            // each through SearchPreviewItemSerializer, which is the most involved writer in this
            // file.
            if (result.lcghb != null)
            {
                writer.WriteStartElement("t", "Items", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (fttze item in result.lcghb)
                {
                    this.previewItemSerializer = SearchPreviewItemSerializer.Create("SearchPreviewItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.previewItemSerializer.jsriw(writer, item);
                }
                writer.WriteEndElement();
            }
            // Failed mailboxes use bhkts.ebpvv with the FailedMailbox name in the types namespace.
            // GetSearchableMailboxesResponseSerializer uses the same call, so both outputs share
            // one child element form, though the wrappers differ in prefix and namespace.
            if (result.dsibs != null)
            {
                writer.WriteStartElement("t", "FailedMailboxes", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (vhxal failedMailbox in result.dsibs)
                {
                    this.failedMailboxSerializer = bhkts.ebpvv("FailedMailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.failedMailboxSerializer.jsriw(writer, failedMailbox);
                }
                writer.WriteEndElement();
            }
            // Refiners and mailbox statistics follow the same null-or-wrapper rule. They come
            // last, after the failed mailboxes, in the order written here.
            if (result.aayjk != null)
            {
                writer.WriteStartElement("t", "Refiners", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (kroxa refiner in result.aayjk)
                {
                    this.refinerSerializer = SearchRefinerItemSerializer.Create("Refiner", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.refinerSerializer.jsriw(writer, refiner);
                }
                writer.WriteEndElement();
            }
            if (result.qfrdk != null)
            {
                writer.WriteStartElement("t", "MailboxStats", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (ubqqi mailboxStat in result.qfrdk)
                {
                    this.mailboxStatSerializer = MailboxStatisticsItemSerializer.Create("MailboxStat", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.mailboxStatSerializer.jsriw(writer, mailboxStat);
                }
                writer.WriteEndElement();
            }
            // Closes the wrapper opened at the start of jsriw. Every nested wrapper above has
            // already been closed by this point, so this end call matches the outermost start.
            if (this.uhbjz != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes one query object: its Query value, followed by an optional MailboxSearchScopes list
    /// whose entries each go through MailboxSearchScopeSerializer. SearchMailboxesResultSerializer
    /// calls it once per entry of its SearchQueries list.
    /// </summary>
    internal class MailboxQuerySerializer : nchqh<qwrnn>
    {
        /// <summary>
        /// Reassigned from MailboxSearchScopeSerializer.Create for each scope entry before use.
        /// </summary>
        MailboxSearchScopeSerializer scopeSerializer;

        /// <summary>
        /// Creates an instance of <see cref="MailboxQuerySerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public static MailboxQuerySerializer Create(string localName, string xmlNamespace)
        {
            MailboxQuerySerializer serializer = (MailboxQuerySerializer)cilai.uohqr<MailboxQuerySerializer>(xmlNamespace + "/" + localName);
            if (serializer == null)
            {
                serializer = new MailboxQuerySerializer(localName, xmlNamespace);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Creates an instance of <see cref="MailboxQuerySerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public MailboxQuerySerializer(string localName, string xmlNamespace)
            : base(localName, xmlNamespace)
        {
        }

        /// <inheritdoc />
        public override void jsriw(XmlWriter writer, qwrnn query)
        {
            if (this.uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);

            // The Query element always comes before the scopes. It is written whatever the value,
            // since no check guards it here.
            nvzew.ahnxp(writer, query.wuwnh, "Query", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (query.tbomy != null)
            {
                // The scopes wrapper is only written when tbomy is not null. An empty tbomy still
                // produces an empty MailboxSearchScopes element.
                writer.WriteStartElement("t", "MailboxSearchScopes", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (cnvhi scope in query.tbomy)
                {
                    // Each scope is written under the element name MailboxSearchScope in the types
                    // namespace.
                    this.scopeSerializer = MailboxSearchScopeSerializer.Create("MailboxSearchScope", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.scopeSerializer.jsriw(writer, scope);
                }
                writer.WriteEndElement();
            }
            if (this.uhbjz != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes one search scope: the Mailbox value, the SearchScope value, and an optional list of
    /// extended attributes, each handled by ExtendedAttributeSerializer.
    /// </summary>
    internal class MailboxSearchScopeSerializer : nchqh<cnvhi>
    {
        ExtendedAttributeSerializer attributeSerializer;

        /// <summary>
        /// Creates an instance of <see cref="MailboxSearchScopeSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public static MailboxSearchScopeSerializer Create(string localName, string xmlNamespace)
        {
            MailboxSearchScopeSerializer serializer = (MailboxSearchScopeSerializer)cilai.uohqr<MailboxSearchScopeSerializer>(xmlNamespace + "/" + localName);
            if (serializer == null)
            {
                serializer = new MailboxSearchScopeSerializer(localName, xmlNamespace);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Creates an instance of <see cref="MailboxSearchScopeSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public MailboxSearchScopeSerializer(string localName, string xmlNamespace)
            : base(localName, xmlNamespace)
        {
        }

        /// <inheritdoc />
        public override void jsriw(XmlWriter writer, cnvhi scope)
        {
            if (this.uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);

            // Mailbox and SearchScope are written unconditionally and in this order, before any
            // ExtendedAttributes list.
            nvzew.ahnxp(writer, scope.yspxj, "Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.cnbca(writer, scope.lbcpk, "SearchScope", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (scope.tikdp != null)
            {
                // Each entry of tikdp becomes one ExtendedAttribute element inside this wrapper. A
                // null tikdp leaves the wrapper out entirely.
                writer.WriteStartElement("t", "ExtendedAttributes", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (iwjjh attribute in scope.tikdp)
                {
                    this.attributeSerializer = ExtendedAttributeSerializer.Create("ExtendedAttribute", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.attributeSerializer.jsriw(writer, attribute);
                }
                writer.WriteEndElement();
            }
            if (this.uhbjz != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// A leaf writer for a name and value pair. It needs no child serializers, so it has no fields
    /// of its own.
    /// </summary>
    internal class ExtendedAttributeSerializer : nchqh<iwjjh>
    {
        /// <summary>
        /// Creates an instance of <see cref="ExtendedAttributeSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public static ExtendedAttributeSerializer Create(string localName, string xmlNamespace)
        {
            ExtendedAttributeSerializer serializer = (ExtendedAttributeSerializer)cilai.uohqr<ExtendedAttributeSerializer>(xmlNamespace + "/" + localName);
            if (serializer == null)
            {
                serializer = new ExtendedAttributeSerializer(localName, xmlNamespace);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Creates an instance of <see cref="ExtendedAttributeSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public ExtendedAttributeSerializer(string localName, string xmlNamespace)
            : base(localName, xmlNamespace)
        {
        }

        /// <inheritdoc />
        public override void jsriw(XmlWriter writer, iwjjh attribute)
        {
            if (this.uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);

            // Name is written before Value, both through ahnxp and both unconditionally.
            nvzew.ahnxp(writer, attribute.fygun, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, attribute.iewet, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (this.uhbjz != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// A leaf writer for keyword statistics. It is reached under two element names: KeywordStat
    /// inside the KeywordStats list, and KeywordStatisticsSearchResult inside
    /// MailboxStatisticsSearchResultSerializer. The two names give two different lookup keys in
    /// Create.
    /// </summary>
    internal class KeywordStatisticsSearchResultSerializer : nchqh<dbijp>
    {
        /// <summary>
        /// Creates an instance of <see cref="KeywordStatisticsSearchResultSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public static KeywordStatisticsSearchResultSerializer Create(string localName, string xmlNamespace)
        {
            KeywordStatisticsSearchResultSerializer serializer = (KeywordStatisticsSearchResultSerializer)cilai.uohqr<KeywordStatisticsSearchResultSerializer>(xmlNamespace + "/" + localName);
            if (serializer == null)
            {
                serializer = new KeywordStatisticsSearchResultSerializer(localName, xmlNamespace);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Creates an instance of <see cref="KeywordStatisticsSearchResultSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public KeywordStatisticsSearchResultSerializer(string localName, string xmlNamespace)
            : base(localName, xmlNamespace)
        {
        }

        /// <inheritdoc />
        public override void jsriw(XmlWriter writer, dbijp keywordStat)
        {
            if (this.uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);

            // Keyword, ItemHits and Size are written in this order, each through a different nvzew
            // helper, with no null checks here.
            nvzew.ahnxp(writer, keywordStat.goglm, "Keyword", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.xyxyo(writer, keywordStat.fykuh, "ItemHits", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.eduju(writer, keywordStat.jopti, "Size", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (this.uhbjz != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes one preview item. The output order is: optional Id, optional Mailbox, optional
    /// ParentId, five string members, three optional recipient lists, flag-guarded times, Subject,
    /// flag-guarded Size, Preview, flag-guarded Importance, Read and HasAttachment, and finally
    /// optional extended properties.
    /// </summary>
    internal class SearchPreviewItemSerializer : nchqh<fttze>
    {
        /// <summary>
        /// Shared by the Id and ParentId elements. Its value after jsriw is whichever of the two
        /// was fetched last.
        /// </summary>
        iiudt itemIdSerializer;
        PreviewItemMailboxSerializer mailboxSerializer;
        eaxyz extendedPropertiesSerializer;

        /// <summary>
        /// Creates an instance of <see cref="SearchPreviewItemSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public static SearchPreviewItemSerializer Create(string localName, string xmlNamespace)
        {
            SearchPreviewItemSerializer serializer = (SearchPreviewItemSerializer)cilai.uohqr<SearchPreviewItemSerializer>(xmlNamespace + "/" + localName);
            if (serializer == null)
            {
                serializer = new SearchPreviewItemSerializer(localName, xmlNamespace);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Creates an instance of <see cref="SearchPreviewItemSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public SearchPreviewItemSerializer(string localName, string xmlNamespace)
            : base(localName, xmlNamespace)
        {
        }

        /// <inheritdoc />
        public override void jsriw(XmlWriter writer, fttze item)
        {
            if (this.uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);

            // Id and ParentId both go through iiudt.zoecq, but under different element names, so
            // they are looked up under different keys. The Mailbox element is written between
            // them.
            if (item.wrnrx != null)
            {
                this.itemIdSerializer = iiudt.zoecq("Id", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.itemIdSerializer.jsriw(writer, item.wrnrx);
            }
            if (item.rabgr != null)
            {
                // The item's mailbox is written as a Mailbox element through
                // PreviewItemMailboxSerializer, only when rabgr is not null.
                this.mailboxSerializer = PreviewItemMailboxSerializer.Create("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.mailboxSerializer.jsriw(writer, item.rabgr);
            }
            if (item.iykjn != null)
            {
                this.itemIdSerializer = iiudt.zoecq("ParentId", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.itemIdSerializer.jsriw(writer, item.iykjn);
            }
            // ItemClass, UniqueHash, SortValue, OwaLink and Sender are written in this order with
            // no check here. What a null value produces is left to nvzew.ahnxp.
            nvzew.ahnxp(writer, item.vydht, "ItemClass", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, item.feybg, "UniqueHash", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, item.itnpl, "SortValue", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, item.szjuf, "OwaLink", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, item.pfqkw, "Sender", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // Each recipient list is a wrapper holding one SmtpAddress element per string, written
            // directly by ahnxp rather than by a child serializer. For example, two strings in
            // fmhxc give a ToRecipients element with two SmtpAddress children.
            if (item.fmhxc != null)
            {
                writer.WriteStartElement("t", "ToRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string address in item.fmhxc)
                {
                    nvzew.ahnxp(writer, address, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
                }
                writer.WriteEndElement();
            }
            // Cc and Bcc lists follow the same rule as the To list. Each wrapper appears only when
            // its list is not null, and always in the order To, Cc, Bcc.
            if (item.vdzwf != null)
            {
                writer.WriteStartElement("t", "CcRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string address in item.vdzwf)
                {
                    nvzew.ahnxp(writer, address, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
                }
                writer.WriteEndElement();
            }
            if (item.idaom != null)
            {
                writer.WriteStartElement("t", "BccRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string address in item.idaom)
                {
                    nvzew.ahnxp(writer, address, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
                }
                writer.WriteEndElement();
            }
            // The times are guarded by their own booleans (nsvcz, kvwmi, uchki) rather than by
            // null checks. Each time is written only when its flag is true, whatever its value
            // field holds, and a false flag omits the element.
            if (item.nsvcz)
                nvzew.alceg(writer, item.yaedp, "CreatedTime", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (item.kvwmi)
                nvzew.alceg(writer, item.zlobx, "ReceivedTime", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (item.uchki)
                nvzew.alceg(writer, item.cncim, "SentTime", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // Subject is written unconditionally, between SentTime and Size.
            nvzew.ahnxp(writer, item.ztols, "Subject", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // Size, Importance, Read and HasAttachment each have their own guard flag. Preview,
            // which sits between Size and Importance, has none.
            if (item.xejzv)
                nvzew.eduju(writer, item.vkqjd, "Size", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, item.klfsu, "Preview", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (item.txlgt)
                nvzew.cnbca(writer, item.aqcog, "Importance", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (item.xhtvm)
                nvzew.faipr(writer, item.imvfx, "Read", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (item.nzvqv)
                nvzew.faipr(writer, item.wptbk, "HasAttachment", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // Extended properties are a single object rather than a list, so no wrapper is opened
            // here. The element name ExtendedProperties is instead handed to eaxyz.ixlsz.
            if (item.tokzl != null)
            {
                this.extendedPropertiesSerializer = eaxyz.ixlsz("ExtendedProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.extendedPropertiesSerializer.jsriw(writer, item.tokzl);
            }
            if (this.uhbjz != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// A leaf writer for the Mailbox child of a preview item. It writes MailboxId followed by
    /// PrimarySmtpAddress.
    /// </summary>
    internal class PreviewItemMailboxSerializer : nchqh<cpifb>
    {
        /// <summary>
        /// Creates an instance of <see cref="PreviewItemMailboxSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public static PreviewItemMailboxSerializer Create(string localName, string xmlNamespace)
        {
            PreviewItemMailboxSerializer serializer = (PreviewItemMailboxSerializer)cilai.uohqr<PreviewItemMailboxSerializer>(xmlNamespace + "/" + localName);
            if (serializer == null)
            {
                serializer = new PreviewItemMailboxSerializer(localName, xmlNamespace);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Creates an instance of <see cref="PreviewItemMailboxSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public PreviewItemMailboxSerializer(string localName, string xmlNamespace)
            : base(localName, xmlNamespace)
        {
        }

        /// <inheritdoc />
        public override void jsriw(XmlWriter writer, cpifb mailbox)
        {
            if (this.uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);

            // Both values are written unconditionally and in this order.
            nvzew.ahnxp(writer, mailbox.cwlqu, "MailboxId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, mailbox.ejdmf, "PrimarySmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (this.uhbjz != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// A leaf writer for one refiner entry. It writes Name, Value, Count and Token in this order,
    /// and holds no child serializers.
    /// </summary>
    internal class SearchRefinerItemSerializer : nchqh<kroxa>
    {
        /// <summary>
        /// Creates an instance of <see cref="SearchRefinerItemSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public static SearchRefinerItemSerializer Create(string localName, string xmlNamespace)
        {
            SearchRefinerItemSerializer serializer = (SearchRefinerItemSerializer)cilai.uohqr<SearchRefinerItemSerializer>(xmlNamespace + "/" + localName);
            if (serializer == null)
            {
                serializer = new SearchRefinerItemSerializer(localName, xmlNamespace);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Creates an instance of <see cref="SearchRefinerItemSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public SearchRefinerItemSerializer(string localName, string xmlNamespace)
            : base(localName, xmlNamespace)
        {
        }

        /// <inheritdoc />
        public override void jsriw(XmlWriter writer, kroxa refiner)
        {
            if (this.uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);

            // Count is the only member here written through eduju. The three text members go
            // through ahnxp.
            nvzew.ahnxp(writer, refiner.jzlwc, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, refiner.swjmn, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.eduju(writer, refiner.lygos, "Count", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, refiner.jdzid, "Token", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (this.uhbjz != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// A leaf writer for one mailbox statistics entry. It writes MailboxId, DisplayName, ItemCount
    /// and Size in this order.
    /// </summary>
    internal class MailboxStatisticsItemSerializer : nchqh<ubqqi>
    {
        /// <summary>
        /// Creates an instance of <see cref="MailboxStatisticsItemSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public static MailboxStatisticsItemSerializer Create(string localName, string xmlNamespace)
        {
            MailboxStatisticsItemSerializer serializer = (MailboxStatisticsItemSerializer)cilai.uohqr<MailboxStatisticsItemSerializer>(xmlNamespace + "/" + localName);
            if (serializer == null)
            {
                serializer = new MailboxStatisticsItemSerializer(localName, xmlNamespace);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Creates an instance of <see cref="MailboxStatisticsItemSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public MailboxStatisticsItemSerializer(string localName, string xmlNamespace)
            : base(localName, xmlNamespace)
        {
        }

        /// <inheritdoc />
        public override void jsriw(XmlWriter writer, ubqqi mailboxStat)
        {
            if (this.uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);

            // No member is guarded, so each call to jsriw emits all four elements.
            nvzew.ahnxp(writer, mailboxStat.dwesl, "MailboxId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, mailboxStat.akskt, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.eduju(writer, mailboxStat.gnfns, "ItemCount", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.eduju(writer, mailboxStat.vdpan, "Size", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (this.uhbjz != null)
                writer.WriteEndElement();
        }
    }

    #endregion
    #region Classes from Exchange Management

    /// <summary>
    /// Writes a searchable-mailboxes response. The general response content comes first through
    /// drkfl, then an optional SearchableMailboxes list, then an optional FailedMailboxes list.
    /// </summary>
    internal class GetSearchableMailboxesResponseSerializer : nchqh<luknb>
    {
        /// <summary>
        /// Unlike the other two fields, responseSerializer is set once in the constructor and not
        /// re-fetched inside jsriw.
        /// </summary>
        drkfl responseSerializer;
        wrqtw searchableMailboxSerializer;
        bhkts failedMailboxSerializer;

        /// <summary>
        /// Creates an instance of <see cref="GetSearchableMailboxesResponseSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        static public GetSearchableMailboxesResponseSerializer Create(string localName, string xmlNamespace)
        {
            // The same lookup-or-construct rule as the other Create methods applies. A new
            // instance also builds its drkfl serializer in its constructor.
            GetSearchableMailboxesResponseSerializer serializer = (GetSearchableMailboxesResponseSerializer)cilai.uohqr<GetSearchableMailboxesResponseSerializer>(xmlNamespace + "/" + localName);
            if (serializer == null)
            {
                serializer = new GetSearchableMailboxesResponseSerializer(localName, xmlNamespace);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Creates an instance of <see cref="GetSearchableMailboxesResponseSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public GetSearchableMailboxesResponseSerializer(string localName, string xmlNamespace)
            : base(localName, xmlNamespace)
        {
            // The nested serializer is obtained with null as its first argument and this
            // serializer's own namespace. Its output therefore goes into the element this
            // serializer has open, rather than into one named here.
            this.responseSerializer = drkfl.mprvm(null, xmlNamespace);
        }

        /// <inheritdoc />
        public override void jsriw(XmlWriter writer, luknb response)
        {
            if (this.uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);

            // The whole response object is handed to the drkfl serializer before the lists.
            // Whatever that serializer writes therefore precedes SearchableMailboxes and
            // FailedMailboxes inside the same parent element.
            this.responseSerializer.jsriw(writer, response);
            if (response.ckynk != null)
            {
                // The list wrappers use the "m" prefix and the messages namespace, while each
                // entry inside them is written in the types namespace. One list thus mixes two
                // namespaces.
                writer.WriteStartElement("m", "SearchableMailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (ksvif mailbox in response.ckynk)
                {
                    // Each mailbox entry comes from wrqtw.aykps under the name SearchableMailbox.
                    // A null ckynk omits the list, and an empty one writes an empty wrapper.
                    this.searchableMailboxSerializer = wrqtw.aykps("SearchableMailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.searchableMailboxSerializer.jsriw(writer, mailbox);
                }
                writer.WriteEndElement();
            }
            if (response.lqhwv != null)
            {
                writer.WriteStartElement("m", "FailedMailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages");
                // Failed mailboxes are written by the same bhkts.ebpvv call as in
                // SearchMailboxesResultSerializer. Only the wrapper differs, with prefix "m" in
                // the messages namespace here.
                foreach (vhxal failedMailbox in response.lqhwv)
                {
                    this.failedMailboxSerializer = bhkts.ebpvv("FailedMailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.failedMailboxSerializer.jsriw(writer, failedMailbox);
                }
                writer.WriteEndElement();
            }
            if (this.uhbjz != null)
                writer.WriteEndElement();
        }
    }

    #endregion
    #region Classes from Exchange Management

    /// <summary>
    /// Writes a mailbox statistics response: the general response content through drkfl, then one
    /// optional MailboxStatisticsSearchResult child.
    /// </summary>
    internal class MailboxStatisticsResponseSerializer : nchqh<aifpk>
    {
        drkfl responseSerializer;
        MailboxStatisticsSearchResultSerializer searchResultSerializer;

        /// <summary>
        /// Creates an instance of <see cref="MailboxStatisticsResponseSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        static public MailboxStatisticsResponseSerializer Create(string localName, string xmlNamespace)
        {
            MailboxStatisticsResponseSerializer serializer = (MailboxStatisticsResponseSerializer)cilai.uohqr<MailboxStatisticsResponseSerializer>(xmlNamespace + "/" + localName);
            if (serializer == null)
            {
                serializer = new MailboxStatisticsResponseSerializer(localName, xmlNamespace);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Creates an instance of <see cref="MailboxStatisticsResponseSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public MailboxStatisticsResponseSerializer(string localName, string xmlNamespace)
            : base(localName, xmlNamespace)
        {
            // As in the other response serializers, the drkfl serializer is created once here,
            // with null as the first argument and this serializer's namespace.
            this.responseSerializer = drkfl.mprvm(null, xmlNamespace);
        }

        /// <inheritdoc />
        public override void jsriw(XmlWriter writer, aifpk response)
        {
            if (this.uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);

            // The response content comes first, so any result element follows it.
            this.responseSerializer.jsriw(writer, response);
            // yhmse is a single object rather than a list, so no wrapper is written. The child
            // element MailboxStatisticsSearchResult sits in the messages namespace, while its own
            // children sit in the types namespace.
            if (response.yhmse != null)
            {
                this.searchResultSerializer = MailboxStatisticsSearchResultSerializer.Create("MailboxStatisticsSearchResult", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.searchResultSerializer.jsriw(writer, response.yhmse);
            }
            if (this.uhbjz != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes one statistics result: an optional UserMailbox child followed by an optional
    /// KeywordStatisticsSearchResult child.
    /// </summary>
    internal class MailboxStatisticsSearchResultSerializer : nchqh<ivuym>
    {
        UserMailboxSerializer userMailboxSerializer;
        KeywordStatisticsSearchResultSerializer keywordStatSerializer;

        /// <summary>
        /// Creates an instance of <see cref="MailboxStatisticsSearchResultSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public static MailboxStatisticsSearchResultSerializer Create(string localName, string xmlNamespace)
        {
            MailboxStatisticsSearchResultSerializer serializer = (MailboxStatisticsSearchResultSerializer)cilai.uohqr<MailboxStatisticsSearchResultSerializer>(xmlNamespace + "/" + localName);
            if (serializer == null)
            {
                serializer = new MailboxStatisticsSearchResultSerializer(localName, xmlNamespace);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }
        /// <summary>
        /// Creates an instance of <see cref="MailboxStatisticsSearchResultSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public MailboxStatisticsSearchResultSerializer(string localName, string xmlNamespace)
            : base(localName, xmlNamespace)
        {
        }

        /// <inheritdoc />
        public override void jsriw(XmlWriter writer, ivuym result)
        {
            if (this.uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);

            // Each child is written only when its member is not null. When both are null, only the
            // wrapper (if uhbjz is set) is written.
            if (result.zrwgm != null)
            {
                this.userMailboxSerializer = UserMailboxSerializer.Create("UserMailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.userMailboxSerializer.jsriw(writer, result.zrwgm);
            }
            if (result.euapd != null)
            {
                // KeywordStatisticsSearchResultSerializer is fetched here under the name
                // KeywordStatisticsSearchResult rather than KeywordStat, so the lookup key differs
                // from the one used in SearchMailboxesResultSerializer.
                this.keywordStatSerializer = KeywordStatisticsSearchResultSerializer.Create("KeywordStatisticsSearchResult", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.keywordStatSerializer.jsriw(writer, result.euapd);
            }
            if (this.uhbjz != null)
                writer.WriteEndElement();
        }
    }

    #endregion
    #region CLasses from exchage management

    /// <summary>
    /// A leaf writer for a user mailbox. It writes Id followed by IsArchive.
    /// </summary>
    internal class UserMailboxSerializer : nchqh<rocos>
    {
        /// <summary>
        /// Creates an instance of <see cref="UserMailboxSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public static UserMailboxSerializer Create(string localName, string xmlNamespace)
        {
            UserMailboxSerializer serializer = (UserMailboxSerializer)cilai.uohqr<UserMailboxSerializer>(xmlNamespace + "/" + localName);
            if (serializer == null)
            {
                serializer = new UserMailboxSerializer(localName, xmlNamespace);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Creates an instance of <see cref="UserMailboxSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public UserMailboxSerializer(string localName, string xmlNamespace)
            : base(localName, xmlNamespace)
        {
        }

        /// <inheritdoc />
        public override void jsriw(XmlWriter writer, rocos mailbox)
        {
            if (this.uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);

            // Both calls pass bitfo.uspwn, where every other nvzew call in this file passes
            // bitfo.rnoyk. Switching the value changes what nvzew receives for these two elements.
            nvzew.ahnxp(writer, mailbox.evigs, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            nvzew.faipr(writer, mailbox.oghsa, "IsArchive", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            if (this.uhbjz != null)
                writer.WriteEndElement();
        }
    }

    #endregion
    #region

    /// <summary>
    /// Writes the response to an inbox-rule update: the general response content through drkfl,
    /// then an optional RuleOperationErrors list.
    /// </summary>
    internal class UpdateInboxRulesResponseSerializer : nchqh<iuhqf>
    {
        drkfl responseSerializer;
        RuleOperationErrorSerializer operationErrorSerializer;

        /// <summary>
        /// Creates an instance of <see cref="UpdateInboxRulesResponseSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public static UpdateInboxRulesResponseSerializer Create(string localName, string xmlNamespace)
        {
            UpdateInboxRulesResponseSerializer serializer = (UpdateInboxRulesResponseSerializer)cilai.uohqr<UpdateInboxRulesResponseSerializer>(xmlNamespace + "/" + localName);
            if (serializer == null)
            {
                serializer = new UpdateInboxRulesResponseSerializer(localName, xmlNamespace);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Creates an instance of <see cref="UpdateInboxRulesResponseSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public UpdateInboxRulesResponseSerializer(string localName, string xmlNamespace)
            : base(localName, xmlNamespace)
        {
            // The drkfl serializer is created here once per constructed instance, with null as the
            // first argument and this serializer's namespace.
            this.responseSerializer = drkfl.mprvm(null, xmlNamespace);
        }

        /// <inheritdoc />
        public override void jsriw(XmlWriter writer, iuhqf response)
        {
            if (this.uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);

            // The response content is written before the error list, inside the same parent
            // element.
            this.responseSerializer.jsriw(writer, response);
            if (response.ndxbp != null)
            {
                // The wrapper uses the "m" prefix in the messages namespace, and each
                // RuleOperationError entry inside it is in the types namespace. A null ndxbp omits
                // the wrapper, and an empty one writes it with no children.
                writer.WriteStartElement("m", "RuleOperationErrors", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (rqpdx operationError in response.ndxbp)
                {
                    this.operationErrorSerializer = RuleOperationErrorSerializer.Create("RuleOperationError", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.operationErrorSerializer.jsriw(writer, operationError);
                }
                writer.WriteEndElement();
            }
            if (this.uhbjz != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes one rule operation error: OperationIndex, then an optional ValidationErrors list
    /// whose entries each go through RuleValidationErrorSerializer.
    /// </summary>
    internal class RuleOperationErrorSerializer : nchqh<rqpdx>
    {
        RuleValidationErrorSerializer validationErrorSerializer;

        /// <summary>
        /// Creates an instance of <see cref="RuleOperationErrorSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public static RuleOperationErrorSerializer Create(string localName, string xmlNamespace)
        {
            RuleOperationErrorSerializer serializer = (RuleOperationErrorSerializer)cilai.uohqr<RuleOperationErrorSerializer>(xmlNamespace + "/" + localName);
            if (serializer == null)
            {
                serializer = new RuleOperationErrorSerializer(localName, xmlNamespace);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Creates an instance of <see cref="RuleOperationErrorSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public RuleOperationErrorSerializer(string localName, string xmlNamespace)
            : base(localName, xmlNamespace)
        {
        }

        /// <inheritdoc />
        public override void jsriw(XmlWriter writer, rqpdx operationError)
        {
            if (this.uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);

            // OperationIndex is written unconditionally and always precedes the ValidationErrors
            // wrapper.
            nvzew.xyxyo(writer, operationError.oyqyu, "OperationIndex", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (operationError.uvwvl != null)
            {
                writer.WriteStartElement("t", "ValidationErrors", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (meiqs validationError in operationError.uvwvl)
                {
                    // Each validation error is written under the short element name Error, not
                    // under a name derived from the class. Changing this string also changes the
                    // lookup key used by Create.
                    this.validationErrorSerializer = RuleValidationErrorSerializer.Create("Error", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.validationErrorSerializer.jsriw(writer, validationError);
                }
                writer.WriteEndElement();
            }
            if (this.uhbjz != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// A leaf writer for one rule validation error. It writes FieldURI, ErrorCode, ErrorMessage and
    /// FieldValue in this order.
    /// </summary>
    internal class RuleValidationErrorSerializer : nchqh<meiqs>
    {
        /// <summary>
        /// Creates an instance of <see cref="RuleValidationErrorSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public static RuleValidationErrorSerializer Create(string localName, string xmlNamespace)
        {
            RuleValidationErrorSerializer serializer = (RuleValidationErrorSerializer)cilai.uohqr<RuleValidationErrorSerializer>(xmlNamespace + "/" + localName);
            if (serializer == null)
            {
                serializer = new RuleValidationErrorSerializer(localName, xmlNamespace);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Creates an instance of <see cref="RuleValidationErrorSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public RuleValidationErrorSerializer(string localName, string xmlNamespace)
            : base(localName, xmlNamespace)
        {
        }

        /// <inheritdoc />
        public override void jsriw(XmlWriter writer, meiqs validationError)
        {
            if (this.uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);

            // The first two members go through cnbca and the last two through ahnxp. None is
            // guarded, so all four elements appear on every call.
            nvzew.cnbca(writer, validationError.fsohk, "FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.cnbca(writer, validationError.qkmhl, "ErrorCode", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, validationError.yjvzl, "ErrorMessage", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, validationError.cjxbr, "FieldValue", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (this.uhbjz != null)
                writer.WriteEndElement();
        }
    }

    #endregion
    #region 

    /// <summary>
    /// Writes the response to an inbox-rule query. The order is: the general response content
    /// through drkfl, an optional OutlookRuleBlobExists value, then an optional InboxRules list.
    /// </summary>
    internal class GetInboxRulesResponseSerializer : nchqh<wmrhf>
    {
        drkfl responseSerializer;
        RuleSerializer ruleSerializer;

        /// <summary>
        /// Creates an instance of <see cref="GetInboxRulesResponseSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public static GetInboxRulesResponseSerializer Create(string localName, string xmlNamespace)
        {
            GetInboxRulesResponseSerializer serializer = (GetInboxRulesResponseSerializer)cilai.uohqr<GetInboxRulesResponseSerializer>(xmlNamespace + "/" + localName);
            if (serializer == null)
            {
                serializer = new GetInboxRulesResponseSerializer(localName, xmlNamespace);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Creates an instance of <see cref="GetInboxRulesResponseSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public GetInboxRulesResponseSerializer(string localName, string xmlNamespace)
            : base(localName, xmlNamespace)
        {
            // The drkfl serializer is built once here, with null as the first argument and this
            // serializer's namespace.
            this.responseSerializer = drkfl.mprvm(null, xmlNamespace);
        }

        /// <inheritdoc />
        public override void jsriw(XmlWriter writer, wmrhf response)
        {
            if (this.uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);

            this.responseSerializer.jsriw(writer, response);
            // OutlookRuleBlobExists is written only when the qgygd flag is true, in the messages
            // namespace. It sits between the response content and the InboxRules list.
            if (response.qgygd)
                nvzew.faipr(writer, response.tfsbw, "OutlookRuleBlobExists", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            if (response.bkyfl != null)
            {
                // Each rule in bkyfl becomes one Rule element in the types namespace, inside an
                // InboxRules wrapper in the messages namespace. A null bkyfl omits the wrapper.
                writer.WriteStartElement("m", "InboxRules", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (whunk rule in response.bkyfl)
                {
                    this.ruleSerializer = RuleSerializer.Create("Rule", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.ruleSerializer.jsriw(writer, rule);
                }
                writer.WriteEndElement();
            }
            if (this.uhbjz != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes one inbox rule: identity and state values first, then optional Conditions, Exceptions
    /// and Actions children, in that order.
    /// </summary>
    internal class RuleSerializer : nchqh<whunk>
    {
        /// <summary>
        /// predicatesSerializer is used for both Conditions and Exceptions, and is reassigned
        /// before each. After jsriw it holds whichever was written last.
        /// </summary>
        twpvn predicatesSerializer;
        kbjdx actionsSerializer;

        /// <summary>
        /// Creates an instance of <see cref="RuleSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public static RuleSerializer Create(string localName, string xmlNamespace)
        {
            RuleSerializer serializer = (RuleSerializer)cilai.uohqr<RuleSerializer>(xmlNamespace + "/" + localName);
            if (serializer == null)
            {
                serializer = new RuleSerializer(localName, xmlNamespace);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Creates an instance of <see cref="RuleSerializer"/>.
        /// </summary>
        /// <param name="localName">Element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public RuleSerializer(string localName, string xmlNamespace)
            : base(localName, xmlNamespace)
        {
        }

        /// <inheritdoc />
        public override void jsriw(XmlWriter writer, whunk rule)
        {
            if (this.uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);

            // RuleId, DisplayName, Priority and IsEnabled are written unconditionally and in this
            // order.
            nvzew.ahnxp(writer, rule.qbvwu, "RuleId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, rule.cxwfc, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.xyxyo(writer, rule.wymih, "Priority", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.faipr(writer, rule.awpdy, "IsEnabled", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // IsNotSupported and IsInError each depend on their own flag (oajxs, omjeh). A false
            // flag leaves the element out whatever its value field holds.
            if (rule.oajxs)
                nvzew.faipr(writer, rule.hntcv, "IsNotSupported", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (rule.omjeh)
                nvzew.faipr(writer, rule.sghsh, "IsInError", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // Conditions and Exceptions are written by the same twpvn class under two element
            // names, so they use two lookup keys. Each appears only when its member is not null.
            if (rule.eubip != null)
            {
                this.predicatesSerializer = twpvn.oeqna("Conditions", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.predicatesSerializer.jsriw(writer, rule.eubip);
            }
            if (rule.jssxn != null)
            {
                this.predicatesSerializer = twpvn.oeqna("Exceptions", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.predicatesSerializer.jsriw(writer, rule.jssxn);
            }
            // Actions are written last through kbjdx.moyfj under the name Actions, only when bhmkv
            // is not null. The rule's wrapper then closes after them.
            if (rule.bhmkv != null)
            {
                this.actionsSerializer = kbjdx.moyfj("Actions", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.actionsSerializer.jsriw(writer, rule.bhmkv);
            }
            if (this.uhbjz != null)
                writer.WriteEndElement();
        }
    }
    #endregion
}
