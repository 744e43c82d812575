/*
 * Serializes request and header objects to XML through an XmlWriter, with one serializer class per
 * element type. Every class follows the same pattern. A static GetInstance looks an instance up
 * through cilai.uohqr under the key namespaceUri + "/" + elementName, and builds and registers a
 * new one through cilai.mmgtf when that lookup returns null. Its jsriw then opens an optional
 * wrapper element named by uhbjz, writes the children, and closes the wrapper. Composite
 * serializers fetch child serializers from GetInstance methods or from similar factories on other
 * classes, and call their jsriw in the order the child elements must appear. Children held in
 * reference fields are mostly guarded by null checks, so a null field or list adds no element at
 * all.
 */
using System;
using System.Xml;
namespace alvodor
{
    /// <summary>
    /// Writes an nfqxr request in two steps: first the shared content from baseSerializer, then an
    /// m:Items list holding one Item element for each entry of uqizv.
    /// </summary>
    internal class ItemsRequestSerializer : nchqh<nfqxr>
    {
        /// <summary>
        /// Built once in the constructor with a null element name and this serializer's namespace,
        /// and reused by every jsriw call.
        /// </summary>
        private ibnmu baseSerializer = null;
        /// <summary>
        /// Holds the serializer fetched for the most recent item; it is reassigned on every loop
        /// pass, so jsriw relies on no value kept here between calls.
        /// </summary>
        private bcbav itemSerializer = null;
        public static ItemsRequestSerializer GetInstance(string elementName, string namespaceUri)
        {
            // The key joins namespace and element name with a slash, so the same element name
            // under two namespaces gives two distinct keys. When the lookup returns null, a new
            // instance is constructed and handed to cilai.mmgtf.
            ItemsRequestSerializer instance = cilai.uohqr<ItemsRequestSerializer>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new ItemsRequestSerializer(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public ItemsRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
            this.baseSerializer = ibnmu.oeqkj(null, namespaceUri);
        }
        public override void jsriw(System.Xml.XmlWriter writer, nfqxr value)
        {
            // The wrapper is written only when uhbjz is set; ugqqb.kaynr derives its prefix from
            // the namespace in tjnea. With uhbjz null, the children land directly inside whatever
            // element the caller has open. The matching check at the end tests the same field,
            // which keeps start and end tags balanced.
            if (this.uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            // Base content is written before Items, so its elements precede the item list in the
            // output.
            this.baseSerializer.gryin(writer, value);
            // A null list omits m:Items entirely, but an empty non-null list still writes an empty
            // m:Items element.
            if (value.uqizv != null)
            {
                writer.WriteStartElement("m", "Items", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (igpbr item in value.uqizv)
                {
                    // Each item is written as an Item element in the types namespace, while the
                    // enclosing Items element uses the messages namespace with prefix m.
                    this.itemSerializer = bcbav.zdcro("Item", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.itemSerializer.jsriw(writer, item);
                }
                writer.WriteEndElement();
            }
            // Nothing between the two checks changes uhbjz, so an end tag is written exactly when
            // a start tag was.
            if (this.uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a zlilv request in order: base content, then an optional FolderShape, then an
    /// m:FolderIds list whose entries are dispatched by their runtime type.
    /// </summary>
    internal class GetFolderRequestSerializer : nchqh<zlilv>
    {
        private ibnmu baseSerializer = null;
        /// <summary>
        /// Like itemSerializer above, these fields only hold the serializer fetched during the
        /// latest jsriw call.
        /// </summary>
        private owoov folderShapeSerializer = null;
        private bniss distinguishedFolderIdSerializer = null;
        private objhy folderIdSerializer = null;
        public static GetFolderRequestSerializer GetInstance(string elementName, string namespaceUri)
        {
            GetFolderRequestSerializer instance = cilai.uohqr<GetFolderRequestSerializer>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new GetFolderRequestSerializer(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public GetFolderRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
            // Same base setup as ItemsRequestSerializer: a null element name and this serializer's
            // namespace.
            this.baseSerializer = ibnmu.oeqkj(null, namespaceUri);
        }
        public override void jsriw(System.Xml.XmlWriter writer, zlilv value)
        {
            if (this.uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.baseSerializer.gryin(writer, value);
            // FolderShape is written before FolderIds; swapping these blocks would change the
            // element order in the output.
            if (value.yevta != null)
            {
                this.folderShapeSerializer = owoov.mwnmp("FolderShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.folderShapeSerializer.jsriw(writer, value.yevta);
            }
            if (value.ovieh != null)
            {
                writer.WriteStartElement("m", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (ulacp folderId in value.ovieh)
                {
                    // The check GetType() == typeof(...) matches the exact runtime type only. A
                    // subclass of ewkjg or jjddm is caught by neither branch, and an entry of any
                    // other ulacp type writes nothing. For example, a list holding one ewkjg and
                    // then one jjddm yields DistinguishedFolderId followed by FolderId, in list
                    // order.
                    if (folderId.GetType() == typeof(ewkjg))
                    {
                        this.distinguishedFolderIdSerializer = bniss.pucrm("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.distinguishedFolderIdSerializer.jsriw(writer, (ewkjg)folderId);
                    }
                    // At most one of the two checks can match a given entry, since GetType returns
                    // a single type.
                    if (folderId.GetType() == typeof(jjddm))
                    {
                        this.folderIdSerializer = objhy.vinwc("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.folderIdSerializer.jsriw(writer, (jjddm)folderId);
                    }
                }
                writer.WriteEndElement();
            }
            if (this.uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes the lawje field of an eniwi through nvzew.edyij inside the optional wrapper; the next
    /// three classes repeat this shape for eaofn, xifce and mdhex.
    /// </summary>
    internal class SmtpAddressSerializer : nchqh<eniwi>
    {
        public static SmtpAddressSerializer GetInstance(string elementName, string namespaceUri)
        {
            SmtpAddressSerializer instance = cilai.uohqr<SmtpAddressSerializer>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new SmtpAddressSerializer(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public SmtpAddressSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }
        public override void jsriw(System.Xml.XmlWriter writer, eniwi value)
        {
            if (this.uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            // Unlike the composite serializers, this field has no null check; whatever nvzew.edyij
            // writes for it is the whole content of the element.
            nvzew.edyij(writer, value.lawje);
            if (this.uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Same shape as SmtpAddressSerializer, applied to the eaofn field of an sikqa.
    /// </summary>
    internal class PrimarySmtpAddressSerializer : nchqh<sikqa>
    {
        public static PrimarySmtpAddressSerializer GetInstance(string elementName, string namespaceUri)
        {
            PrimarySmtpAddressSerializer instance = cilai.uohqr<PrimarySmtpAddressSerializer>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new PrimarySmtpAddressSerializer(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public PrimarySmtpAddressSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }
        public override void jsriw(System.Xml.XmlWriter writer, sikqa value)
        {
            if (this.uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            nvzew.edyij(writer, value.eaofn);
            if (this.uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Same shape as SmtpAddressSerializer, applied to the xifce field of a yrxbj.
    /// </summary>
    internal class SidSerializer : nchqh<yrxbj>
    {
        public static SidSerializer GetInstance(string elementName, string namespaceUri)
        {
            SidSerializer instance = cilai.uohqr<SidSerializer>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new SidSerializer(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public SidSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }
        public override void jsriw(System.Xml.XmlWriter writer, yrxbj value)
        {
            if (this.uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            nvzew.edyij(writer, value.xifce);
            if (this.uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Same shape as SmtpAddressSerializer, applied to the mdhex field of an fprfb.
    /// </summary>
    internal class PrincipalNameSerializer : nchqh<fprfb>
    {
        public static PrincipalNameSerializer GetInstance(string elementName, string namespaceUri)
        {
            PrincipalNameSerializer instance = cilai.uohqr<PrincipalNameSerializer>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new PrincipalNameSerializer(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public PrincipalNameSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }
        public override void jsriw(System.Xml.XmlWriter writer, fprfb value)
        {
            if (this.uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            nvzew.edyij(writer, value.mdhex);
            if (this.uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a feuxm whose dvygv holds one of four identity kinds; the runtime type of dvygv
    /// decides which single child element is written.
    /// </summary>
    internal class ConnectingSidSerializer : nchqh<feuxm>
    {
        /// <summary>
        /// Each field is set only when its branch runs, and otherwise keeps the instance from the
        /// last call in which it was set.
        /// </summary>
        private PrincipalNameSerializer principalNameSerializer = null;
        private SidSerializer sidSerializer = null;
        private PrimarySmtpAddressSerializer primarySmtpAddressSerializer = null;
        private SmtpAddressSerializer smtpAddressSerializer = null;
        public static ConnectingSidSerializer GetInstance(string elementName, string namespaceUri)
        {
            ConnectingSidSerializer instance = cilai.uohqr<ConnectingSidSerializer>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new ConnectingSidSerializer(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public ConnectingSidSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }
        public override void jsriw(System.Xml.XmlWriter writer, feuxm value)
        {
            if (this.uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            // With dvygv null, only the wrapper, if any, is written, which leaves it empty.
            if (value.dvygv != null)
            {
                // These are exact-type checks. For example, a dvygv of type yrxbj fails the first
                // test, passes the second, and writes one SID element. A type outside the four,
                // including a subclass of one of them, writes no child.
                if (value.dvygv.GetType() == typeof(fprfb))
                {
                    // Child serializers come from this file's own GetInstance methods, each keyed
                    // by its element name in the types namespace.
                    this.principalNameSerializer = PrincipalNameSerializer.GetInstance("PrincipalName", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.principalNameSerializer.jsriw(writer, (fprfb)value.dvygv);
                }
                if (value.dvygv.GetType() == typeof(yrxbj))
                {
                    this.sidSerializer = SidSerializer.GetInstance("SID", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.sidSerializer.jsriw(writer, (yrxbj)value.dvygv);
                }
                if (value.dvygv.GetType() == typeof(sikqa))
                {
                    this.primarySmtpAddressSerializer = PrimarySmtpAddressSerializer.GetInstance("PrimarySmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.primarySmtpAddressSerializer.jsriw(writer, (sikqa)value.dvygv);
                }
                if (value.dvygv.GetType() == typeof(eniwi))
                {
                    this.smtpAddressSerializer = SmtpAddressSerializer.GetInstance("SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.smtpAddressSerializer.jsriw(writer, (eniwi)value.dvygv);
                }
            }
            if (this.uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes an rovrh as up to four numeric version parts followed by a Version value.
    /// </summary>
    internal class ServerVersionInfoSerializer : nchqh<rovrh>
    {
        public static ServerVersionInfoSerializer GetInstance(string elementName, string namespaceUri)
        {
            ServerVersionInfoSerializer instance = cilai.uohqr<ServerVersionInfoSerializer>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new ServerVersionInfoSerializer(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public ServerVersionInfoSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }
        public override void jsriw(System.Xml.XmlWriter writer, rovrh value)
        {
            if (this.uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            // Each numeric part has its own boolean flag, and a part whose flag is false is left
            // out whatever its value field holds. For example, djcsf true and zdvim false writes
            // MajorVersion but no MinorVersion.
            if (value.djcsf == true)
            {
                nvzew.xyxyo(writer, value.oqxxa, "MajorVersion", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            }
            if (value.zdvim == true)
            {
                nvzew.xyxyo(writer, value.ielmg, "MinorVersion", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            }
            if (value.cgcre == true)
            {
                nvzew.xyxyo(writer, value.zwmtb, "MajorBuildNumber", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            }
            if (value.ecnbj == true)
            {
                nvzew.xyxyo(writer, value.oubwl, "MinorBuildNumber", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            }
            // Version is guarded by no flag or null check. It is always passed to nvzew.ahnxp,
            // after the four numeric parts.
            nvzew.ahnxp(writer, value.kkznk, "Version", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            if (this.uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a btlxe by handing its sftrk field to the serializer that tvqoc.izurs returns for
    /// TimeZoneDefinition.
    /// </summary>
    internal class TimeZoneContextSerializer : nchqh<btlxe>
    {
        private tvqoc timeZoneDefinitionSerializer = null;
        public static TimeZoneContextSerializer GetInstance(string elementName, string namespaceUri)
        {
            TimeZoneContextSerializer instance = cilai.uohqr<TimeZoneContextSerializer>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new TimeZoneContextSerializer(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public TimeZoneContextSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }
        public override void jsriw(System.Xml.XmlWriter writer, btlxe value)
        {
            if (this.uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            // A null sftrk leaves the wrapper, if one is written, empty.
            if (value.sftrk != null)
            {
                this.timeZoneDefinitionSerializer = tvqoc.izurs("TimeZoneDefinition", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.timeZoneDefinitionSerializer.jsriw(writer, value.sftrk);
            }
            if (this.uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a dnfmb by passing its sinpw field to the ConnectingSidSerializer registered under
    /// ConnectingSID, which then picks the identity element.
    /// </summary>
    internal class ExchangeImpersonationSerializer : nchqh<dnfmb>
    {
        private ConnectingSidSerializer connectingSidSerializer = null;
        public static ExchangeImpersonationSerializer GetInstance(string elementName, string namespaceUri)
        {
            ExchangeImpersonationSerializer instance = cilai.uohqr<ExchangeImpersonationSerializer>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new ExchangeImpersonationSerializer(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public ExchangeImpersonationSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }
        public override void jsriw(System.Xml.XmlWriter writer, dnfmb value)
        {
            if (this.uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            if (value.sinpw != null)
            {
                // GetInstance is called on every write with the same element name and namespace,
                // so every call looks up the same key.
                this.connectingSidSerializer = ConnectingSidSerializer.GetInstance("ConnectingSID", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.connectingSidSerializer.jsriw(writer, value.sinpw);
            }
            if (this.uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes the jtxgy field of an hixjn as a Version child through nvzew.cnbca, inside the
    /// optional wrapper.
    /// </summary>
    internal class RequestServerVersionSerializer : nchqh<hixjn>
    {
        public static RequestServerVersionSerializer GetInstance(string elementName, string namespaceUri)
        {
            RequestServerVersionSerializer instance = cilai.uohqr<RequestServerVersionSerializer>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new RequestServerVersionSerializer(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public RequestServerVersionSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }
        public override void jsriw(System.Xml.XmlWriter writer, hixjn value)
        {
            if (this.uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            nvzew.cnbca(writer, value.jtxgy, "Version", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            if (this.uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes the two optional role lists of an ncwnc, UserRoles before ApplicationRoles. Each list
    /// goes into a container with prefix t, holding one Role element per string.
    /// </summary>
    internal class ManagementRoleSerializer : nchqh<ncwnc>
    {
        public static ManagementRoleSerializer GetInstance(string elementName, string namespaceUri)
        {
            ManagementRoleSerializer instance = cilai.uohqr<ManagementRoleSerializer>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new ManagementRoleSerializer(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public ManagementRoleSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }
        public override void jsriw(System.Xml.XmlWriter writer, ncwnc value)
        {
            if (this.uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            // A null hiuxy omits UserRoles, while a non-null empty list writes an empty UserRoles
            // element; puumd and ApplicationRoles follow the same rule.
            if (value.hiuxy != null)
            {
                writer.WriteStartElement("t", "UserRoles", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string userRole in value.hiuxy)
                {
                    // Both lists use the same Role element name, so only the enclosing container
                    // tells their entries apart. These calls pass bitfo.rnoyk, where the version
                    // serializers pass bitfo.uspwn.
                    nvzew.ahnxp(writer, userRole, "Role", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
                }
                writer.WriteEndElement();
            }
            if (value.puumd != null)
            {
                writer.WriteStartElement("t", "ApplicationRoles", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string applicationRole in value.puumd)
                {
                    nvzew.ahnxp(writer, applicationRole, "Role", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
                }
                writer.WriteEndElement();
            }
            if (this.uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes each string in the fcqui field of a tlhtl as a String element placed directly inside
    /// the wrapper, with no extra container element.
    /// </summary>
    internal class ArrayOfStringsSerializer : nchqh<tlhtl>
    {
        public static ArrayOfStringsSerializer GetInstance(string elementName, string namespaceUri)
        {
            ArrayOfStringsSerializer instance = cilai.uohqr<ArrayOfStringsSerializer>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new ArrayOfStringsSerializer(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public ArrayOfStringsSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }
        public override void jsriw(System.Xml.XmlWriter writer, tlhtl value)
        {
            if (this.uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            // For example, fcqui holding "a" and "b" produces two String children in that order,
            // while a null fcqui produces none.
            if (value.fcqui != null)
            {
                foreach (string text in value.fcqui)
                {
                    nvzew.ahnxp(writer, text, "String", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
                }
            }
            if (this.uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
