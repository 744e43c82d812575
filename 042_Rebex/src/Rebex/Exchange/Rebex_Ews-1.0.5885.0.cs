/*
 * Declares data-only classes: every member is a public field, and only two constructors exist,
 * each setting one enum default. Many field types are enums named after Exchange schema types,
 * such as DisposalType, ExchangeVersionType and ResolveNamesSearchScopeType. The classes nest into
 * one another: YAP holds an LGP, a BGP and MGP entries, and each MGP holds a TGP. Abstract bases
 * such as FBP, GLP, SLP, HLP, EGP, QMP and KGP group related variants, so a field typed with the
 * base can hold any subclass. No class copies, checks or defaults anything beyond those two
 * constructors, so callers must assign every field they need.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;

    /// <summary>
    /// Adds two strings to what OWP provides. ZGP and YGP share the same base, so a field typed
    /// OWP, such as DGP.Z, can hold any of the three.
    /// </summary>
    internal class RWP : OWP
    {
        public string Z;
        public string D;
    }

    internal class ZGP : OWP
    {
    }

    internal class YGP : OWP
    {
        /// <summary>
        /// DateTime is a value type, so J reads as default(DateTime) until assigned; an unset date
        /// cannot be told apart from that date by J alone.
        /// </summary>
        public DateTime J;
        public bool C;
        public bool I;
    }

    internal class DGP
    {
        /// <summary>
        /// Typed as the base OWP, so it can hold an RWP, a ZGP, a YGP or any other OWP subclass; a
        /// reader must test the runtime type to reach the subclass fields.
        /// </summary>
        public OWP Z;
    }

    internal class PGP
    {
        public QSD Z;
        /// <summary>
        /// Until assigned, this enum field holds whichever member has the value zero, not a
        /// distinct empty marker.
        /// </summary>
        public SetClientExtensionActionIdType D;
        public string J;
    }

    internal class XGP
    {
        /// <summary>
        /// No array is allocated here; Z and D stay null until a caller assigns them, so null and
        /// an empty array are different states.
        /// </summary>
        public string[] Z;
        public string[] D;
        public string J;
        public bool C;
        public bool I;
    }

    internal class FGP
    {
        public END Z;
        public byte[] D;
    }

    /// <summary>
    /// OTP.RP holds one of these, pairing a preview shape enum with an array of JVD.
    /// </summary>
    internal class JGP
    {
        public PreviewItemBaseShapeType Z;
        public JVD[] D;
    }

    /// <summary>
    /// Abstract and memberless, it serves only as a common element type, so YMP.QX can mix HGP, CGP
    /// and IGP entries in one array.
    /// </summary>
    internal abstract class KGP
    {
    }

    internal class HGP : KGP
    {
        public string Z;
    }

    /// <summary>
    /// Same layout as IGP (one ZPP field); only the runtime type tells a CGP from an IGP.
    /// </summary>
    internal class CGP : KGP
    {
        public ZPP D;
    }

    internal class IGP : KGP
    {
        public ZPP D;
    }

    internal class WGP
    {
        /// <summary>
        /// Holds an XmlElement as is; FMP.GF carries one of these.
        /// </summary>
        public XmlElement Z;
    }

    internal class GGP
    {
        public ReminderActionType Z;
        public END D;
        public string J;
    }

    /// <summary>
    /// YAP.NJ holds one of these. The value-type fields Z, J, I, L, T and Q cannot be null, so each
    /// reads as zero or default(DateTime) when unset; each is directly followed by its own bool (D,
    /// C, W, B, M, N). A and U have no such partner.
    /// </summary>
    internal class LGP
    {
        public int Z;
        public bool D;
        public int J;
        public bool C;
        public int I;
        public bool W;
        public int L;
        public bool B;
        public SuggestionQuality T;
        public bool M;
        public OKP A;
        public DateTime Q;
        public bool N;
        public string U;
    }

    /// <summary>
    /// YAP.QJ holds one of these; as in LGP, the int D and the enum C are each followed by a bool.
    /// </summary>
    internal class BGP
    {
        public OKP Z;
        public int D;
        public bool J;
        public FreeBusyViewType C;
        public bool I;
    }

    /// <summary>
    /// Three strings; MGP.Z, RMP.CJ and ZAP.CJ each hold one.
    /// </summary>
    internal class TGP
    {
        public string Z;
        public string D;
        public string J;
    }

    /// <summary>
    /// YAP.EJ holds an array of these, each wrapping a TGP with an attendee type enum and two
    /// bools.
    /// </summary>
    internal class MGP
    {
        public TGP Z;
        public MeetingAttendeeType D;
        public bool J;
        public bool C;
    }

    internal class AGP
    {
        public AVD[] Z;
        public NotificationEventTypeType[] D;
        public bool J;
        public bool C;
    }

    internal abstract class EGP
    {
        public AVD[] Z;
        public NotificationEventTypeType[] D;
        public string J;
        public bool C;
        public bool I;
    }

    internal class QGP : EGP
    {
        public int W;
    }

    internal class NGP : EGP
    {
        public int L;
        public string B;
        public string T;
    }

    internal class UGP
    {
        public string Z;
        public ClientAccessTokenTypeType D;
        public string J;
    }

    /// <summary>
    /// VAP.DH holds one of these; L is an FVD array that stays null until assigned.
    /// </summary>
    internal class VGP
    {
        public bool Z;
        public bool D;
        public BodyTypeResponseType J;
        public bool C;
        public bool I;
        public bool W;
        public FVD[] L;
    }

    /// <summary>
    /// YEP.IH holds one of these: eleven strings, one enum and one bool, none given a default.
    /// </summary>
    internal class SGP
    {
        public string Z;
        public string D;
        public string J;
        public string C;
        public ModernGroupTypeType I;
        public bool W;
        public string L;
        public string B;
        public string T;
        public string M;
        public string A;
        public string Q;
    }

    /// <summary>
    /// Base for RGP and ZLP, which add nothing, so the three share the same two string fields.
    /// </summary>
    internal class OGP
    {
        public string Z;
        public string D;
    }

    /// <summary>
    /// Empty subclass; it differs from ZLP only by type, so YLP.D accepts an RGP but not a ZLP.
    /// </summary>
    internal class RGP : OGP
    {
    }

    internal class ZLP : OGP
    {
    }

    internal class YLP
    {
        public ZLP Z;
        public RGP D;
        public bool J;
        public bool C;
        public DateTime I;
        public bool W;
        public bool L;
        public bool B;
        public string T;
    }

    /// <summary>
    /// Same layout as XLP and XBP (a DefaultShapeNamesType and an FVD array), but the three are
    /// distinct types and cannot stand in for one another. PEP.GH holds a DLP.
    /// </summary>
    internal class DLP
    {
        public DefaultShapeNamesType Z;
        public FVD[] D;
    }

    /// <summary>
    /// XEP.EH holds an array of these. J and B are both FPP; the DateTime C is followed by bool I.
    /// </summary>
    internal class PLP
    {
        public ConversationActionTypeType Z;
        public END D;
        public FPP J;
        public DateTime C;
        public bool I;
        public bool W;
        public bool L;
        public FPP B;
        public string[] T;
        public bool M;
        public bool A;
        public bool Q;
        public bool N;
        public DisposalType U;
        public bool V;
        public RetentionType O;
        public bool R;
        public string ZY;
        public FYP YY;
        public bool DY;
        public bool PY;
    }

    /// <summary>
    /// FEP.QH holds this shape variant.
    /// </summary>
    internal class XLP
    {
        public DefaultShapeNamesType Z;
        public FVD[] D;
    }

    /// <summary>
    /// FEP.AH and JEP.AH each hold one of these.
    /// </summary>
    internal class FLP
    {
        public bool Z;
        public bool D;
        public bool J;
        public bool C;
        public bool I;
        public bool W;
        public string L;
    }

    /// <summary>
    /// A single FVD paired with a sort direction; PEP, FEP and JEP take arrays of these in ED, and
    /// OTP.ZX takes one.
    /// </summary>
    internal class JLP
    {
        public FVD Z;
        public SortDirectionType D;
    }

    /// <summary>
    /// ILP.C holds one of these.
    /// </summary>
    internal class KLP
    {
        public FVD Z;
        public AggregateType D;
    }

    /// <summary>
    /// Abstract base carrying only the sort direction; CLP adds a standard group enum, ILP adds an
    /// FVD and a KLP. JEP.OH is typed HLP, so it accepts either.
    /// </summary>
    internal abstract class HLP
    {
        public SortDirectionType Z;
    }

    internal class CLP : HLP
    {
        public StandardGroupByType D;
    }

    internal class ILP : HLP
    {
        public FVD J;
        public KLP C;
    }

    /// <summary>
    /// BEP.TC holds an array of these, each pairing an AND with LLP entries.
    /// </summary>
    internal class WLP
    {
        public AND Z;
        public LLP[] D;
    }

    /// <summary>
    /// Root of two branches sharing the FVD Z: LLP (with BLP, QLP, NLP) and TLP (with MLP, ALP,
    /// ELP). LLP and TLP are concrete, so bare instances are possible too. WLP.D and LEP.GC are LLP
    /// arrays and VLP.D is a TLP array, so an object from one branch cannot go into the other's
    /// array.
    /// </summary>
    internal abstract class GLP
    {
        public FVD Z;
    }

    internal class LLP : GLP
    {
    }

    /// <summary>
    /// Same layout as NLP (an OSD in D); only the type differs.
    /// </summary>
    internal class BLP : LLP
    {
        public OSD D;
    }

    internal class TLP : GLP
    {
    }

    /// <summary>
    /// Same layout as ELP (an AFP in D); ALP, their sibling, adds nothing.
    /// </summary>
    internal class MLP : TLP
    {
        public AFP D;
    }

    internal class ALP : TLP
    {
    }

    internal class ELP : TLP
    {
        public AFP D;
    }

    internal class QLP : LLP
    {
    }

    internal class NLP : LLP
    {
        public OSD D;
    }

    /// <summary>
    /// ATP, DAP, JEP and CYVEVIA each hold one of these in a field named BD. Each of the three
    /// BodyTypeResponseType fields C, W and B is followed by a bool; YY is an int with no bool
    /// after it.
    /// </summary>
    internal class ULP
    {
        public DefaultShapeNamesType Z;
        public bool D;
        public bool J;
        public BodyTypeResponseType C;
        public bool I;
        public BodyTypeResponseType W;
        public bool L;
        public BodyTypeResponseType B;
        public bool T;
        public bool M;
        public bool A;
        public bool Q;
        public bool N;
        public string U;
        public bool V;
        public bool O;
        public bool R;
        public bool ZY;
        public int YY;
        public bool DY;
        public FVD[] PY;
    }

    /// <summary>
    /// EEP.RC holds an array of these, each pairing one AVD with TLP entries.
    /// </summary>
    internal class VLP
    {
        public AVD Z;
        public TLP[] D;
    }

    /// <summary>
    /// Abstract base with an int Z and bool D shared by OLP, RLP, ZBP, YBP and DBP. FEP.JK, JEP.JK
    /// and OEP.JK are typed SLP and accept any of them; PEP.LH takes only a DBP.
    /// </summary>
    internal abstract class SLP
    {
        public int Z;
        public bool D;
    }

    internal class OLP : SLP
    {
        public string J;
        public string C;
    }

    internal class RLP : SLP
    {
        public DateTime I;
        public DateTime W;
    }

    /// <summary>
    /// ZBP and DBP both name their IndexBasePointType field B; this is legal because each declares
    /// it separately, and neither hides a base member.
    /// </summary>
    internal class ZBP : SLP
    {
        public XJP L;
        public IndexBasePointType B;
    }

    internal class YBP : SLP
    {
        public int T;
        public int M;
    }

    internal class DBP : SLP
    {
        public int A;
        public IndexBasePointType B;
    }

    /// <summary>
    /// YQP.UC holds an array of these.
    /// </summary>
    internal class PBP
    {
        public EVD Z;
        public END D;
        public byte[] J;
        public CreateActionType C;
        public bool I;
        public bool W;
    }

    internal class XBP
    {
        public DefaultShapeNamesType Z;
        public FVD[] D;
    }

    /// <summary>
    /// Abstract and memberless; all the classes below that derive from it can be passed as one FBP
    /// type, while their fields differ per class.
    /// </summary>
    internal abstract class FBP
    {
    }

    internal class JBP : FBP
    {
        public string Z;
    }

    /// <summary>
    /// Reaches an OWP through DGP.J.Z, so the subclass checks described for DGP apply here too.
    /// </summary>
    internal class KBP : FBP
    {
        public string D;
        public DGP J;
    }

    internal class HBP : FBP
    {
    }

    /// <summary>
    /// Same layout as IBP (a YUD and a string); only the type tells them apart.
    /// </summary>
    internal class CBP : FBP
    {
        public YUD C;
        public string I;
    }

    internal class IBP : FBP
    {
        public YUD C;
        public string I;
    }

    internal class WBP : FBP
    {
        public bool W;
    }

    internal class GBP : FBP
    {
    }

    internal class LBP : FBP
    {
        public string L;
        public string B;
        public UMCDRGroupByType T;
    }

    /// <summary>
    /// Each of M, Q, U and O is a value type followed by its own bool (A, N, V, R). XMP reuses M,
    /// A, Q and N with the same types.
    /// </summary>
    internal class BBP : FBP
    {
        public DateTime M;
        public bool A;
        public DateTime Q;
        public bool N;
        public int U;
        public bool V;
        public int O;
        public bool R;
        public string ZY;
        public UMCDRFilterByType YY;
    }

    internal class TBP : FBP
    {
        public WUD DY;
    }

    internal class MBP : FBP
    {
        public AUD PY;
        public byte[] XY;
    }

    internal class ABP : FBP
    {
        public string FY;
        public string JY;
        public string KY;
        public string HY;
    }

    internal class EBP : FBP
    {
        public string CY;
        public UserPhotoSizeType IY;
    }

    internal class QBP : FBP
    {
    }

    internal class NBP : FBP
    {
        public bool WY;
    }

    internal class UBP : FBP
    {
        public END GY;
        public string LY;
    }

    /// <summary>
    /// Same layout as SBP; UBP has the same END GY plus a string.
    /// </summary>
    internal class VBP : FBP
    {
        public END GY;
    }

    internal class SBP : FBP
    {
        public END GY;
    }

    internal class OBP : FBP
    {
        public END BY;
    }

    internal class RBP : FBP
    {
        public AND[] TY;
        public AND[] MY;
        public JVD[] AY;
    }

    internal class ZTP : FBP
    {
        public JVD[] AY;
    }

    internal class YTP : FBP
    {
        public string EY;
        public string QY;
    }

    internal class DTP : FBP
    {
        public string QY;
    }

    /// <summary>
    /// Same layout as XTP, two END fields BY and GY.
    /// </summary>
    internal class PTP : FBP
    {
        public END BY;
        public END GY;
    }

    internal class XTP : FBP
    {
        public END BY;
        public END GY;
    }

    internal class FTP : FBP
    {
        public string NY;
        public string UY;
        public string VY;
        public END GY;
    }

    internal class JTP : FBP
    {
        public string SY;
        public string QY;
        public END GY;
    }

    internal class KTP : FBP
    {
        public string OY;
        public DisableReasonType RY;
    }

    internal class HTP : FBP
    {
        public string OY;
    }

    internal class CTP : FBP
    {
        public byte[] ZD;
    }

    internal class ITP : FBP
    {
        public AND[] YD;
        public bool DD;
        public bool PD;
    }

    internal class WTP : FBP
    {
    }

    internal class GTP : FBP
    {
    }

    internal class LTP : FBP
    {
        public string XD;
        public string FD;
        public string JD;
        public string KD;
    }

    internal class BTP : FBP
    {
        public PGP[] HD;
    }

    internal class TTP : FBP
    {
    }

    /// <summary>
    /// Holds an XGP in WD alongside a string array and two bools.
    /// </summary>
    internal class MTP : FBP
    {
        public string[] CD;
        public XGP WD;
        public bool GD;
        public bool LD;
    }

    /// <summary>
    /// The int MD, the sort enum ED and the location enum ND are each followed by a bool (AD, QD,
    /// UD); FEP repeats the ND and UD pair with the same types.
    /// </summary>
    internal class ATP : FBP
    {
        public ULP BD;
        public AVD[] TD;
        public int MD;
        public bool AD;
        public ConversationNodeSortOrder ED;
        public bool QD;
        public MailboxSearchLocationType ND;
        public bool UD;
        public FGP[] VD;
    }

    internal class ETP : FBP
    {
        public bool SD;
        public bool OD;
        public AVD[] RD;
    }

    /// <summary>
    /// NTP and UTP reuse the string array name ZP, and OTP reuses YP, DP, PP, XP and FP with the
    /// same types.
    /// </summary>
    internal class QTP : FBP
    {
        public string[] ZP;
        public int YP;
        public bool DP;
        public string PP;
        public SearchPageDirectionType XP;
        public bool FP;
        public bool JP;
        public bool KP;
    }

    internal class NTP : FBP
    {
        public string[] ZP;
        public bool JP;
        public bool KP;
    }

    internal class UTP : FBP
    {
        public HoldActionType HP;
        public string CP;
        public string IP;
        public string[] ZP;
        public string WP;
        public bool GP;
        public bool LP;
        public bool BP;
        public bool TP;
        public string MP;
        public string AP;
    }

    internal class VTP : FBP
    {
        public string CP;
    }

    internal class STP : FBP
    {
        public string EP;
        public bool QP;
        public bool NP;
        public bool UP;
        public bool VP;
    }

    /// <summary>
    /// Holds a JGP in RP and a JLP in ZX; IDP entries go in SP.
    /// </summary>
    internal class OTP : FBP
    {
        public IDP[] SP;
        public SearchResultType OP;
        public JGP RP;
        public JLP ZX;
        public string WP;
        public bool BP;
        public bool TP;
        public int YP;
        public bool DP;
        public string PP;
        public SearchPageDirectionType XP;
        public bool FP;
    }

    internal class RTP : FBP
    {
        public string YX;
        public bool QP;
        public bool NP;
    }

    /// <summary>
    /// Each DateTime, FX and KX, is followed by its own bool, JX and HX.
    /// </summary>
    internal class ZMP : FBP
    {
        public UDP[] ZP;
        public string[] DX;
        public string WP;
        public string[] PX;
        public string[] XX;
        public DateTime FX;
        public bool JX;
        public DateTime KX;
        public bool HX;
        public SearchItemKindType[] CX;
        public bool IX;
        public bool WX;
        public bool GX;
        public bool LX;
        public bool BX;
        public bool TX;
    }

    /// <summary>
    /// QX is typed with the abstract KGP, so one array can mix HGP, CGP and IGP entries.
    /// </summary>
    internal class YMP : FBP
    {
        public string MX;
        public bool AX;
        public bool EX;
        public KGP[] QX;
    }

    internal class DMP : FBP
    {
        public string MX;
    }

    internal class PMP : FBP
    {
        public string NX;
        public MessageTrackingReportTemplateType UX;
        public TVD VX;
        public string SX;
        public bool OX;
        public bool RX;
        public string ZF;
        public IPP[] YF;
    }

    /// <summary>
    /// Adds four TVD fields and two DateTime/bool pairs to the NX, ZF and YF fields it shares with
    /// PMP.
    /// </summary>
    internal class XMP : FBP
    {
        public string NX;
        public string DF;
        public TVD PF;
        public TVD XF;
        public TVD FF;
        public string JF;
        public DateTime M;
        public bool A;
        public DateTime Q;
        public bool N;
        public string KF;
        public TVD HF;
        public string ZF;
        public string CF;
        public IPP[] YF;
    }

    internal class FMP : FBP
    {
        public TVD IF;
        public ServiceConfigurationType[] WF;
        public WGP GF;
    }

    internal class JMP : FBP
    {
        public GGP[] LF;
    }

    /// <summary>
    /// BF and MF are each followed by a bool, as are the int EF and the enum NF.
    /// </summary>
    internal class KMP : FBP
    {
        public DateTime BF;
        public bool TF;
        public DateTime MF;
        public bool AF;
        public int EF;
        public bool QF;
        public GetRemindersTypeReminderType NF;
        public bool UF;
    }

    internal class HMP : FBP
    {
        public TVD VF;
    }

    internal class CMP : FBP
    {
    }

    internal class IMP : FBP
    {
        public TVD SF;
    }

    internal class WMP : FBP
    {
        public TVD SF;
        public string OF;
        public TeamMailboxLifecycleStateType RF;
    }

    internal class GMP : FBP
    {
        public LXP ZJ;
    }

    internal class LMP : FBP
    {
        public JPP YJ;
        public UserConfigurationPropertyType DJ;
    }

    internal class BMP : FBP
    {
        public JPP YJ;
    }

    internal class TMP : FBP
    {
        public LXP ZJ;
    }

    internal class MMP : FBP
    {
        public string EY;
        public SharingDataType PJ;
        public bool XJ;
        public string FJ;
    }

    internal class AMP : FBP
    {
        public EVD JJ;
    }

    internal class EMP : FBP
    {
        public EVD KJ;
        public string HJ;
        public string[] XX;
    }

    /// <summary>
    /// Abstract base holding a TVD in CJ. NMP and VMP have identical added fields, and SMP differs
    /// from UMP only by the extra bool BJ.
    /// </summary>
    internal abstract class QMP : FBP
    {
        public TVD CJ;
    }

    internal class NMP : QMP
    {
        public SXP[] IJ;
        public DeliverMeetingRequestsType WJ;
        public bool GJ;
    }

    internal class UMP : QMP
    {
        public OXP[] LJ;
    }

    internal class VMP : QMP
    {
        public SXP[] IJ;
        public DeliverMeetingRequestsType WJ;
        public bool GJ;
    }

    internal class SMP : QMP
    {
        public OXP[] LJ;
        public bool BJ;
    }

    internal class OMP : FBP
    {
        public FFP[] TJ;
        public IdFormatType MJ;
    }

    internal class RMP : FBP
    {
        public TGP CJ;
        public XCP AJ;
    }

    internal class ZAP : FBP
    {
        public TGP CJ;
    }

    /// <summary>
    /// Composes most of the classes above: a TCP, MGP entries, a BGP and an LGP.
    /// </summary>
    internal class YAP : FBP
    {
        public TCP JY;
        public MGP[] EJ;
        public BGP QJ;
        public LGP NJ;
    }

    /// <summary>
    /// OJ is an int with no bool after it, so an unset OJ reads as zero.
    /// </summary>
    internal class DAP : FBP
    {
        public ULP BD;
        public FPP UJ;
        public string VJ;
        public END[] SJ;
        public int OJ;
        public SyncFolderItemsScopeType RJ;
        public bool ZK;
    }

    internal class PAP : FBP
    {
        public XBP YK;
        public FPP UJ;
        public string VJ;
    }

    internal class XAP : FBP
    {
        public string[] DK;
        public int PK;
    }

    internal class FAP : FBP
    {
        public string XK;
        public string FK;
    }

    internal class JAP : FBP
    {
        public string XK;
    }

    internal class KAP : FBP
    {
        /// <summary>
        /// Typed object, so any value fits and a reader must cast it; KQP.Z has the same shape.
        /// </summary>
        public object JK;
    }

    internal class HAP : FBP
    {
        public string[] KK;
        public TVD CJ;
    }

    internal class CAP : FBP
    {
        public string[] HK;
        public bool CK;
        public bool IK;
    }

    internal class IAP : FBP
    {
        public TVD CJ;
    }

    internal class WAP : FBP
    {
        public string WK;
        public string GK;
    }

    internal class GAP : FBP
    {
        public string WK;
        public int LK;
    }

    internal class LAP : FBP
    {
        public string WK;
        public string GK;
        public byte[] XY;
    }

    internal class BAP : FBP
    {
        public string WK;
        public string[] BK;
    }

    internal class TAP : FBP
    {
        public QKP TK;
    }

    internal class MAP : FBP
    {
        public QKP TK;
    }

    internal class AAP : FBP
    {
        public END MK;
        public string AK;
    }

    internal class EAP : FBP
    {
        public TVD EK;
        public TVD[] XX;
        public MailTipTypes QK;
    }

    internal class QAP : FBP
    {
        public string MX;
    }

    internal class NAP : FBP
    {
        public AVD[] NK;
        public string UK;
        public bool VK;
        public ResolveNamesSearchScopeType SK;
        public DefaultShapeNamesType RK;
        public bool ZH;
        /// <summary>
        /// Sets SK to ActiveDirectoryContacts instead of the enum's zero member. Object
        /// initializers run after this body, so a caller that assigns SK explicitly still overrides
        /// it.
        /// </summary>
        public NAP()
        {
            this.SK = ResolveNamesSearchScopeType.ActiveDirectoryContacts;
        }
    }

    internal class UAP : FBP
    {
        public UGP[] YH;
    }

    internal class VAP : FBP
    {
        public VGP DH;
        public VND[] PH;
    }

    internal class SAP : FBP
    {
        public VND[] PH;
    }

    internal class OAP : FBP
    {
        public END XH;
        public GOD[] FH;
    }

    internal class RAP : FBP
    {
        public string[] YF;
        public string JH;
    }

    internal class ZEP : FBP
    {
        public string HH;
    }

    internal class YEP : FBP
    {
        public YLP CH;
        public SGP IH;
    }

    internal class DEP : FBP
    {
        public END WH;
        public TVD SF;
    }

    /// <summary>
    /// LH takes only a DBP, unlike FEP and JEP, whose JK accepts any SLP.
    /// </summary>
    internal class PEP : FBP
    {
        public DLP GH;
        public DBP LH;
        public XJP BH;
        public XJP TH;
        public JLP[] ED;
        public FPP MH;
        public string AH;
    }

    internal class XEP : FBP
    {
        public PLP[] EH;
    }

    internal class FEP : FBP
    {
        public SLP JK;
        public JLP[] ED;
        public FPP MH;
        public MailboxSearchLocationType ND;
        public bool UD;
        public FLP AH;
        public XLP QH;
        public ConversationQueryTraversalType NH;
        public bool UH;
        public ViewFilterType VH;
        public bool SH;
    }

    internal class JEP : FBP
    {
        public ULP BD;
        public SLP JK;
        public HLP OH;
        public XJP BH;
        public JLP[] ED;
        public AVD[] NK;
        public FLP AH;
        public ItemQueryTraversalType NH;
    }

    internal class KEP : FBP
    {
        public AND[] YD;
        public FPP RH;
        public bool ZC;
    }

    internal class HEP : FBP
    {
        public FPP YC;
        public AND[] YD;
    }

    /// <summary>
    /// Base for IEP and WEP, which add nothing; the three share DC, YD, PC and XC and differ only
    /// by type.
    /// </summary>
    internal class CEP : FBP
    {
        public FPP DC;
        public AND[] YD;
        public bool PC;
        public bool XC;
    }

    internal class IEP : CEP
    {
    }

    internal class WEP : CEP
    {
    }

    /// <summary>
    /// Groups an AND array with three enums and bools; the enums hold their zero members until
    /// assigned.
    /// </summary>
    internal class GEP : FBP
    {
        public AND[] YD;
        public DisposalType FC;
        public CalendarItemCreateOrDeleteOperationType JC;
        public bool KC;
        public AffectedTaskOccurrencesType HC;
        public bool IC;
        public bool OD;
        public bool WC;
    }

    internal class LEP : FBP
    {
        public END MK;
        public LLP[] GC;
        public GOD[] FH;
        public bool LC;
        public bool BC;
    }

    internal class BEP : FBP
    {
        public FPP RH;
        public WLP[] TC;
        public ConflictResolutionType MC;
        public MessageDispositionType AC;
        public bool EC;
        public CalendarItemUpdateOperationType QC;
        public bool NC;
        public bool OD;
        public bool WC;
    }

    internal class TEP : FBP
    {
        public FPP RH;
        public SSD UC;
        public MessageDispositionType AC;
        public bool EC;
        public CalendarItemCreateOrDeleteOperationType VC;
        public bool SC;
    }

    /// <summary>
    /// Pairs a ULP in BD with an AND array, like ATP and JEP do with their own extra fields.
    /// </summary>
    internal class CYVEVIA : FBP
    {
        public ULP BD;
        public AND[] YD;
    }

    internal class AEP : FBP
    {
        public FPP MH;
        public AFP[] OC;
    }

    internal class EEP : FBP
    {
        public VLP[] RC;
    }

    /// <summary>
    /// Base for NEP and UEP, which add nothing; all three carry an FPP in DC and AVD entries in RD.
    /// </summary>
    internal class QEP : FBP
    {
        public FPP DC;
        public AVD[] RD;
    }

    internal class NEP : QEP
    {
    }

    internal class UEP : QEP
    {
    }

    internal class VEP : FBP
    {
        public AVD[] RD;
        public DisposalType FC;
        public bool ZI;
    }

    internal class SEP : FBP
    {
        public AVD[] RD;
        public DisposalType FC;
    }

    /// <summary>
    /// Holds the XBP variant in YK, as PAP and DQP do, and accepts any SLP in JK.
    /// </summary>
    internal class OEP : FBP
    {
        public XBP YK;
        public SLP JK;
        public XJP BH;
        public AVD[] NK;
        public FolderQueryTraversalType NH;
    }

    internal class REP : FBP
    {
        public FPP MH;
        public AFP[] YI;
    }

    internal class ZQP : FBP
    {
        public END[] YD;
    }

    internal class YQP : FBP
    {
        public PBP[] UC;
    }

    internal class DQP : FBP
    {
        public XBP YK;
        public AVD[] RD;
    }

    /// <summary>
    /// PQP, XQP, FQP and JQP each hold a single string Z; they are separate types with identical
    /// layout.
    /// </summary>
    internal class PQP
    {
        public string Z;
    }

    internal class XQP
    {
        public string Z;
    }

    internal class FQP
    {
        public string Z;
    }

    internal class JQP
    {
        public string Z;
    }

    internal class KQP
    {
        public object Z;
    }

    /// <summary>
    /// Derives from CND; the ints J, I, L and T are each followed by a bool (C, W, B, M).
    /// </summary>
    internal class HQP : CND
    {
        public int J;
        public bool C;
        public int I;
        public bool W;
        public int L;
        public bool B;
        public int T;
        public bool M;
        public string A;
    }

    /// <summary>
    /// CQP, IQP and WQP each declare their own XmlAttribute array named Z, left null until
    /// assigned.
    /// </summary>
    internal class CQP : CND
    {
        public BRD Q;
        public XmlAttribute[] Z;
    }

    internal class IQP : CND
    {
        /// <summary>
        /// Wraps its value in a KQP, whose only field is an untyped object.
        /// </summary>
        public KQP N;
        public XmlAttribute[] Z;
    }

    internal class WQP : CND
    {
        public ExchangeVersionType A;
        public XmlAttribute[] Z;

        /// <summary>
        /// Sets A to Exchange2013_SP1 instead of the enum's zero member; an object initializer that
        /// assigns A runs after this and replaces it.
        /// </summary>
        public WQP()
        {
            this.A = ExchangeVersionType.Exchange2013_SP1;
        }
    }

    /// <summary>
    /// Two string arrays, both null until assigned; LQP holds a single one.
    /// </summary>
    internal class GQP : CND
    {
        public string[] U;
        public string[] V;
    }

    internal class LQP : CND
    {
        public string[] O;
    }
}
