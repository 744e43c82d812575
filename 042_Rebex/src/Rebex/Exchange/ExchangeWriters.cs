/*
 * Serializes request and value objects into XML elements in the Exchange Web Services messages and
 * types namespaces, with one writer class per data type. Every writer derives from UTE<T> and is
 * obtained through its static YB factory. YB returns what HO.Q yields for the key namespace + "/"
 * + element name, or else builds a new writer and passes it to HO.M. JB opens an element named
 * ElementName, under the prefix from OTE.KV, only when that name is non-null; it then writes the
 * fields in a fixed order and closes the element again. Composite writers fetch child writers
 * through their YB factories while writing and pass them the nested data, so the writers nest the
 * same way the objects do.
 */
using System;
using System.Xml;
using Rebex.Net;

namespace Rebex.Exchange
{
	/// <summary>
	/// Writes a KYW: first the fields handled by the UZE base writer, then an m:Items list with one
	/// t:Item element per EEW entry.
	/// </summary>
	internal class PET : UTE<KYW>
	{
		/// <summary>
		/// Created in the constructor with a null element name; in the writers shown here, a null
		/// name means no wrapping element is emitted.
		/// </summary>
		private UZE baseWriter;

		/// <summary>
		/// Reassigned from XZE.YB on every loop pass, so after a call it holds the writer used for
		/// the last item.
		/// </summary>
		private XZE itemWriter;

		public PET(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseWriter = UZE.YB(null, xmlNamespace);
		}

		/// <summary>
		/// Example: YB("Item", ns) looks up ns + "/Item". When HO.Q returns null, a new PET is
		/// built, handed to HO.M and returned. Otherwise the found instance is returned and the
		/// constructor does not run.
		/// </summary>
		public static PET YB(string elementName, string xmlNamespace)
		{
			PET instance = HO.Q<PET>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new PET(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, KYW data)
		{
			// With a null ElementName, the content goes straight into whatever element the caller
			// has open. The matching WriteEndElement at the end is skipped as well, which keeps
			// start and end calls balanced.
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			// Base fields are written before Items, so they come first in the output.
			baseWriter.JB(writer, data);
			// A null array leaves out the Items element entirely, while an empty array still
			// writes an empty m:Items.
			if (data.OG != null)
			{
				// The prefixes m here and t in the writers below are fixed strings, not taken from
				// OTE.KV.
				writer.WriteStartElement("m", "Items", "http://schemas.microsoft.com/exchange/services/2006/messages");
				EEW[] items = data.OG;
				foreach (EEW item in items)
				{
					itemWriter = XZE.YB("Item", "http://schemas.microsoft.com/exchange/services/2006/types");
					itemWriter.JB(writer, item);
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
	/// Writes a VYW: base fields, an optional m:FolderShape, then an m:FolderIds list. Each list
	/// entry is written as t:DistinguishedFolderId or t:FolderId according to its runtime type.
	/// </summary>
	internal class NET : UTE<VYW>
	{
		private UZE baseWriter;

		private IZE folderShapeWriter;

		private CJE distinguishedFolderIdWriter;

		private LJE folderIdWriter;

		public NET(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseWriter = UZE.YB(null, xmlNamespace);
		}

		public static NET YB(string elementName, string xmlNamespace)
		{
			NET instance = HO.Q<NET>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new NET(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, VYW data)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseWriter.JB(writer, data);
			// FolderShape is written only when data.LY is set, and it always comes before
			// FolderIds.
			if (data.LY != null)
			{
				folderShapeWriter = IZE.YB("FolderShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				folderShapeWriter.JB(writer, data.LY);
			}
			if (data.DT != null)
			{
				writer.WriteStartElement("m", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				MCT[] folderIds = data.DT;
				foreach (MCT folderId in folderIds)
				{
					// The check compares exact types rather than using is. An entry whose runtime
					// type is a subclass of RCT or BCT, or any other MCT type, matches neither
					// branch and adds nothing inside FolderIds. A null entry throws
					// NullReferenceException at GetType.
					if (folderId.GetType() == typeof(RCT))
					{
						distinguishedFolderIdWriter = CJE.YB("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						distinguishedFolderIdWriter.JB(writer, (RCT)(object)folderId);
					}
					if (folderId.GetType() == typeof(BCT))
					{
						folderIdWriter = LJE.YB("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						folderIdWriter.JB(writer, (BCT)(object)folderId);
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
	/// Writes an EYW as its data.D value through ValueWriter.D inside the optional element. IET,
	/// UET and ZET below do the same for TYW, WYW and DYW.
	/// </summary>
	internal class XET : UTE<EYW>
	{
		public XET(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static XET YB(string elementName, string xmlNamespace)
		{
			XET instance = HO.Q<XET>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new XET(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, EYW data)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			ValueWriter.D(writer, data.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class IET : UTE<TYW>
	{
		public IET(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static IET YB(string elementName, string xmlNamespace)
		{
			IET instance = HO.Q<IET>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new IET(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, TYW data)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			ValueWriter.D(writer, data.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class UET : UTE<WYW>
	{
		public UET(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static UET YB(string elementName, string xmlNamespace)
		{
			UET instance = HO.Q<UET>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new UET(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, WYW data)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			ValueWriter.D(writer, data.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class ZET : UTE<DYW>
	{
		public ZET(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static ZET YB(string elementName, string xmlNamespace)
		{
			ZET instance = HO.Q<ZET>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new ZET(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, DYW data)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			ValueWriter.D(writer, data.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a JYW whose data.D holds one of four value types. The child element name is chosen
	/// from D's exact runtime type: DYW as PrincipalName, WYW as SID, TYW as PrimarySmtpAddress and
	/// EYW as SmtpAddress.
	/// </summary>
	internal class AET : UTE<JYW>
	{
		private ZET principalNameWriter;

		private UET sidWriter;

		private IET primarySmtpAddressWriter;

		private XET smtpAddressWriter;

		public AET(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static AET YB(string elementName, string xmlNamespace)
		{
			AET instance = HO.Q<AET>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new AET(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, JYW data)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			// If D is null, or its type is none of the four, the element is written empty when it
			// has a name, and nothing is written when it has none.
			if (data.D != null)
			{
				// These are independent if statements, but a value has one runtime type, so at
				// most one branch runs.
				if (data.D.GetType() == typeof(DYW))
				{
					principalNameWriter = ZET.YB("PrincipalName", "http://schemas.microsoft.com/exchange/services/2006/types");
					principalNameWriter.JB(writer, (DYW)data.D);
				}
				if (data.D.GetType() == typeof(WYW))
				{
					sidWriter = UET.YB("SID", "http://schemas.microsoft.com/exchange/services/2006/types");
					sidWriter.JB(writer, (WYW)data.D);
				}
				if (data.D.GetType() == typeof(TYW))
				{
					primarySmtpAddressWriter = IET.YB("PrimarySmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types");
					primarySmtpAddressWriter.JB(writer, (TYW)data.D);
				}
				if (data.D.GetType() == typeof(EYW))
				{
					smtpAddressWriter = XET.YB("SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types");
					smtpAddressWriter.JB(writer, (EYW)data.D);
				}
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a YYW with four optional numeric fields, each gated by its own flag (C, M, N, U),
	/// followed by a Version value.
	/// </summary>
	internal class OET : UTE<YYW>
	{
		public OET(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static OET YB(string elementName, string xmlNamespace)
		{
			OET instance = HO.Q<OET>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new OET(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, YYW data)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			// Example: with C true and M, N and U false, the output holds MajorVersion and then
			// Version. Only the flags decide which fields appear; the value fields are not
			// inspected here.
			if (data.C)
			{
				ValueWriter.J(writer, data.L, "MajorVersion", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			}
			if (data.M)
			{
				ValueWriter.J(writer, data.Q, "MinorVersion", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			}
			if (data.N)
			{
				ValueWriter.J(writer, data.B, "MajorBuildNumber", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			}
			if (data.U)
			{
				ValueWriter.J(writer, data.I, "MinorBuildNumber", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			}
			// Version has no flag and is passed to ValueWriter.J on every call. ETT writes this
			// same element on its own.
			ValueWriter.J(writer, data.O, "Version", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes an LYW whose only content is a t:TimeZoneDefinition child, produced by WGE when
	/// data.KV is non-null.
	/// </summary>
	internal class KTT : UTE<LYW>
	{
		private WGE timeZoneDefinitionWriter;

		public KTT(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static KTT YB(string elementName, string xmlNamespace)
		{
			KTT instance = HO.Q<KTT>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new KTT(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, LYW data)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			if (data.KV != null)
			{
				timeZoneDefinitionWriter = WGE.YB("TimeZoneDefinition", "http://schemas.microsoft.com/exchange/services/2006/types");
				timeZoneDefinitionWriter.JB(writer, data.KV);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a GYW whose only content is data.VV, rendered by AET under the name ConnectingSID, so
	/// the choice among the four identifier elements is left to AET.
	/// </summary>
	internal class VTT : UTE<GYW>
	{
		private AET connectingSidWriter;

		public VTT(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static VTT YB(string elementName, string xmlNamespace)
		{
			VTT instance = HO.Q<VTT>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new VTT(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, GYW data)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			if (data.VV != null)
			{
				connectingSidWriter = AET.YB("ConnectingSID", "http://schemas.microsoft.com/exchange/services/2006/types");
				connectingSidWriter.JB(writer, data.VV);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a CYW as a single t:Version value inside the optional element.
	/// </summary>
	internal class ETT : UTE<CYW>
	{
		public ETT(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static ETT YB(string elementName, string xmlNamespace)
		{
			ETT instance = HO.Q<ETT>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new ETT(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, CYW data)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			ValueWriter.J(writer, data.O, "Version", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a QYW as two optional role lists, t:UserRoles and t:ApplicationRoles, with each entry
	/// becoming a t:Role element.
	/// </summary>
	internal class TTT : UTE<QYW>
	{
		public TTT(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static TTT YB(string elementName, string xmlNamespace)
		{
			TTT instance = HO.Q<TTT>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new TTT(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, QYW data)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			// A null array skips its wrapper, while an empty array gives an empty wrapper.
			// UserRoles is always written before ApplicationRoles.
			if (data.EV != null)
			{
				writer.WriteStartElement("t", "UserRoles", "http://schemas.microsoft.com/exchange/services/2006/types");
				string[] userRoles = data.EV;
				foreach (string role in userRoles)
				{
					ValueWriter.J(writer, role, "Role", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
				}
				writer.WriteEndElement();
			}
			if (data.TV != null)
			{
				writer.WriteStartElement("t", "ApplicationRoles", "http://schemas.microsoft.com/exchange/services/2006/types");
				string[] applicationRoles = data.TV;
				foreach (string applicationRole in applicationRoles)
				{
					ValueWriter.J(writer, applicationRole, "Role", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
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
	/// Writes an HYW as a flat run of t:String elements directly inside its own element, with no
	/// wrapper in between.
	/// </summary>
	internal class WTT : UTE<HYW>
	{
		public WTT(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static WTT YB(string elementName, string xmlNamespace)
		{
			WTT instance = HO.Q<WTT>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new WTT(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, HYW data)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			// Null and empty arrays produce the same output: the outer element, when it has a
			// name, with no children.
			if (data.WV != null)
			{
				string[] strings = data.WV;
				foreach (string text in strings)
				{
					ValueWriter.J(writer, text, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
				}
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
