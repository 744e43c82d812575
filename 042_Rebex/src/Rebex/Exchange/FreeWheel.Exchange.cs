/*
 * Serializes request objects into XML elements through a family of writer classes, one per value
 * type. Each class is obtained through its static CH method, which asks NA.Z for an instance under
 * the key namespace + "/" + element name and, when none comes back, constructs one and hands it to
 * NA.T. Each DH opens the class's own element only when ElementName is non-null. It then delegates
 * shared content to a base writer built with a null element name (QTK, or LLK for the delegate and
 * user-id writers), writes its own children in a fixed order, and closes the element. Nested
 * objects are written by child writers fetched through their own CH calls inside DH, and scalar
 * values go through ValueWriter.J.
 */
using System;
using System.Xml;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	/// <summary>
	/// Writes a ZBJ as its own element, then the QTK base content, then up to four scalar children,
	/// each written only when its paired boolean flag is set.
	/// </summary>
	internal class RLK : XPR<ZBJ>
	{
		/// <summary>
		/// This writer is created with a null element name, so the base fields it writes land
		/// directly inside this writer's element rather than in a wrapper of their own.
		/// </summary>
		private QTK baseWriter;
		public RLK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = QTK.CH (null, xmlNamespace);
		}
		public static RLK CH (string elementName, string xmlNamespace)
		{
			// The lookup key joins namespace and element name with a slash. For CH("Foo", "urn:a")
			// the key is "urn:a/Foo". For a null name it is "urn:a/", because string concatenation
			// treats null as empty.
			RLK serializer = NA.Z<RLK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				// This is reached only when NA.Z returned null; the new instance is passed to NA.T
				// before it is returned.
				serializer = new RLK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, ZBJ value)
		{
			// A null ElementName means the caller supplies the enclosing element, so neither this
			// start tag nor the matching end tag below is written. Both checks must stay in step,
			// or the XML would be left unbalanced.
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			// Base content is written before this type's own children, so it always comes before
			// BeginTime and the rest in the output.
			baseWriter.DH (writer, value);
			// GF gates BeginTime. When GF is false the element is left out entirely, not written
			// with a default value. IF, XF and EF below follow the same pattern for their values.
			if (value.GF)
			{
				ValueWriter.J (writer, value.OF, "BeginTime", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			}
			if (value.IF)
			{
				ValueWriter.J (writer, value.UF, "EndTime", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			}
			if (value.XF)
			{
				ValueWriter.J (writer, value.VF, "MaxItems", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			}
			if (value.EF)
			{
				ValueWriter.J (writer, value.QF, "ReminderType", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			}
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Writes a TBJ: the base content, then a RoomList child only when WD is non-null.
	/// </summary>
	internal class KLK : XPR<TBJ>
	{
		private QTK baseWriter;
		/// <summary>
		/// The constructor does not set this field. It holds the writer fetched in the most recent
		/// DH call that had a WD value, and each such call reassigns it.
		/// </summary>
		private CGR addressWriter;
		public KLK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = QTK.CH (null, xmlNamespace);
		}
		public static KLK CH (string elementName, string xmlNamespace)
		{
			KLK serializer = NA.Z<KLK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new KLK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, TBJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			if (value.WD != null)
			{
				// The child writer is fetched through CGR.CH on every call rather than kept from
				// construction. The element name RoomList is fixed here, whatever name this writer
				// itself was created with.
				addressWriter = CGR.CH ("RoomList", "http://schemas.microsoft.com/exchange/services/2006/messages");
				addressWriter.DH (writer, value.WD);
			}
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Writes an NBJ whose content is only the QTK base fields, optionally wrapped in this writer's
	/// element.
	/// </summary>
	internal class JLK : XPR<NBJ>
	{
		private QTK baseWriter;
		public JLK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = QTK.CH (null, xmlNamespace);
		}
		public static JLK CH (string elementName, string xmlNamespace)
		{
			JLK serializer = NA.Z<JLK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new JLK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, NBJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Writes an ABJ: the base content, then an EmailAddress child when RD is non-null. FLK below
	/// repeats this and adds two more values.
	/// </summary>
	internal class SLK : XPR<ABJ>
	{
		private QTK baseWriter;
		private CGR addressWriter;
		public SLK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = QTK.CH (null, xmlNamespace);
		}
		public static SLK CH (string elementName, string xmlNamespace)
		{
			SLK serializer = NA.Z<SLK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new SLK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, ABJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			if (value.RD != null)
			{
				addressWriter = CGR.CH ("EmailAddress", "http://schemas.microsoft.com/exchange/services/2006/messages");
				addressWriter.DH (writer, value.RD);
			}
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Writes an LBJ with the same optional EmailAddress child as SLK, followed by two scalar
	/// values taken from KD and JD.
	/// </summary>
	internal class FLK : XPR<LBJ>
	{
		private QTK baseWriter;
		private CGR addressWriter;
		public FLK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = QTK.CH (null, xmlNamespace);
		}
		public static FLK CH (string elementName, string xmlNamespace)
		{
			FLK serializer = NA.Z<FLK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new FLK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, LBJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			if (value.RD != null)
			{
				addressWriter = CGR.CH ("EmailAddress", "http://schemas.microsoft.com/exchange/services/2006/messages");
				addressWriter.DH (writer, value.RD);
			}
			// Unlike the address, KD and JD have no null or flag check, so ValueWriter.J is called
			// for both on every call. Whether a missing value produces any output is decided
			// inside ValueWriter.J.
			ValueWriter.J (writer, value.KD, "SharePointSiteUrl", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			ValueWriter.J (writer, value.JD, "State", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Writes an MBJ: the base content plus a nested UserConfiguration written by FRK when SD is
	/// non-null. ZLK below does the same for BBJ values.
	/// </summary>
	internal class DLK : XPR<MBJ>
	{
		private QTK baseWriter;
		private FRK configurationWriter;
		public DLK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = QTK.CH (null, xmlNamespace);
		}
		public static DLK CH (string elementName, string xmlNamespace)
		{
			DLK serializer = NA.Z<DLK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new DLK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, MBJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			if (value.SD != null)
			{
				configurationWriter = FRK.CH ("UserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages");
				configurationWriter.DH (writer, value.SD);
			}
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Writes an HBJ: an optional UserConfigurationName child from FD, then
	/// UserConfigurationProperties from DD, which is passed on without a null check.
	/// </summary>
	internal class CLK : XPR<HBJ>
	{
		private QTK baseWriter;
		private QER configurationNameWriter;
		public CLK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = QTK.CH (null, xmlNamespace);
		}
		public static CLK CH (string elementName, string xmlNamespace)
		{
			CLK serializer = NA.Z<CLK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new CLK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, HBJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			if (value.FD != null)
			{
				configurationNameWriter = QER.CH ("UserConfigurationName", "http://schemas.microsoft.com/exchange/services/2006/messages");
				configurationNameWriter.DH (writer, value.FD);
			}
			ValueWriter.J (writer, value.DD, "UserConfigurationProperties", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Writes a PBJ carrying only the optional UserConfigurationName. It matches CLK without the
	/// properties value.
	/// </summary>
	internal class YLK : XPR<PBJ>
	{
		private QTK baseWriter;
		private QER configurationNameWriter;
		public YLK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = QTK.CH (null, xmlNamespace);
		}
		public static YLK CH (string elementName, string xmlNamespace)
		{
			YLK serializer = NA.Z<YLK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new YLK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, PBJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			if (value.FD != null)
			{
				configurationNameWriter = QER.CH ("UserConfigurationName", "http://schemas.microsoft.com/exchange/services/2006/messages");
				configurationNameWriter.DH (writer, value.FD);
			}
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Produces the same output shape as DLK, applied to BBJ values.
	/// </summary>
	internal class ZLK : XPR<BBJ>
	{
		private QTK baseWriter;
		private FRK configurationWriter;
		public ZLK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = QTK.CH (null, xmlNamespace);
		}
		public static ZLK CH (string elementName, string xmlNamespace)
		{
			ZLK serializer = NA.Z<ZLK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new ZLK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, BBJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			if (value.SD != null)
			{
				configurationWriter = FRK.CH ("UserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages");
				configurationWriter.DH (writer, value.SD);
			}
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Writes an OBJ in the order SmtpAddress, DataType, SharedFolderId. DataType appears only when
	/// YD is set. The other two values are handed to ValueWriter.J on every call.
	/// </summary>
	internal class TLK : XPR<OBJ>
	{
		private QTK baseWriter;
		public TLK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = QTK.CH (null, xmlNamespace);
		}
		public static TLK CH (string elementName, string xmlNamespace)
		{
			TLK serializer = NA.Z<TLK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new TLK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, OBJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			ValueWriter.J (writer, value.UR, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			if (value.YD)
			{
				ValueWriter.J (writer, value.CD, "DataType", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			}
			ValueWriter.J (writer, value.ZD, "SharedFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Writes a GBJ with an optional SharingFolderId child, taken from TD and written by TGR.
	/// </summary>
	internal class NLK : XPR<GBJ>
	{
		private QTK baseWriter;
		private TGR folderIdWriter;
		public NLK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = QTK.CH (null, xmlNamespace);
		}
		public static NLK CH (string elementName, string xmlNamespace)
		{
			NLK serializer = NA.Z<NLK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new NLK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, GBJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			if (value.TD != null)
			{
				folderIdWriter = TGR.CH ("SharingFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				folderIdWriter.DH (writer, value.TD);
			}
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Writes a UBJ: an optional IdOfFolderToShare, then SenderSmtpAddress, then an optional
	/// Recipients list.
	/// </summary>
	internal class ALK : XPR<UBJ>
	{
		private QTK baseWriter;
		private TGR folderIdWriter;
		public ALK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = QTK.CH (null, xmlNamespace);
		}
		public static ALK CH (string elementName, string xmlNamespace)
		{
			ALK serializer = NA.Z<ALK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new ALK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, UBJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			if (value.ND != null)
			{
				folderIdWriter = TGR.CH ("IdOfFolderToShare", "http://schemas.microsoft.com/exchange/services/2006/messages");
				folderIdWriter.DH (writer, value.ND);
			}
			ValueWriter.J (writer, value.AD, "SenderSmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			// The wrapper is opened before the loop, so a non-null but empty DS still produces an
			// empty Recipients element; only null suppresses it. A DS holding two addresses yields
			// Recipients containing two SmtpAddress children.
			if (value.DS != null)
			{
				// The wrapper uses the literal prefix "m" in the namespace ending in "messages".
				// Each SmtpAddress inside is written in the namespace ending in "types", so the
				// container and its items sit in different namespaces.
				writer.WriteStartElement ("m", "Recipients", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (string address in value.DS)
				{
					ValueWriter.J (writer, address, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
				}
				writer.WriteEndElement ();
			}
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Shared base for the delegate and user-id writers. It derives from VPR rather than
	/// XPR&lt;&gt;, and its DH taking IBJ is a plain method, not an override. It writes the QTK
	/// base content and an optional Mailbox child from LD.
	/// </summary>
	internal class LLK : VPR
	{
		private QTK baseWriter;
		private CGR addressWriter;
		public LLK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = QTK.CH (null, xmlNamespace);
		}
		public static LLK CH (string elementName, string xmlNamespace)
		{
			LLK serializer = NA.Z<LLK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new LLK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		/// <summary>
		/// MLK, HLK, GARDATIA and BLK call this method with their own value types. Those calls
		/// compile only because each of those types converts to IBJ.
		/// </summary>
		public void DH (XmlWriter writer, IBJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			if (value.LD != null)
			{
				// This Mailbox is written by CGR in the "messages" namespace. GLK and ULK instead
				// write their Mailbox through YZK in the "types" namespace.
				addressWriter = CGR.CH ("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/messages");
				addressWriter.DH (writer, value.LD);
			}
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Writes a VBJ by adding delegate-specific children after LLK's output. The Mailbox from LLK
	/// therefore comes before DelegateUsers and DeliverMeetingRequests.
	/// </summary>
	internal class MLK : XPR<VBJ>
	{
		/// <summary>
		/// This field is typed as LLK rather than QTK, so the output includes LLK's Mailbox as well
		/// as the QTK base fields.
		/// </summary>
		private LLK baseWriter;
		private HRK delegateUserWriter;
		public MLK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = LLK.CH (null, xmlNamespace);
		}
		public static MLK CH (string elementName, string xmlNamespace)
		{
			MLK serializer = NA.Z<MLK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new MLK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, VBJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			if (value.MD != null)
			{
				// The DelegateUsers wrapper is written whenever MD is non-null, even if MD holds
				// no entries.
				writer.WriteStartElement ("m", "DelegateUsers", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (EFJ delegateUser in value.MD)
				{
					// HRK.CH is called again for every entry with the same name and namespace, and
					// the field is overwritten each time.
					delegateUserWriter =  HRK.CH("DelegateUser", "http://schemas.microsoft.com/exchange/services/2006/types");
					delegateUserWriter.DH(writer, delegateUser) ;
				}
				writer.WriteEndElement ();
			}
			// PD gates DeliverMeetingRequests; when PD is false, HD is not written at all.
			if (value.PD)
			{
				ValueWriter.J (writer, value.HD, "DeliverMeetingRequests", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			}
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Writes an XBJ: LLK's output, then an optional UserIds list in which PRK writes each entry as
	/// a UserId in the "types" namespace.
	/// </summary>
	internal class HLK : XPR<XBJ>
	{
		private LLK baseWriter;
		private PRK userIdWriter;
		public HLK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = LLK.CH (null, xmlNamespace);
		}
		public static HLK CH (string elementName, string xmlNamespace)
		{
			HLK serializer = NA.Z<HLK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new HLK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, XBJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			if (value.BD != null)
			{
				writer.WriteStartElement ("m", "UserIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (WDJ userId in value.BD)
				{
					userIdWriter =  PRK.CH("UserId", "http://schemas.microsoft.com/exchange/services/2006/types");
					userIdWriter.DH(writer, userId) ;
				}
				writer.WriteEndElement ();
			}
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Writes a QBJ with exactly the same element sequence as MLK: LLK's output, an optional
	/// DelegateUsers list, then DeliverMeetingRequests when PD is set.
	/// </summary>
	internal class GARDATIA : XPR<QBJ>
	{
		private LLK baseWriter;
		private HRK delegateUserWriter;
		public GARDATIA (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = LLK.CH (null, xmlNamespace);
		}
		public static GARDATIA CH (string elementName, string xmlNamespace)
		{
			GARDATIA serializer = NA.Z<GARDATIA> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new GARDATIA (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, QBJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			if (value.MD != null)
			{
				writer.WriteStartElement ("m", "DelegateUsers", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (EFJ delegateUser in value.MD)
				{
					delegateUserWriter =  HRK.CH("DelegateUser", "http://schemas.microsoft.com/exchange/services/2006/types");
					delegateUserWriter.DH(writer, delegateUser) ;
				}
				writer.WriteEndElement ();
			}
			if (value.PD)
			{
				ValueWriter.J (writer, value.HD, "DeliverMeetingRequests", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			}
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Writes an EBJ: LLK's output, then IncludePermissions, then an optional UserIds list built as
	/// in HLK.
	/// </summary>
	internal class BLK : XPR<EBJ>
	{
		private LLK baseWriter;
		private PRK userIdWriter;
		public BLK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = LLK.CH (null, xmlNamespace);
		}
		public static BLK CH (string elementName, string xmlNamespace)
		{
			BLK serializer = NA.Z<BLK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new BLK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, EBJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			// This call passes QPR.J, while most scalar writes in this document pass QPR.R. OLK's
			// DestinationFormat is the only other place QPR.J appears.
			ValueWriter.J (writer, value.OD, "IncludePermissions", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.J);
			if (value.BD != null)
			{
				writer.WriteStartElement ("m", "UserIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (WDJ userId in value.BD)
				{
					userIdWriter =  PRK.CH("UserId", "http://schemas.microsoft.com/exchange/services/2006/types");
					userIdWriter.DH(writer, userId) ;
				}
				writer.WriteEndElement ();
			}
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Writes a WOJ: DestinationFormat, then a SourceIds list whose entries are sent to one of
	/// three writers according to their exact runtime type.
	/// </summary>
	internal class OLK : XPR<WOJ>
	{
		private QTK baseWriter;
		private WKK alternateIdWriter;
		private QRK publicFolderIdWriter;
		private ERK publicFolderItemIdWriter;
		public OLK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = QTK.CH (null, xmlNamespace);
		}
		public static OLK CH (string elementName, string xmlNamespace)
		{
			OLK serializer = NA.Z<OLK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new OLK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, WOJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			ValueWriter.J (writer, value.UD, "DestinationFormat", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.J);
			if (value.GD != null)
			{
				writer.WriteStartElement ("m", "SourceIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (CDJ sourceId in value.GD)
				{
					// These checks compare GetType() for equality. An entry whose type is a
					// subclass of TDJ, YDJ or ZDJ, or any other CDJ type, matches none of them and
					// is skipped with no output. Each entry must be non-null, because GetType is
					// called on it. An object has only one exact type, so at most one branch
					// writes per entry.
					if (sourceId.GetType () == typeof(TDJ))
					{
						alternateIdWriter =  WKK.CH("AlternateId", "http://schemas.microsoft.com/exchange/services/2006/types");
						alternateIdWriter.DH(writer, (TDJ)sourceId) ;
					}
					if (sourceId.GetType () == typeof(YDJ))
					{
						publicFolderIdWriter =  QRK.CH("AlternatePublicFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						publicFolderIdWriter.DH(writer, (YDJ)sourceId) ;
					}
					if (sourceId.GetType () == typeof(ZDJ))
					{
						publicFolderItemIdWriter =  ERK.CH("AlternatePublicFolderItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						publicFolderItemIdWriter.DH(writer, (ZDJ)sourceId) ;
					}
				}
				writer.WriteEndElement ();
			}
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Writes an ROJ: an optional Mailbox and an optional UserOofSettings. Each is written only
	/// when its value is non-null and of exactly the listed type.
	/// </summary>
	internal class GLK : XPR<ROJ>
	{
		private QTK baseWriter;
		private YZK mailboxWriter;
		private VFK oofSettingsWriter;
		public GLK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = QTK.CH (null, xmlNamespace);
		}
		public static GLK CH (string elementName, string xmlNamespace)
		{
			GLK serializer = NA.Z<GLK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new GLK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, ROJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			if (value.LD != null)
			{
				// An LD whose runtime type is anything other than exactly BLJ is left out without
				// raising an error.
				if (value.LD.GetType () == typeof(BLJ))
				{
					mailboxWriter =  YZK.CH("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
					mailboxWriter.DH(writer, value.LD) ;
				}
			}
			if (value.VD != null)
			{
				if (value.VD.GetType () == typeof(DTJ))
				{
					oofSettingsWriter =  VFK.CH("UserOofSettings", "http://schemas.microsoft.com/exchange/services/2006/types");
					oofSettingsWriter.DH(writer, value.VD) ;
				}
			}
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Writes a KOJ using only the Mailbox part of GLK's logic, with the same exact-type check
	/// against BLJ.
	/// </summary>
	internal class ULK : XPR<KOJ>
	{
		private QTK baseWriter;
		private YZK mailboxWriter;
		public ULK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = QTK.CH (null, xmlNamespace);
		}
		public static ULK CH (string elementName, string xmlNamespace)
		{
			ULK serializer = NA.Z<ULK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new ULK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, KOJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			if (value.LD != null)
			{
				if (value.LD.GetType () == typeof(BLJ))
				{
					mailboxWriter =  YZK.CH("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
					mailboxWriter.DH(writer, value.LD) ;
				}
			}
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Writes a JOJ in this order: an optional TimeZone, an optional MailboxDataArray, then
	/// optional FreeBusyViewOptions and SuggestionsViewOptions.
	/// </summary>
	internal class ILK : XPR<JOJ>
	{
		private QTK baseWriter;
		private CDK timeZoneWriter;
		private ZZK mailboxDataWriter;
		private CZK freeBusyOptionsWriter;
		private DZK suggestionsOptionsWriter;
		public ILK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = QTK.CH (null, xmlNamespace);
		}
		public static ILK CH (string elementName, string xmlNamespace)
		{
			ILK serializer = NA.Z<ILK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new ILK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, JOJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			if (value.YR != null)
			{
				// A YR of any type other than exactly BTJ produces no TimeZone element. QD and ED
				// below follow the same rule with PLJ and HLJ.
				if (value.YR.GetType () == typeof(BTJ))
				{
					timeZoneWriter =  CDK.CH("TimeZone", "http://schemas.microsoft.com/exchange/services/2006/types");
					timeZoneWriter.DH(writer, value.YR) ;
				}
			}
			if (value.XD != null)
			{
				// The array wrapper is opened for any non-null XD, so an empty collection yields
				// an empty MailboxDataArray element.
				writer.WriteStartElement ("m", "MailboxDataArray", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (OLJ mailboxData in value.XD)
				{
					mailboxDataWriter =  ZZK.CH("", "http://schemas.microsoft.com/exchange/services/2006/types");
					mailboxDataWriter.DH(writer, mailboxData) ;
				}
				writer.WriteEndElement ();
			}
			if (value.QD != null)
			{
				if (value.QD.GetType () == typeof(PLJ))
				{
					freeBusyOptionsWriter =  CZK.CH("FreeBusyViewOptions", "http://schemas.microsoft.com/exchange/services/2006/types");
					freeBusyOptionsWriter.DH(writer, value.QD) ;
				}
			}
			if (value.ED != null)
			{
				if (value.ED.GetType () == typeof(HLJ))
				{
					suggestionsOptionsWriter =  DZK.CH("SuggestionsViewOptions", "http://schemas.microsoft.com/exchange/services/2006/types");
					suggestionsOptionsWriter.DH(writer, value.ED) ;
				}
			}
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Writes an SOJ in this fixed order: ItemShape, SyncFolderId, SyncState, an optional Ignore
	/// list, MaxChangesReturned, then SyncScope when FC is set.
	/// </summary>
	internal class VLK : XPR<SOJ>
	{
		private QTK baseWriter;
		private MTK itemShapeWriter;
		private XER syncFolderIdWriter;
		private ZBR ignoredItemWriter;
		public VLK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = QTK.CH (null, xmlNamespace);
		}
		public static VLK CH (string elementName, string xmlNamespace)
		{
			VLK serializer = NA.Z<VLK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new VLK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, SOJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			if (value.HK != null)
			{
				itemShapeWriter =  MTK.CH("ItemShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				itemShapeWriter.DH(writer, value.HK) ;
			}
			if (value.WC != null)
			{
				syncFolderIdWriter =  XER.CH("SyncFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				syncFolderIdWriter.DH(writer, value.WC) ;
			}
			// RC and JC are passed to ValueWriter.J on every call, while SC depends on FC. The
			// null checks apply only to the nested objects and the Ignore list.
			ValueWriter.J (writer, value.RC, "SyncState", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			if (value.KC != null)
			{
				// Ignore is opened for any non-null KC, and each UIK inside is written as an
				// ItemId in the "types" namespace.
				writer.WriteStartElement ("m", "Ignore", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (UIK itemId in value.KC)
				{
					ignoredItemWriter =  ZBR.CH("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
					ignoredItemWriter.DH(writer, itemId) ;
				}
				writer.WriteEndElement ();
			}
			ValueWriter.J (writer, value.JC, "MaxChangesReturned", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			if (value.FC)
			{
				ValueWriter.J (writer, value.SC, "SyncScope", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			}
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Writes an FOJ with FolderShape, SyncFolderId and SyncState in the same positions as VLK. It
	/// has no ignore list, change limit or scope.
	/// </summary>
	internal class XLK : XPR<FOJ>
	{
		private QTK baseWriter;
		private XTK folderShapeWriter;
		private XER syncFolderIdWriter;
		public XLK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = QTK.CH (null, xmlNamespace);
		}
		public static XLK CH (string elementName, string xmlNamespace)
		{
			XLK serializer = NA.Z<XLK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new XLK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, FOJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			if (value.DC != null)
			{
				folderShapeWriter =  XTK.CH("FolderShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				folderShapeWriter.DH(writer, value.DC) ;
			}
			if (value.WC != null)
			{
				syncFolderIdWriter =  XER.CH("SyncFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				syncFolderIdWriter.DH(writer, value.WC) ;
			}
			ValueWriter.J (writer, value.RC, "SyncState", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Writes a DOJ: an optional SubscriptionIds list of plain strings, then ConnectionTimeout with
	/// no check.
	/// </summary>
	internal class QLK : XPR<DOJ>
	{
		private QTK baseWriter;
		public QLK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = QTK.CH (null, xmlNamespace);
		}
		public static QLK CH (string elementName, string xmlNamespace)
		{
			QLK serializer = NA.Z<QLK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new QLK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, DOJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			// Each string becomes a SubscriptionId in the "types" namespace inside a wrapper in
			// the "messages" namespace. A non-null empty YC still yields an empty wrapper.
			if (value.YC != null)
			{
				writer.WriteStartElement ("m", "SubscriptionIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (string subscriptionId in value.YC)
				{
					ValueWriter.J (writer, subscriptionId, "SubscriptionId", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
				}
				writer.WriteEndElement ();
			}
			ValueWriter.J (writer, value.ZC, "ConnectionTimeout", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Writes a COJ as SubscriptionId followed by Watermark; both are written on every call.
	/// </summary>
	internal class ELK : XPR<COJ>
	{
		private QTK baseWriter;
		public ELK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = QTK.CH (null, xmlNamespace);
		}
		public static ELK CH (string elementName, string xmlNamespace)
		{
			ELK serializer = NA.Z<ELK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new ELK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, COJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			ValueWriter.J (writer, value.TC, "SubscriptionId", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			ValueWriter.J (writer, value.NC, "Watermark", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Writes a YOJ carrying only a SubscriptionId after the base content.
	/// </summary>
	internal class WMK : XPR<YOJ>
	{
		private QTK baseWriter;
		public WMK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = QTK.CH (null, xmlNamespace);
		}
		public static WMK CH (string elementName, string xmlNamespace)
		{
			WMK serializer = NA.Z<WMK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new WMK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, YOJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			ValueWriter.J (writer, value.TC, "SubscriptionId", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	/// <summary>
	/// Writes a ZOJ whose AC holds one of three request kinds. The child writer and element name
	/// are chosen from AC's exact runtime type.
	/// </summary>
	internal class RMK : XPR<ZOJ>
	{
		private QTK baseWriter;
		private LZK pushSubscriptionWriter;
		private AZK pullSubscriptionWriter;
		private TZK streamingSubscriptionWriter;
		public RMK (string elementName, string xmlNamespace) : base (elementName, xmlNamespace)	{
			baseWriter = QTK.CH (null, xmlNamespace);
		}
		public static RMK CH (string elementName, string xmlNamespace)
		{
			RMK serializer = NA.Z<RMK> (xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new RMK (elementName, xmlNamespace);
				NA.T (serializer);
			}
			return serializer;
		}
		public override void DH (XmlWriter writer, ZOJ value)
		{
			if (ElementName != null)
				writer.WriteStartElement (WBR.O (XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH (writer, value);
			if (value.AC != null)
			{
				// VLJ maps to PushSubscriptionRequest, ILJ to PullSubscriptionRequest and GLJ to
				// StreamingSubscriptionRequest. Any other type, including a subclass of these,
				// writes nothing for AC, but the surrounding element is still closed as usual.
				if (value.AC.GetType () == typeof(VLJ))
				{
					pushSubscriptionWriter =  LZK.CH("PushSubscriptionRequest", "http://schemas.microsoft.com/exchange/services/2006/messages");
					pushSubscriptionWriter.DH(writer, (VLJ)value.AC) ;
				}
				if (value.AC.GetType () == typeof(ILJ))
				{
					pullSubscriptionWriter =  AZK.CH("PullSubscriptionRequest", "http://schemas.microsoft.com/exchange/services/2006/messages");
					pullSubscriptionWriter.DH(writer, (ILJ)value.AC) ;
				}
				if (value.AC.GetType () == typeof(GLJ))
				{
					streamingSubscriptionWriter =  TZK.CH("StreamingSubscriptionRequest", "http://schemas.microsoft.com/exchange/services/2006/messages");
					streamingSubscriptionWriter.DH(writer, (GLJ)value.AC) ;
				}
			}
			if (ElementName != null)
				writer.WriteEndElement ();
		}
	}
	
}
