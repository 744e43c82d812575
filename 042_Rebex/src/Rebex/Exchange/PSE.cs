/*
 * Writes response objects as XML onto an XmlWriter, using one writer class per object type that
 * derives from UTE<T> and overrides JB. Each class has a static YB that asks HO.Q for an instance
 * under the key namespace + "/" + element name, and builds and registers one with HO.M when none
 * comes back. Response writers first pass the object to a base writer (EWE, RSE or PSE) created
 * with a null element name, so the inherited fields are written inline inside the same wrapper.
 * After that, nested objects go to other writers fetched through YB at write time, and simple
 * values go through ValueWriter.J.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

using Rebex.Net;
using Rebex.Mail;
using System.Net.Security;
using System.IO.Compression;
using System.Security;
using System.Security.Principal;

#pragma warning disable 0108			// new keyword hiding
#pragma warning disable 1591			// missing comments

namespace Rebex.Exchange
{
	#region XML class mappings

	/// <summary>
	/// Writes the fields shared by item and folder events: the base fields from RSE, a TimeStamp,
	/// one item id or folder id, and a parent folder id. NSE and XSE get an instance of this class
	/// with a null element name, so these fields come first inside their own elements.
	/// </summary>
	internal class PSE : UTE<AXT>
	{
		/// <summary>
		/// Created once in the constructor with a null element name, so RSE writes its fields
		/// inline within this writer's element and opens no element of its own.
		/// </summary>
		private RSE baseMapper;			// Base type
		/// <summary>
		/// Reassigned inside JB right before each use, so it only holds the writer fetched last and
		/// carries nothing over from one call to the next.
		/// </summary>
		private LWE itemIdMapper;			// Item ID
		/// <summary>
		/// Both the FolderId branch and the ParentFolderId branch assign this field, so after a
		/// call it holds whichever writer ran last.
		/// </summary>
		private LJE folderIdMapper;			// Folder ID or parent folder ID

		/// <summary>
		/// The element name may be null. JB then writes no start or end element, only the child
		/// elements.
		/// </summary>
		public PSE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseMapper = RSE.YB(null, xmlNamespace);
		}

		/// <summary>
		/// The lookup key joins namespace, "/" and element name. For a null element name the key
		/// ends in a bare "/", because C# string concatenation treats null as empty. A new instance
		/// is created and handed to HO.M only when HO.Q returns null.
		/// </summary>
		public static PSE YB(string elementName, string xmlNamespace)
		{
			PSE mapper = HO.Q<PSE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new PSE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		/// <summary>
		/// Child elements come out in statement order. With L a BLT and C set, the output is
		/// TimeStamp, ItemId, ParentFolderId. With L a BCT and C null, it is TimeStamp, FolderId.
		/// </summary>
		public override void JB(System.Xml.XmlWriter writer, AXT o)
		{
			if (this.ElementName != null)
			{
				// The prefix comes from OTE.KV for this writer's namespace. The child element
				// names below use the types namespace whatever this writer's own namespace is.
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			// Runs first so the inherited fields come before the elements added here.
			baseMapper.JB(writer, o);

			// Written with no presence check, unlike the id elements that follow.
			ValueWriter.J(writer, o.J, "TimeStamp", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);

			if (o.L != null)
			{
				// Compares the exact runtime type. A subclass of BLT or BCT, or any other type in
				// L, matches neither branch, and then no id element is written.
				if (o.L.GetType() == typeof(BLT))
				{
					itemIdMapper = LWE.YB("ItemId", @"http://schemas.microsoft.com/exchange/services/2006/types");
					itemIdMapper.JB(writer, (BLT)o.L);
				}
				// The two checks are separate ifs, but an object has only one runtime type, so at
				// most one of them writes.
				if (o.L.GetType() == typeof(BCT))
				{
					folderIdMapper = LJE.YB("FolderId", @"http://schemas.microsoft.com/exchange/services/2006/types");
					folderIdMapper.JB(writer, (BCT)o.L);
				}
			}
			// Does not depend on L: the parent folder id is written whenever C is non-null,
			// through the same writer type as FolderId but under the name ParentFolderId.
			if (o.C != null)
			{
				folderIdMapper = LJE.YB("ParentFolderId", @"http://schemas.microsoft.com/exchange/services/2006/types");
				folderIdMapper.JB(writer, o.C);
			}
			
			// Uses the same null test as the start, so start and end elements always balance.
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes an event that records a previous location. It emits everything PSE writes, then the
	/// old item id or old folder id, then the old parent folder id.
	/// </summary>
	internal class NSE : UTE<OXT>
	{
		/// <summary>
		/// A PSE with a null element name, so the timestamp and current ids are written inside this
		/// writer's element and come before the old ids.
		/// </summary>
		private PSE baseMapper;			// Timestamp and item ID or folder ID
		private LJE folderIdMapper;			// Folder ID or parent folder ID
		private LWE itemIdMapper;			// Item ID

		public NSE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseMapper = PSE.YB(null, xmlNamespace);
		}

		public static NSE YB(string elementName, string xmlNamespace)
		{
			NSE mapper = HO.Q<NSE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new NSE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		/// <summary>
		/// Output order is the PSE content, then OldFolderId or OldItemId, then OldParentFolderId.
		/// For example, Q a BCT and M set gives PSE content, OldFolderId, OldParentFolderId.
		/// </summary>
		public override void JB(System.Xml.XmlWriter writer, OXT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			// o is passed where PSE.JB expects an AXT.
			baseMapper.JB(writer, o);

			if (o.Q != null)
			{
				// Uses the same exact-type rule as PSE. If Q has any other runtime type, no old id
				// element is written.
				if (o.Q.GetType() == typeof(BCT))
				{
					folderIdMapper = LJE.YB("OldFolderId", @"http://schemas.microsoft.com/exchange/services/2006/types");
					folderIdMapper.JB(writer, (BCT)o.Q);
				}
				if (o.Q.GetType() == typeof(BLT))
				{
					itemIdMapper = LWE.YB("OldItemId", @"http://schemas.microsoft.com/exchange/services/2006/types");
					itemIdMapper.JB(writer, (BLT)o.Q);
				}
			}
			// Written whenever M is non-null, whichever branch above ran.
			if (o.M != null)
			{
				folderIdMapper = LJE.YB("OldParentFolderId", @"http://schemas.microsoft.com/exchange/services/2006/types");
				folderIdMapper.JB(writer, o.M);
			}
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a folder event: the PSE content followed by an optional unread count.
	/// </summary>
	internal class XSE : UTE<KIT>
	{
		private PSE baseMapper;			// Timestamp and item ID or folder ID

		public XSE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseMapper = PSE.YB(null, xmlNamespace);
		}

		public static XSE YB(string elementName, string xmlNamespace)
		{
			XSE mapper = HO.Q<XSE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new XSE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, KIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			baseMapper.JB(writer, o);

			// N is the presence flag for B. When N is false, UnreadCount is left out altogether.
			// When N is true, a count of 0 is still written.
			if (o.N)
			{
				ValueWriter.J(writer, o.B, "UnreadCount", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a response message holding notifications, the ids of failed subscriptions and an
	/// optional connection status, after the common response fields that EWE writes.
	/// </summary>
	internal class ISE : UTE<VIT>
	{
		/// <summary>
		/// Created with a null element name, so the common response fields land inline inside this
		/// writer's element.
		/// </summary>
		private EWE baseMapper;			// Response message
		private SSE notificationMapper;			// Notification

		public ISE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseMapper = EWE.YB(null, xmlNamespace);
		}

		public static ISE YB(string elementName, string xmlNamespace)
		{
			ISE mapper = HO.Q<ISE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new ISE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, VIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			baseMapper.JB(writer, o);

			// A null BT leaves out the Notifications wrapper, while an empty list still writes an
			// empty Notifications element. With three entries, one wrapper holds three
			// Notification children in list order.
			if (o.BT != null)
			{
				// The wrapper uses the literal prefix "m" and the messages namespace, while each
				// child goes in the types namespace.
				writer.WriteStartElement("m", "Notifications", @"http://schemas.microsoft.com/exchange/services/2006/messages");
				for (int i = 0; i < o.BT.Count; i++)
				{
					// Fetched inside the loop, so YB runs once per entry, and every iteration asks
					// for the same key.
					notificationMapper = SSE.YB("Notification", @"http://schemas.microsoft.com/exchange/services/2006/types");
					notificationMapper.JB(writer, o.BT[i]);
				}
				writer.WriteEndElement();
			}
			// Follows the same null-versus-empty rule as Notifications. Two ids give two
			// SubscriptionId elements inside one ErrorSubscriptionIds.
			if (o.ST != null)
			{
				writer.WriteStartElement("m", "ErrorSubscriptionIds", @"http://schemas.microsoft.com/exchange/services/2006/messages");
				for (int i = 0; i < o.ST.Count; i++)
				{
					ValueWriter.J(writer, o.ST[i], "SubscriptionId", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
				}
				writer.WriteEndElement();
			}
			// PT controls RT: when PT is false, ConnectionStatus is not written.
			if (o.PT)
			{
				ValueWriter.J(writer, o.RT, "ConnectionStatus", @"http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			}
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a response message that holds at most one notification, after the common response
	/// fields.
	/// </summary>
	internal class USE : UTE<EIT>
	{
		private EWE baseMapper;			// Response message
		private SSE notificationMapper;			// Notification

		public USE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseMapper = EWE.YB(null, xmlNamespace);
		}

		public static USE YB(string elementName, string xmlNamespace)
		{
			USE mapper = HO.Q<USE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new USE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, EIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			baseMapper.JB(writer, o);

			// Unlike ISE, the single Notification has no wrapper, and its name is placed in the
			// messages namespace, not the types namespace.
			if (o.MT != null)
			{
				notificationMapper = SSE.YB("Notification", @"http://schemas.microsoft.com/exchange/services/2006/messages");
				notificationMapper.JB(writer, o.MT);
			}
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a response carrying a subscription id and a watermark after the common response
	/// fields.
	/// </summary>
	internal class ZSE : UTE<TIT>
	{
		private EWE baseMapper;			// Response message

		public ZSE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseMapper = EWE.YB(null, xmlNamespace);
		}

		public static ZSE YB(string elementName, string xmlNamespace)
		{
			ZSE mapper = HO.Q<ZSE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new ZSE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, TIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			baseMapper.JB(writer, o);

			// Both values are written with no presence check, SubscriptionId first and Watermark
			// second, in the messages namespace.
			ValueWriter.J(writer, o.NT, "SubscriptionId", @"http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			ValueWriter.J(writer, o.XT, "Watermark", @"http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a response carrying time zone definitions and passes the definitions to OSE.
	/// </summary>
	internal class ASE : UTE<WIT>
	{
		private EWE baseMapper;			// Response message
		private OSE timeZoneDefinitionsMapper;			// Time zone definitions

		public ASE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseMapper = EWE.YB(null, xmlNamespace);
		}

		public static ASE YB(string elementName, string xmlNamespace)
		{
			ASE mapper = HO.Q<ASE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new ASE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, WIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			baseMapper.JB(writer, o);

			// Left out when IT is null. Otherwise OSE opens a TimeZoneDefinitions element around
			// the definitions.
			if (o.IT != null)
			{
				timeZoneDefinitionsMapper = OSE.YB("TimeZoneDefinitions", @"http://schemas.microsoft.com/exchange/services/2006/messages");
				timeZoneDefinitionsMapper.JB(writer, o.IT);
			}
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a set of time zone definitions. It has no base writer, so only the matching entries
	/// appear inside its element.
	/// </summary>
	internal class OSE : UTE<DIT>
	{
		private WGE timeZoneDefinitionMapper;			// Time zone definition

		public OSE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static OSE YB(string elementName, string xmlNamespace)
		{
			OSE mapper = HO.Q<OSE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new OSE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, DIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			// A null D leaves the element empty. Each entry is tested by exact runtime type, and
			// only QFT entries are written, as TimeZoneDefinition through WGE. Other entries are
			// skipped without notice, and a null entry makes GetType throw NullReferenceException.
			if (o.D != null)
			{
				for (int i = 0; i < o.D.Length; i++)
				{
					if (o.D[i].GetType() == typeof(QFT))
					{
						timeZoneDefinitionMapper = WGE.YB("TimeZoneDefinition", @"http://schemas.microsoft.com/exchange/services/2006/types");
						timeZoneDefinitionMapper.JB(writer, (QFT)o.D[i]);
					}
				}
			}
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a list-expansion response: the common response fields, five optional paging values,
	/// then the expansion passed to VRE.
	/// </summary>
	internal class KRE : UTE<JIT>
	{
		private EWE baseMapper;			// Response message
		private VRE expansionMapper;			// Mailboxes in DL

		public KRE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseMapper = EWE.YB(null, xmlNamespace);
		}

		public static KRE YB(string elementName, string xmlNamespace)
		{
			KRE mapper = HO.Q<KRE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new KRE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, JIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			baseMapper.JB(writer, o);

			// Each paging value has its own boolean that decides whether it appears. For example,
			// with AT true and KW false, IndexedPagingOffset is written and NumeratorOffset is
			// not. These values pass ZTE.J to ValueWriter.J, not ZTE.D.
			if (o.AT)
			{
				ValueWriter.J(writer, o.ZT, "IndexedPagingOffset", @"http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.J);
			}
			if (o.KW)
			{
				ValueWriter.J(writer, o.OT, "NumeratorOffset", @"http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.J);
			}
			if (o.EW)
			{
				ValueWriter.J(writer, o.VW, "AbsoluteDenominator", @"http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.J);
			}
			if (o.CT)
			{
				ValueWriter.J(writer, o.GT, "IncludesLastItemInRange", @"http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.J);
			}
			if (o.WW)
			{
				ValueWriter.J(writer, o.TW, "TotalItemsInView", @"http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.J);
			}
			// Left out when UT is null. VRE repeats the paging values inside DLExpansion, in the
			// types namespace.
			if (o.UT != null)
			{
				expansionMapper = VRE.YB("DLExpansion", @"http://schemas.microsoft.com/exchange/services/2006/messages");
				expansionMapper.JB(writer, o.UT);
			}
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes the DLExpansion content: the same five paging values as KRE but in the types
	/// namespace, followed by the mailbox entries.
	/// </summary>
	internal class VRE : UTE<YIT>
	{
		private DJE mailboxMapper;			// Mailbox

		public VRE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static VRE YB(string elementName, string xmlNamespace)
		{
			VRE mapper = HO.Q<VRE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new VRE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, YIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			if (o.L)
			{
				ValueWriter.J(writer, o.J, "IndexedPagingOffset", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			}
			if (o.Q)
			{
				ValueWriter.J(writer, o.C, "NumeratorOffset", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			}
			if (o.B)
			{
				ValueWriter.J(writer, o.M, "AbsoluteDenominator", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			}
			if (o.I)
			{
				ValueWriter.J(writer, o.N, "IncludesLastItemInRange", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			}
			if (o.O)
			{
				ValueWriter.J(writer, o.U, "TotalItemsInView", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			}
			// Only entries whose exact type is HCT are written, as Mailbox elements through DJE,
			// in array order. Other types are skipped, and a null entry makes GetType throw.
			if (o.D != null)
			{
				for (int i = 0; i < o.D.Length; i++)
				{
					if (o.D[i].GetType() == typeof(HCT))
					{
						mailboxMapper = DJE.YB("Mailbox", @"http://schemas.microsoft.com/exchange/services/2006/types");
						mailboxMapper.JB(writer, (HCT)o.D[i]);
					}
				}
			}
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a response carrying audio data after the common response fields.
	/// </summary>
	internal class ERE : UTE<LIT>
	{
		private EWE baseMapper;			// Response message

		public ERE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseMapper = EWE.YB(null, xmlNamespace);
		}

		public static ERE YB(string elementName, string xmlNamespace)
		{
			ERE mapper = HO.Q<ERE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new ERE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, LIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			baseMapper.JB(writer, o);

			// DW is written as AudioData with no presence check.
			ValueWriter.J(writer, o.DW, "AudioData", @"http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a response carrying a list of prompt names after the common response fields.
	/// </summary>
	internal class TRE : UTE<GIT>
	{
		private EWE baseMapper;			// Response message

		public TRE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseMapper = EWE.YB(null, xmlNamespace);
		}

		public static TRE YB(string elementName, string xmlNamespace)
		{
			TRE mapper = HO.Q<TRE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new TRE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, GIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			baseMapper.JB(writer, o);

			// A null JW leaves out PromptNames, and an empty array writes an empty wrapper. Each
			// string becomes a String element in the types namespace, inside a wrapper in the
			// messages namespace.
			if (o.JW != null)
			{
				writer.WriteStartElement("m", "PromptNames", @"http://schemas.microsoft.com/exchange/services/2006/messages");
				for (int i = 0; i < o.JW.Length; i++)
				{
					ValueWriter.J(writer, o.JW[i], "String", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
				}
				writer.WriteEndElement();
			}
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Adds nothing beyond the common response fields: JB writes only what EWE writes, wrapped in
	/// this writer's element when it has a name.
	/// </summary>
	internal class WRE : UTE<CIT>
	{
		private EWE baseMapper;			// Response message

		public WRE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseMapper = EWE.YB(null, xmlNamespace);
		}

		public static WRE YB(string elementName, string xmlNamespace)
		{
			WRE mapper = HO.Q<WRE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new WRE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, CIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			baseMapper.JB(writer, o);

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Like WRE, writes only the EWE response fields, optionally wrapped.
	/// </summary>
	internal class DRE : UTE<QIT>
	{
		private EWE baseMapper;			// Response message

		public DRE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseMapper = EWE.YB(null, xmlNamespace);
		}

		public static DRE YB(string elementName, string xmlNamespace)
		{
			DRE mapper = HO.Q<DRE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new DRE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, QIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			baseMapper.JB(writer, o);

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes only the common response fields from EWE, inside an optional element of its own.
	/// </summary>
	internal class JRE : UTE<HIT>
	{
		private EWE baseMapper;			// Response message

		public JRE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseMapper = EWE.YB(null, xmlNamespace);
		}

		public static JRE YB(string elementName, string xmlNamespace)
		{
			JRE mapper = HO.Q<JRE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new JRE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, HIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			baseMapper.JB(writer, o);

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a response carrying phone call information, passing that part to LRE.
	/// </summary>
	internal class YRE : UTE<FIT>
	{
		private EWE baseMapper;			// Response message
		private LRE phoneCallInformationMapper;			// Phone call information

		public YRE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseMapper = EWE.YB(null, xmlNamespace);
		}

		public static YRE YB(string elementName, string xmlNamespace)
		{
			YRE mapper = HO.Q<YRE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new YRE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, FIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			baseMapper.JB(writer, o);

			// Left out when YW is null.
			if (o.YW != null)
			{
				phoneCallInformationMapper = LRE.YB("PhoneCallInformation", @"http://schemas.microsoft.com/exchange/services/2006/messages");
				phoneCallInformationMapper.JB(writer, o.YW);
			}
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes phone call state fields. It has no base writer.
	/// </summary>
	internal class LRE : UTE<MIT>
	{
		public LRE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static LRE YB(string elementName, string xmlNamespace)
		{
			LRE mapper = HO.Q<LRE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new LRE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, MIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			// PhoneCallState, ConnectionFailureCause and SIPResponseText are written in this order
			// with no checks. SIPResponseCode follows only when Q is true.
			ValueWriter.J(writer, o.D, "PhoneCallState", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, o.J, "ConnectionFailureCause", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, o.L, "SIPResponseText", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (o.Q)
			{
				ValueWriter.J(writer, o.C, "SIPResponseCode", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a response carrying a phone call identifier, passing that part to CRE.
	/// </summary>
	internal class GRE : UTE<BIT>
	{
		private EWE baseMapper;			// Response message
		private CRE phoneCallIdMapper;			// Phone call identifier

		public GRE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseMapper = EWE.YB(null, xmlNamespace);
		}

		public static GRE YB(string elementName, string xmlNamespace)
		{
			GRE mapper = HO.Q<GRE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new GRE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, BIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			baseMapper.JB(writer, o);

			if (o.LW != null)
			{
				phoneCallIdMapper = CRE.YB("PhoneCallId", @"http://schemas.microsoft.com/exchange/services/2006/messages");
				phoneCallIdMapper.JB(writer, o.LW);
			}
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a single Id child for a phone call identifier.
	/// </summary>
	internal class CRE : UTE<SIT>
	{
		public CRE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static CRE YB(string elementName, string xmlNamespace)
		{
			CRE mapper = HO.Q<CRE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new CRE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, SIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			// Written with ZTE.J, like the paging values in KRE.
			ValueWriter.J(writer, o.D, "Id", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes one recipient's response: the common response fields, then an optional MailTips
	/// element written by HRE.
	/// </summary>
	internal class QRE : UTE<RIT>
	{
		private EWE baseMapper;			// Response message
		private HRE mailTipsMapper;			// MailTips

		public QRE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseMapper = EWE.YB(null, xmlNamespace);
		}

		public static QRE YB(string elementName, string xmlNamespace)
		{
			QRE mapper = HO.Q<QRE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new QRE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, RIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			baseMapper.JB(writer, o);

			// Left out when GW is null.
			if (o.GW != null)
			{
				mailTipsMapper = HRE.YB("MailTips", @"http://schemas.microsoft.com/exchange/services/2006/messages");
				mailTipsMapper.JB(writer, o.GW);
			}
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes the mail tips for one recipient: the recipient address, pending tips, out-of-office
	/// data, then a set of optional values, each with its own flag.
	/// </summary>
	internal class HRE : UTE<PIT>
	{
		private DJE recipientAddressMapper;			// Recipient address
		private FRE outOfOfficeMapper;			// Out of office reply

		public HRE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static HRE YB(string elementName, string xmlNamespace)
		{
			HRE mapper = HO.Q<HRE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new HRE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, PIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			// The recipient address goes through DJE, the same writer used for Mailbox elsewhere
			// in this file, but is named RecipientAddress.
			if (o.D != null)
			{
				recipientAddressMapper = DJE.YB("RecipientAddress", @"http://schemas.microsoft.com/exchange/services/2006/types");
				recipientAddressMapper.JB(writer, o.D);
			}
			// PendingMailTips and, further down, CustomMailTip are passed to ValueWriter.J with no
			// presence check.
			ValueWriter.J(writer, o.J, "PendingMailTips", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (o.L != null)
			{
				outOfOfficeMapper = FRE.YB("OutOfOffice", @"http://schemas.microsoft.com/exchange/services/2006/types");
				outOfOfficeMapper.JB(writer, o.L);
			}
			// Each value below needs its own flag: Q for MailboxFull, N for TotalMemberCount, U
			// for ExternalMemberCount, KV for MaxMessageSize, EV for DeliveryRestricted, WV for
			// IsModerated, JV for InvalidRecipient and LV for Scope. A cleared flag drops only its
			// own element.
			if (o.Q)
			{
				ValueWriter.J(writer, o.C, "MailboxFull", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			ValueWriter.J(writer, o.M, "CustomMailTip", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (o.N)
			{
				ValueWriter.J(writer, o.B, "TotalMemberCount", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (o.U)
			{
				ValueWriter.J(writer, o.I, "ExternalMemberCount", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (o.KV)
			{
				ValueWriter.J(writer, o.O, "MaxMessageSize", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (o.EV)
			{
				ValueWriter.J(writer, o.VV, "DeliveryRestricted", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (o.WV)
			{
				ValueWriter.J(writer, o.TV, "IsModerated", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (o.JV)
			{
				ValueWriter.J(writer, o.DV, "InvalidRecipient", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (o.LV)
			{
				ValueWriter.J(writer, o.YV, "Scope", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes out-of-office data: an optional ReplyBody through MRE, then an optional Duration
	/// through BRE.
	/// </summary>
	internal class FRE : UTE<NIT>
	{
		private MRE replyBodyMapper;			// Reply body
		private BRE durationMapper;			// Duration

		public FRE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static FRE YB(string elementName, string xmlNamespace)
		{
			FRE mapper = HO.Q<FRE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new FRE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, NIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			// Each part is written only when it is non-null. When both are null, only the wrapper
			// (if named) is written.
			if (o.D != null)
			{
				replyBodyMapper = MRE.YB("ReplyBody", @"http://schemas.microsoft.com/exchange/services/2006/types");
				replyBodyMapper.JB(writer, o.D);
			}
			if (o.J != null)
			{
				durationMapper = BRE.YB("Duration", @"http://schemas.microsoft.com/exchange/services/2006/types");
				durationMapper.JB(writer, o.J);
			}
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a reply body as two children: lang, then Message.
	/// </summary>
	internal class MRE : UTE<XIT>
	{
		public MRE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static MRE YB(string elementName, string xmlNamespace)
		{
			MRE mapper = HO.Q<MRE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new MRE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, XIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			// lang uses ZTE.J and Message uses ZTE.D. Both are written with no presence check.
			ValueWriter.J(writer, o.J, "lang", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			ValueWriter.J(writer, o.D, "Message", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a time span as StartTime followed by EndTime. Both are always passed to
	/// ValueWriter.J.
	/// </summary>
	internal class BRE : UTE<IIT>
	{
		public BRE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static BRE YB(string elementName, string xmlNamespace)
		{
			BRE mapper = HO.Q<BRE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new BRE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, IIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			ValueWriter.J(writer, o.D, "StartTime", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, o.J, "EndTime", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a response that groups several per-recipient mail tip responses after the common
	/// response fields.
	/// </summary>
	internal class SRE : UTE<UIT>
	{
		private EWE baseMapper;			// Response message
		private QRE mailTipMapper;			// MailTip

		public SRE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseMapper = EWE.YB(null, xmlNamespace);
		}

		public static SRE YB(string elementName, string xmlNamespace)
		{
			SRE mapper = HO.Q<SRE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new SRE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, UIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			baseMapper.JB(writer, o);

			// A null IE leaves out ResponseMessages. Otherwise each array entry is written through
			// QRE in order, and an empty array writes an empty wrapper.
			if (o.IE != null)
			{
				writer.WriteStartElement("m", "ResponseMessages", @"http://schemas.microsoft.com/exchange/services/2006/messages");
				for (int i = 0; i < o.IE.Length; i++)
				{
					mailTipMapper = QRE.YB("", @"http://schemas.microsoft.com/exchange/services/2006/messages");
					mailTipMapper.JB(writer, o.IE[i]);
				}
				writer.WriteEndElement();
			}
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a response carrying a password expiration date after the common response fields.
	/// </summary>
	internal class RRE : UTE<ZIT>
	{
		private EWE baseMapper;			// Response message

		public RRE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseMapper = EWE.YB(null, xmlNamespace);
		}

		public static RRE YB(string elementName, string xmlNamespace)
		{
			RRE mapper = HO.Q<RRE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new RRE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, ZIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			baseMapper.JB(writer, o);

			// Written in the messages namespace with no presence check.
			ValueWriter.J(writer, o.CW, "PasswordExpirationDate", @"http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.D);
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a name resolution response: the common response fields, then an optional
	/// ResolutionSet written by NRE.
	/// </summary>
	internal class PRE : UTE<AIT>
	{
		private EWE baseMapper;			// Response message
		private NRE resolutionSetMapper;			// Resolution set

		public PRE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseMapper = EWE.YB(null, xmlNamespace);
		}

		public static PRE YB(string elementName, string xmlNamespace)
		{
			PRE mapper = HO.Q<PRE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new PRE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, AIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			baseMapper.JB(writer, o);

			if (o.QW != null)
			{
				resolutionSetMapper = NRE.YB("ResolutionSet", @"http://schemas.microsoft.com/exchange/services/2006/messages");
				resolutionSetMapper.JB(writer, o.QW);
			}
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a resolution set: five optional paging values in the types namespace, then Resolution
	/// entries.
	/// </summary>
	internal class NRE : UTE<OIT>
	{
		private XRE resolutionMapper;			// Resolution

		public NRE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static NRE YB(string elementName, string xmlNamespace)
		{
			NRE mapper = HO.Q<NRE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new NRE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, OIT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			if (o.L)
			{
				ValueWriter.J(writer, o.J, "IndexedPagingOffset", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			}
			if (o.Q)
			{
				ValueWriter.J(writer, o.C, "NumeratorOffset", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			}
			if (o.B)
			{
				ValueWriter.J(writer, o.M, "AbsoluteDenominator", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			}
			if (o.I)
			{
				ValueWriter.J(writer, o.N, "IncludesLastItemInRange", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			}
			if (o.O)
			{
				ValueWriter.J(writer, o.U, "TotalItemsInView", @"http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			}
			// Only entries whose exact type is KUT are written, each as Resolution through XRE.
			// Other entries are skipped, and a null entry makes GetType throw.
			if (o.D != null)
			{
				for (int i = 0; i < o.D.Length; i++)
				{
					if (o.D[i].GetType() == typeof(KUT))
					{
						resolutionMapper = XRE.YB("Resolution", @"http://schemas.microsoft.com/exchange/services/2006/types");
						resolutionMapper.JB(writer, (KUT)o.D[i]);
					}
				}
			}
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes one resolution: a Mailbox through DJE, then a Contact through BGE.
	/// </summary>
	internal class XRE : UTE<KUT>
	{
		private DJE mailboxMapper;			// Mailbox
		private BGE contactMapper;			// Contact

		public XRE(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static XRE YB(string elementName, string xmlNamespace)
		{
			XRE mapper = HO.Q<XRE>(xmlNamespace + "/" + elementName);
			if (mapper == null)
			{
				mapper = new XRE(elementName, xmlNamespace);
				HO.M(mapper);
			}
			return mapper;
		}

		public override void JB(System.Xml.XmlWriter writer, KUT o)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, 
					this.XmlNamespace);
			}
			
			// Each child is written only when non-null, so a resolution with no contact writes
			// only Mailbox.
			if (o.D != null)
			{
				mailboxMapper = DJE.YB("Mailbox", @"http://schemas.microsoft.com/exchange/services/2006/types");
				mailboxMapper.JB(writer, o.D);
			}
			if (o.J != null)
			{
				contactMapper = BGE.YB("Contact", @"http://schemas.microsoft.com/exchange/services/2006/types");
				contactMapper.JB(writer, o.J);
			}
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	#endregion
}
