/*
 * Turns request objects into XML through an XmlWriter, with one writer class per request type,
 * each deriving from UTE<T> except CKT, which derives from ITE. Each class has a constructor that
 * passes its element name and namespace to the base and fetches a base writer, and a static YB
 * that asks HO.Q for an instance under the key namespace + "/" + element name and, when that
 * returns null, builds one and passes it to HO.M. JB may open a wrapper element, then lets the
 * base writer emit the shared request content, then appends the type's own children before it
 * closes the wrapper. Child writers are fetched by their own YB calls inside JB, so the output
 * order is the order of those calls.
 */
using System;
using System.Xml;
namespace Rebex.Exchange
{
    internal class WKT : UTE<HWW>
    {
        /// <summary>
        /// _baseWriter is set once in the constructor. _nameWriter is only assigned inside JB, on a
        /// call where LJ is non-null, and is null before that.
        /// </summary>
        private UZE _baseWriter;
        private ZHE _nameWriter;
        public WKT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            // The base writer is requested with a null element name. CKT.JB shows the rule these
            // writers follow: a null ElementName skips both the start and end element calls, so
            // the base content is written straight into this element rather than into a nested
            // one.
            _baseWriter = UZE.YB(null, xmlNamespace);
        }
        public static WKT YB(string elementName, string xmlNamespace)
        {
            // Key example: YB("Abc", ns) asks HO.Q for ns + "/Abc". The same name and namespace
            // always give the same key, so repeated calls can get back one stored instance instead
            // of building a new one.
            WKT instance = HO.Q<WKT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new WKT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        /// <summary>
        /// Children come out in a fixed sequence: the base content, then UserConfigurationName when
        /// LJ is non-null, then UserConfigurationProperties from GJ. Moving any of these calls
        /// changes the element order in the output.
        /// </summary>
        public override void JB(XmlWriter writer, HWW request)
        {
            // With a null ElementName this call only appends children to whatever element the
            // caller has open. The matching null check before WriteEndElement keeps the start and
            // end calls balanced.
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            _baseWriter.JB(writer, request);
            if (request.LJ != null)
            {
                _nameWriter = ZHE.YB("UserConfigurationName", "http://schemas.microsoft.com/exchange/services/2006/messages");
                _nameWriter.JB(writer, request.LJ);
            }
            // GJ is handed to ValueWriter.J with no null check here, so whether an absent value is
            // skipped depends on that call and not on this method.
            ValueWriter.J(writer, request.GJ, "UserConfigurationProperties", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes an FWW request in the same way as WKT, but it stops after the optional
    /// UserConfigurationName child and writes no properties element.
    /// </summary>
    internal class DKT : UTE<FWW>
    {
        private UZE _baseWriter;
        private ZHE _nameWriter;
        public DKT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            _baseWriter = UZE.YB(null, xmlNamespace);
        }
        public static DKT YB(string elementName, string xmlNamespace)
        {
            DKT instance = HO.Q<DKT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new DKT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public override void JB(XmlWriter writer, FWW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // The base content must come before the name so that the element order stays the same
            // as in WKT's output.
            _baseWriter.JB(writer, request);
            if (request.LJ != null)
            {
                _nameWriter = ZHE.YB("UserConfigurationName", "http://schemas.microsoft.com/exchange/services/2006/messages");
                _nameWriter.JB(writer, request.LJ);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes an MWW request. Instead of only a name, it nests a whole UserConfiguration element
    /// taken from YJ, written through WME.
    /// </summary>
    internal class JKT : UTE<MWW>
    {
        private UZE _baseWriter;
        private WME _configurationWriter;
        public JKT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            _baseWriter = UZE.YB(null, xmlNamespace);
        }
        public static JKT YB(string elementName, string xmlNamespace)
        {
            JKT instance = HO.Q<JKT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new JKT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public override void JB(XmlWriter writer, MWW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            _baseWriter.JB(writer, request);
            // When YJ is null, only the base content is written inside the optional wrapper.
            if (request.YJ != null)
            {
                _configurationWriter = WME.YB("UserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages");
                _configurationWriter.JB(writer, request.YJ);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a BWW request as three scalar children: SmtpAddress, an optional DataType and
    /// SharedFolderId, in that order.
    /// </summary>
    internal class YKT : UTE<BWW>
    {
        private UZE _baseWriter;
        public YKT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            _baseWriter = UZE.YB(null, xmlNamespace);
        }
        public static YKT YB(string elementName, string xmlNamespace)
        {
            YKT instance = HO.Q<YKT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new YKT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public override void JB(XmlWriter writer, BWW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            _baseWriter.JB(writer, request);
            // OV and, further down, HJ go to ValueWriter.J without a check, so they are passed on
            // every call, even when they are null.
            ValueWriter.J(writer, request.OV, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            // QJ works as a presence flag for CJ. When QJ is false, DataType is left out whatever
            // CJ holds, so a caller that sets CJ must also set QJ for it to appear.
            if (request.QJ)
            {
                ValueWriter.J(writer, request.CJ, "DataType", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            ValueWriter.J(writer, request.HJ, "SharedFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes an SWW request. Its only child of its own is the folder id from FJ, written through
    /// LJE under the name SharingFolderId.
    /// </summary>
    internal class LKT : UTE<SWW>
    {
        private UZE _baseWriter;
        private LJE _folderIdWriter;
        public LKT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            _baseWriter = UZE.YB(null, xmlNamespace);
        }
        public static LKT YB(string elementName, string xmlNamespace)
        {
            LKT instance = HO.Q<LKT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new LKT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public override void JB(XmlWriter writer, SWW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            _baseWriter.JB(writer, request);
            // A null FJ leaves the output with only the base content.
            if (request.FJ != null)
            {
                _folderIdWriter = LJE.YB("SharingFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                _folderIdWriter.JB(writer, request.FJ);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes an RWW request: the folder id to share, the sender address, then a Recipients list,
    /// in that order.
    /// </summary>
    internal class GKT : UTE<RWW>
    {
        private UZE _baseWriter;
        private LJE _folderIdWriter;
        public GKT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            _baseWriter = UZE.YB(null, xmlNamespace);
        }
        public static GKT YB(string elementName, string xmlNamespace)
        {
            GKT instance = HO.Q<GKT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new GKT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public override void JB(XmlWriter writer, RWW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            _baseWriter.JB(writer, request);
            // MJ goes through the same LJE writer that LKT uses, but under the element name
            // IdOfFolderToShare.
            if (request.MJ != null)
            {
                _folderIdWriter = LJE.YB("IdOfFolderToShare", "http://schemas.microsoft.com/exchange/services/2006/messages");
                _folderIdWriter.JB(writer, request.MJ);
            }
            ValueWriter.J(writer, request.BJ, "SenderSmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            // A null CW leaves out Recipients entirely, while an empty CW still writes an empty
            // Recipients element. For a CW holding two addresses, the output is one Recipients
            // element with two SmtpAddress children.
            if (request.CW != null)
            {
                // The wrapper uses the literal prefix m in the messages namespace, but each
                // SmtpAddress inside it is written in the types namespace, so one list mixes the
                // two namespaces.
                writer.WriteStartElement("m", "Recipients", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (string item in request.CW)
                {
                    ValueWriter.J(writer, item, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                writer.WriteEndElement();
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Unlike the other classes, CKT derives from ITE and its JB is an ordinary method that takes a
    /// PWW, not an override. QKT, HKT, FKT and MKT use it as their base writer, so its output
    /// starts each of their bodies.
    /// </summary>
    internal class CKT : ITE
    {
        private UZE _baseWriter;
        private DJE _mailboxWriter;
        public CKT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            _baseWriter = UZE.YB(null, xmlNamespace);
        }
        public static CKT YB(string elementName, string xmlNamespace)
        {
            // When the delegate writers call CKT.YB(null, ns), the null concatenates as an empty
            // string, so the key is ns followed by one slash.
            CKT instance = HO.Q<CKT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new CKT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        /// <summary>
        /// Those callers pass a null ElementName, so neither WriteStartElement nor WriteEndElement
        /// runs. Only the base content and the Mailbox child are written, straight into the
        /// caller's open element.
        /// </summary>
        public void JB(XmlWriter writer, PWW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            _baseWriter.JB(writer, request);
            // The Mailbox from SJ is written through DJE in the messages namespace, and only when
            // SJ is non-null.
            if (request.SJ != null)
            {
                _mailboxWriter = DJE.YB("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/messages");
                _mailboxWriter.JB(writer, request.SJ);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes an NWW request. Its base writer is a CKT, so the output opens with CKT's base content
    /// and Mailbox and then adds the delegate list and the meeting-request flag.
    /// </summary>
    internal class QKT : UTE<NWW>
    {
        private CKT _baseWriter;
        private MME _delegateUserWriter;
        public QKT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            // CKT is requested with a null element name, so its children sit directly inside this
            // element, as traced in CKT.JB.
            _baseWriter = CKT.YB(null, xmlNamespace);
        }
        public static QKT YB(string elementName, string xmlNamespace)
        {
            QKT instance = HO.Q<QKT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new QKT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public override void JB(XmlWriter writer, NWW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // The NWW is passed to CKT.JB, whose parameter is a PWW. This compiles only because
            // NWW converts to PWW, so the Mailbox written comes from the SJ of that PWW view.
            _baseWriter.JB(writer, request);
            if (request.RJ != null)
            {
                // Each XPT in RJ becomes one DelegateUser in the types namespace, inside a
                // DelegateUsers wrapper. A null RJ leaves out the wrapper; an empty RJ writes it
                // with no children.
                writer.WriteStartElement("m", "DelegateUsers", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (XPT item in request.RJ)
                {
                    _delegateUserWriter = MME.YB("DelegateUser", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _delegateUserWriter.JB(writer, item);
                }
                writer.WriteEndElement();
            }
            // NJ gates PJ the way QJ gates DataType in YKT. DeliverMeetingRequests is written only
            // while NJ is true and always after the delegate list.
            if (request.NJ)
            {
                ValueWriter.J(writer, request.PJ, "DeliverMeetingRequests", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes an XWW request: CKT's base content and Mailbox, then a UserIds list built from XJ.
    /// </summary>
    internal class HKT : UTE<XWW>
    {
        private CKT _baseWriter;
        private BME _userIdWriter;
        public HKT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            _baseWriter = CKT.YB(null, xmlNamespace);
        }
        public static HKT YB(string elementName, string xmlNamespace)
        {
            HKT instance = HO.Q<HKT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new HKT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public override void JB(XmlWriter writer, XWW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            _baseWriter.JB(writer, request);
            if (request.XJ != null)
            {
                writer.WriteStartElement("m", "UserIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                // One UserId is written for each IPT, in the order XJ enumerates them. BME.YB is
                // called again for every item with the same arguments, so each call asks for the
                // same key.
                foreach (IPT item in request.XJ)
                {
                    _userIdWriter = BME.YB("UserId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _userIdWriter.JB(writer, item);
                }
                writer.WriteEndElement();
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes an IWW request. The body is the same as QKT's output for an NWW: CKT's base and
    /// Mailbox, DelegateUsers from RJ, then DeliverMeetingRequests gated by NJ.
    /// </summary>
    internal class FKT : UTE<IWW>
    {
        private CKT _baseWriter;
        private MME _delegateUserWriter;
        public FKT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            _baseWriter = CKT.YB(null, xmlNamespace);
        }
        public static FKT YB(string elementName, string xmlNamespace)
        {
            FKT instance = HO.Q<FKT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new FKT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public override void JB(XmlWriter writer, IWW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            _baseWriter.JB(writer, request);
            if (request.RJ != null)
            {
                writer.WriteStartElement("m", "DelegateUsers", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (XPT item in request.RJ)
                {
                    _delegateUserWriter = MME.YB("DelegateUser", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _delegateUserWriter.JB(writer, item);
                }
                writer.WriteEndElement();
            }
            // With NJ false, the output ends after the DelegateUsers list, or after the Mailbox
            // when RJ is null.
            if (request.NJ)
            {
                ValueWriter.J(writer, request.PJ, "DeliverMeetingRequests", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a UWW request: CKT's base and Mailbox, then IncludePermissions, then a UserIds list
    /// from XJ.
    /// </summary>
    internal class MKT : UTE<UWW>
    {
        private CKT _baseWriter;
        private BME _userIdWriter;
        public MKT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            _baseWriter = CKT.YB(null, xmlNamespace);
        }
        public static MKT YB(string elementName, string xmlNamespace)
        {
            MKT instance = HO.Q<MKT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new MKT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public override void JB(XmlWriter writer, UWW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            _baseWriter.JB(writer, request);
            // IncludePermissions is written on every call, before the list and with no flag check.
            // It is passed with ZTE.J where most values in these classes pass ZTE.D.
            ValueWriter.J(writer, request.IJ, "IncludePermissions", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.J);
            if (request.XJ != null)
            {
                writer.WriteStartElement("m", "UserIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (IPT item in request.XJ)
                {
                    _userIdWriter = BME.YB("UserId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _userIdWriter.JB(writer, item);
                }
                writer.WriteEndElement();
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a ZWW request: DestinationFormat, then a SourceIds list whose entries take their
    /// element name and writer from the runtime type of each ENT item.
    /// </summary>
    internal class BKT : UTE<ZWW>
    {
        private UZE _baseWriter;
        /// <summary>
        /// The three id writers are only assigned when an item of the matching type is met, so any
        /// of them can still be null after a call.
        /// </summary>
        private OME _alternateIdWriter;
        private ZME _publicFolderIdWriter;
        private AME _publicFolderItemIdWriter;
        public BKT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            _baseWriter = UZE.YB(null, xmlNamespace);
        }
        public static BKT YB(string elementName, string xmlNamespace)
        {
            BKT instance = HO.Q<BKT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new BKT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public override void JB(XmlWriter writer, ZWW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            _baseWriter.JB(writer, request);
            // DestinationFormat from ZJ is written first on every call and passed with ZTE.J.
            ValueWriter.J(writer, request.ZJ, "DestinationFormat", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.J);
            if (request.UJ != null)
            {
                writer.WriteStartElement("m", "SourceIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (ENT item in request.UJ)
                {
                    // These are exact type comparisons, not is-checks. A DNT writes AlternateId, a
                    // TNT writes AlternatePublicFolderId and a WNT writes
                    // AlternatePublicFolderItemId. An item of any other type, including a subclass
                    // of one of these, writes nothing inside SourceIds. The three tests cannot all
                    // hold for one item, so each item yields at most one child.
                    if (item.GetType() == typeof(DNT))
                    {
                        _alternateIdWriter = OME.YB("AlternateId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _alternateIdWriter.JB(writer, (DNT)item);
                    }
                    if (item.GetType() == typeof(TNT))
                    {
                        _publicFolderIdWriter = ZME.YB("AlternatePublicFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _publicFolderIdWriter.JB(writer, (TNT)item);
                    }
                    if (item.GetType() == typeof(WNT))
                    {
                        _publicFolderItemIdWriter = AME.YB("AlternatePublicFolderItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _publicFolderItemIdWriter.JB(writer, (WNT)item);
                    }
                }
                writer.WriteEndElement();
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes an AWW request: a Mailbox from SJ, then UserOofSettings from AJ, each written only
    /// when it has one exact runtime type.
    /// </summary>
    internal class SKT : UTE<AWW>
    {
        private UZE _baseWriter;
        private JUE _mailboxWriter;
        private IPE _oofSettingsWriter;
        public SKT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            _baseWriter = UZE.YB(null, xmlNamespace);
        }
        public static SKT YB(string elementName, string xmlNamespace)
        {
            SKT instance = HO.Q<SKT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new SKT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public override void JB(XmlWriter writer, AWW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            _baseWriter.JB(writer, request);
            if (request.SJ != null)
            {
                // SJ is written only if its exact type is MKW. A non-null SJ of any other type is
                // left out without an error, and the same holds for an AJ whose type is not VZT.
                if (request.SJ.GetType() == typeof(MKW))
                {
                    // This Mailbox goes through JUE in the types namespace, whereas CKT, OKT and
                    // VVT write Mailbox through DJE in the messages namespace.
                    _mailboxWriter = JUE.YB("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _mailboxWriter.JB(writer, request.SJ);
                }
            }
            if (request.AJ != null)
            {
                if (request.AJ.GetType() == typeof(VZT))
                {
                    _oofSettingsWriter = IPE.YB("UserOofSettings", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _oofSettingsWriter.JB(writer, request.AJ);
                }
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes an OWW request whose only child of its own is the Mailbox from SJ, with the same MKW
    /// exact-type rule as SKT.
    /// </summary>
    internal class RKT : UTE<OWW>
    {
        private UZE _baseWriter;
        private JUE _mailboxWriter;
        public RKT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            _baseWriter = UZE.YB(null, xmlNamespace);
        }
        public static RKT YB(string elementName, string xmlNamespace)
        {
            RKT instance = HO.Q<RKT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new RKT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public override void JB(XmlWriter writer, OWW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            _baseWriter.JB(writer, request);
            // The null test and the type test share one condition. Because && short-circuits,
            // GetType never runs on a null SJ.
            if (request.SJ != null && request.SJ.GetType() == typeof(MKW))
            {
                _mailboxWriter = JUE.YB("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                _mailboxWriter.JB(writer, request.SJ);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a KDW request: TimeZone, MailboxDataArray, FreeBusyViewOptions and
    /// SuggestionsViewOptions, in that order, each part optional.
    /// </summary>
    internal class PKT : UTE<KDW>
    {
        private UZE _baseWriter;
        private JNE _timeZoneWriter;
        private YUE _mailboxDataWriter;
        private DUE _freeBusyOptionsWriter;
        private WUE _suggestionsOptionsWriter;
        public PKT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            _baseWriter = UZE.YB(null, xmlNamespace);
        }
        public static PKT YB(string elementName, string xmlNamespace)
        {
            PKT instance = HO.Q<PKT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new PKT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public override void JB(XmlWriter writer, KDW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            _baseWriter.JB(writer, request);
            // HV must be exactly HZT, KY exactly FKW and VY exactly HKW. For any other non-null
            // type, that part is left out without an error, and the later parts are still written.
            if (request.HV != null)
            {
                if (request.HV.GetType() == typeof(HZT))
                {
                    _timeZoneWriter = JNE.YB("TimeZone", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _timeZoneWriter.JB(writer, request.HV);
                }
            }
            // Each BKW in OJ is written through YUE inside a MailboxDataArray wrapper in the
            // messages namespace. A null OJ leaves out the wrapper; an empty OJ writes it with no
            // children.
            if (request.OJ != null)
            {
                writer.WriteStartElement("m", "MailboxDataArray", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (BKW item in request.OJ)
                {
                    _mailboxDataWriter = YUE.YB("", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _mailboxDataWriter.JB(writer, item);
                }
                writer.WriteEndElement();
            }
            if (request.KY != null)
            {
                if (request.KY.GetType() == typeof(FKW))
                {
                    _freeBusyOptionsWriter = DUE.YB("FreeBusyViewOptions", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _freeBusyOptionsWriter.JB(writer, request.KY);
                }
            }
            if (request.VY != null)
            {
                if (request.VY.GetType() == typeof(HKW))
                {
                    _suggestionsOptionsWriter = WUE.YB("SuggestionsViewOptions", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _suggestionsOptionsWriter.JB(writer, request.VY);
                }
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a VDW request in a fixed order: ItemShape, SyncFolderId, SyncState, an Ignore list of
    /// item ids, MaxChangesReturned, then an optional SyncScope.
    /// </summary>
    internal class NKT : UTE<VDW>
    {
        private UZE _baseWriter;
        private HZE _itemShapeWriter;
        private UHE _syncFolderIdWriter;
        private LWE _itemIdWriter;
        public NKT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            _baseWriter = UZE.YB(null, xmlNamespace);
        }
        public static NKT YB(string elementName, string xmlNamespace)
        {
            NKT instance = HO.Q<NKT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new NKT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public override void JB(XmlWriter writer, VDW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            _baseWriter.JB(writer, request);
            // The ItemShape from XE and the SyncFolderId from EY are each written only when
            // non-null, and both are placed in the messages namespace.
            if (request.XE != null)
            {
                _itemShapeWriter = HZE.YB("ItemShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
                _itemShapeWriter.JB(writer, request.XE);
            }
            if (request.EY != null)
            {
                _syncFolderIdWriter = UHE.YB("SyncFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                _syncFolderIdWriter.JB(writer, request.EY);
            }
            // SyncState from TY and, later, MaxChangesReturned from DY are passed without checks
            // on every call.
            ValueWriter.J(writer, request.TY, "SyncState", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            // Each BLT in WY becomes an ItemId in the types namespace inside Ignore. A null WY
            // leaves out Ignore; an empty WY writes it with no children.
            if (request.WY != null)
            {
                writer.WriteStartElement("m", "Ignore", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (BLT item in request.WY)
                {
                    _itemIdWriter = LWE.YB("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _itemIdWriter.JB(writer, item);
                }
                writer.WriteEndElement();
            }
            ValueWriter.J(writer, request.DY, "MaxChangesReturned", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            // Only SyncScope has a presence flag: JY is written only when YY is true.
            if (request.YY)
            {
                ValueWriter.J(writer, request.JY, "SyncScope", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes an EDW request like NKT's, but with a FolderShape from LY in place of ItemShape, and
    /// it ends after SyncState.
    /// </summary>
    internal class XKT : UTE<EDW>
    {
        private UZE _baseWriter;
        private IZE _folderShapeWriter;
        private UHE _syncFolderIdWriter;
        public XKT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            _baseWriter = UZE.YB(null, xmlNamespace);
        }
        public static XKT YB(string elementName, string xmlNamespace)
        {
            XKT instance = HO.Q<XKT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new XKT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public override void JB(XmlWriter writer, EDW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            _baseWriter.JB(writer, request);
            if (request.LY != null)
            {
                _folderShapeWriter = IZE.YB("FolderShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
                _folderShapeWriter.JB(writer, request.LY);
            }
            if (request.EY != null)
            {
                _syncFolderIdWriter = UHE.YB("SyncFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                _syncFolderIdWriter.JB(writer, request.EY);
            }
            // SyncState is written even when both optional children before it were left out.
            ValueWriter.J(writer, request.TY, "SyncState", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a TDW request: a SubscriptionIds list from the strings in GY, then ConnectionTimeout
    /// from CY.
    /// </summary>
    internal class IKT : UTE<TDW>
    {
        private UZE _baseWriter;
        public IKT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            _baseWriter = UZE.YB(null, xmlNamespace);
        }
        public static IKT YB(string elementName, string xmlNamespace)
        {
            IKT instance = HO.Q<IKT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new IKT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public override void JB(XmlWriter writer, TDW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            _baseWriter.JB(writer, request);
            // A null GY leaves out the list. For a GY holding two ids, the output is
            // SubscriptionIds with two SubscriptionId children in the types namespace, followed by
            // ConnectionTimeout.
            if (request.GY != null)
            {
                writer.WriteStartElement("m", "SubscriptionIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (string item in request.GY)
                {
                    ValueWriter.J(writer, item, "SubscriptionId", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                writer.WriteEndElement();
            }
            ValueWriter.J(writer, request.CY, "ConnectionTimeout", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a WDW request as SubscriptionId from QY followed by Watermark from HY. Both are
    /// passed on every call without checks.
    /// </summary>
    internal class UKT : UTE<WDW>
    {
        private UZE _baseWriter;
        public UKT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            _baseWriter = UZE.YB(null, xmlNamespace);
        }
        public static UKT YB(string elementName, string xmlNamespace)
        {
            UKT instance = HO.Q<UKT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new UKT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public override void JB(XmlWriter writer, WDW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            _baseWriter.JB(writer, request);
            ValueWriter.J(writer, request.QY, "SubscriptionId", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            ValueWriter.J(writer, request.HY, "Watermark", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a DDW request whose only child of its own is SubscriptionId from QY, written after
    /// the base content.
    /// </summary>
    internal class ZKT : UTE<DDW>
    {
        private UZE _baseWriter;
        public ZKT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            _baseWriter = UZE.YB(null, xmlNamespace);
        }
        public static ZKT YB(string elementName, string xmlNamespace)
        {
            ZKT instance = HO.Q<ZKT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new ZKT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public override void JB(XmlWriter writer, DDW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            _baseWriter.JB(writer, request);
            ValueWriter.J(writer, request.QY, "SubscriptionId", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a JDW request in which FY becomes one of three subscription elements, chosen by its
    /// exact runtime type.
    /// </summary>
    internal class AKT : UTE<JDW>
    {
        private UZE _baseWriter;
        private QUE _pushWriter;
        private CUE _pullWriter;
        private LUE _streamingWriter;
        public AKT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            _baseWriter = UZE.YB(null, xmlNamespace);
        }
        public static AKT YB(string elementName, string xmlNamespace)
        {
            AKT instance = HO.Q<AKT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new AKT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public override void JB(XmlWriter writer, JDW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            _baseWriter.JB(writer, request);
            if (request.FY != null)
            {
                // NKW maps to PushSubscriptionRequest, PKW to PullSubscriptionRequest and SKW to
                // StreamingSubscriptionRequest. The exact-type tests are disjoint, so at most one
                // element is written; an FY of any other type writes no subscription element.
                if (request.FY.GetType() == typeof(NKW))
                {
                    _pushWriter = QUE.YB("PushSubscriptionRequest", "http://schemas.microsoft.com/exchange/services/2006/messages");
                    // Each cast matches the exact type tested just before it, so the cast cannot
                    // throw here.
                    _pushWriter.JB(writer, (NKW)request.FY);
                }
                if (request.FY.GetType() == typeof(PKW))
                {
                    _pullWriter = CUE.YB("PullSubscriptionRequest", "http://schemas.microsoft.com/exchange/services/2006/messages");
                    _pullWriter.JB(writer, (PKW)request.FY);
                }
                if (request.FY.GetType() == typeof(SKW))
                {
                    _streamingWriter = LUE.YB("StreamingSubscriptionRequest", "http://schemas.microsoft.com/exchange/services/2006/messages");
                    _streamingWriter.JB(writer, (SKW)request.FY);
                }
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a YDW request: a FolderNames list of strings from MY, then a Mailbox from SJ through
    /// DJE.
    /// </summary>
    internal class OKT : UTE<YDW>
    {
        private UZE _baseWriter;
        private DJE _mailboxWriter;
        public OKT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            _baseWriter = UZE.YB(null, xmlNamespace);
        }
        public static OKT YB(string elementName, string xmlNamespace)
        {
            OKT instance = HO.Q<OKT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new OKT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public override void JB(XmlWriter writer, YDW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            _baseWriter.JB(writer, request);
            // A null MY leaves out FolderNames, and an empty MY writes it with no children. Each
            // string becomes one FolderName in the types namespace.
            if (request.MY != null)
            {
                writer.WriteStartElement("m", "FolderNames", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (string item in request.MY)
                {
                    ValueWriter.J(writer, item, "FolderName", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                writer.WriteEndElement();
            }
            if (request.SJ != null)
            {
                _mailboxWriter = DJE.YB("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/messages");
                _mailboxWriter.JB(writer, request.SJ);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes an LDW request: an optional ReturnFullTimeZoneData, then an Ids list built from the
    /// strings in BY.
    /// </summary>
    internal class KVT : UTE<LDW>
    {
        private UZE _baseWriter;
        public KVT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            _baseWriter = UZE.YB(null, xmlNamespace);
        }
        public static KVT YB(string elementName, string xmlNamespace)
        {
            KVT instance = HO.Q<KVT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new KVT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public override void JB(XmlWriter writer, LDW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            _baseWriter.JB(writer, request);
            // RY gates SY, so the flag appears only when RY is true. Like IncludePermissions and
            // DestinationFormat, it is passed with ZTE.J.
            if (request.RY)
            {
                ValueWriter.J(writer, request.SY, "ReturnFullTimeZoneData", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.J);
            }
            // Each string in BY becomes one Id in the types namespace. A null BY leaves out the
            // Ids wrapper.
            if (request.BY != null)
            {
                writer.WriteStartElement("m", "Ids", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (string item in request.BY)
                {
                    ValueWriter.J(writer, item, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                writer.WriteEndElement();
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a GDW request whose only content of its own is the DJE Mailbox from SJ. This is the
    /// same child CKT writes, here in a UTE&lt;GDW&gt; writer.
    /// </summary>
    internal class VVT : UTE<GDW>
    {
        private UZE _baseWriter;
        private DJE _mailboxWriter;
        public VVT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            _baseWriter = UZE.YB(null, xmlNamespace);
        }
        public static VVT YB(string elementName, string xmlNamespace)
        {
            VVT instance = HO.Q<VVT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new VVT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public override void JB(XmlWriter writer, GDW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            _baseWriter.JB(writer, request);
            if (request.SJ != null)
            {
                _mailboxWriter = DJE.YB("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/messages");
                _mailboxWriter.JB(writer, request.SJ);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a CDW request as ConfigurationObject from PY followed by PromptName from NY, both
    /// without checks.
    /// </summary>
    internal class EVT : UTE<CDW>
    {
        private UZE _baseWriter;
        public EVT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            _baseWriter = UZE.YB(null, xmlNamespace);
        }
        public static EVT YB(string elementName, string xmlNamespace)
        {
            EVT instance = HO.Q<EVT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new EVT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public override void JB(XmlWriter writer, CDW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            _baseWriter.JB(writer, request);
            ValueWriter.J(writer, request.PY, "ConfigurationObject", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            ValueWriter.J(writer, request.NY, "PromptName", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes a QDW request as ConfigurationObject from PY followed by
    /// HoursElapsedSinceLastModified from XY.
    /// </summary>
    internal class TVT : UTE<QDW>
    {
        private UZE _baseWriter;
        public TVT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            _baseWriter = UZE.YB(null, xmlNamespace);
        }
        public static TVT YB(string elementName, string xmlNamespace)
        {
            TVT instance = HO.Q<TVT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new TVT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public override void JB(XmlWriter writer, QDW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            _baseWriter.JB(writer, request);
            ValueWriter.J(writer, request.PY, "ConfigurationObject", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            ValueWriter.J(writer, request.XY, "HoursElapsedSinceLastModified", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes an HDW request: the same two children EVT writes, ConfigurationObject and PromptName,
    /// then AudioData from CV.
    /// </summary>
    internal class WVT : UTE<HDW>
    {
        private UZE _baseWriter;
        public WVT(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            _baseWriter = UZE.YB(null, xmlNamespace);
        }
        public static WVT YB(string elementName, string xmlNamespace)
        {
            WVT instance = HO.Q<WVT>(xmlNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new WVT(elementName, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public override void JB(XmlWriter writer, HDW request)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            _baseWriter.JB(writer, request);
            ValueWriter.J(writer, request.PY, "ConfigurationObject", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            ValueWriter.J(writer, request.NY, "PromptName", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            // AudioData is passed on every call without a check, after the two values it shares
            // with EVT.
            ValueWriter.J(writer, request.CV, "AudioData", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
