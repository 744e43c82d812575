/*
 * Writes small value types (SMTP addresses, SIDs, principal names) and the structures built from
 * them to an XmlWriter, along with version info, time zone context, impersonation, management
 * roles, string arrays and folder fetch requests. Every serializer comes from its static Instance
 * method, keyed by namespace and element name. Each follows the same frame: open its own element
 * only when it has a name, write the content, then close under the same test. Single-value
 * serializers write the entity's Value as text; composite ones fetch child serializers by fixed
 * element names where they are used, and pick among alternatives by exact runtime type. Optional
 * parts are omitted when null, and version numbers are gated by flag fields.
 */
#pragma warning disable 1591

namespace Rebex.Exchange
{
	using System;
	using System.Xml;
	using System.Net.Mail;	
	
	/// <summary>
	/// Writes an SmtpAddress as bare text content. The next three serializers repeat this shape for
	/// their own types.
	/// </summary>
	internal class SmtpAddressSerializer : XmlElementSerializer<SmtpAddress>
	{
		public SmtpAddressSerializer(string elementName, string xmlNamespace)
			:
			base(elementName, xmlNamespace)
		{
		}

		/// <summary>
		/// The lookup key is namespace + "/" + elementName; PrincipalSerializer requests this one
		/// as "SmtpAddress" in the types namespace, giving "&lt;types namespace&gt;/SmtpAddress".
		/// </summary>
		public static SmtpAddressSerializer Instance(string elementName, string xmlNamespace)
		{
			SmtpAddressSerializer instance = Interner.Intern<SmtpAddressSerializer>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new SmtpAddressSerializer(elementName, xmlNamespace);
				Interner.Add(instance);
			}
			return instance;
		}

		public override void Serialize(XmlWriter writer, SmtpAddress entity)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(Util.GetPrefixOf(XmlNamespace), ElementName, XmlNamespace);
			}

			// Only the Value text is written. With a null ElementName, that text goes straight
			// into the enclosing element with no tag of its own.
			ValueWriter.WriteContent(writer, entity.Value);

			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class PrimarySmtpAddressSerializer : XmlElementSerializer<PrimarySmtpAddress>
	{
		public PrimarySmtpAddressSerializer(string elementName, string xmlNamespace)
			:
			base(elementName, xmlNamespace)
		{
		}

		public static PrimarySmtpAddressSerializer Instance(string elementName, string xmlNamespace)
		{
			PrimarySmtpAddressSerializer instance = Interner.Intern<PrimarySmtpAddressSerializer>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new PrimarySmtpAddressSerializer(elementName, xmlNamespace);
				Interner.Add(instance);
			}
			return instance;
		}

		public override void Serialize(XmlWriter writer, PrimarySmtpAddress entity)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(Util.GetPrefixOf(XmlNamespace), ElementName, XmlNamespace);
			}

			ValueWriter.WriteContent(writer, entity.Value);

			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Uses the same text-only form as SmtpAddressSerializer, here for a SID value.
	/// </summary>
	internal class SIDSerializer : XmlElementSerializer<SID>
	{
		public SIDSerializer(string elementName, string xmlNamespace)
			:
			base(elementName, xmlNamespace)
		{
		}

		public static SIDSerializer Instance(string elementName, string xmlNamespace)
		{
			SIDSerializer instance = Interner.Intern<SIDSerializer>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new SIDSerializer(elementName, xmlNamespace);
				Interner.Add(instance);
			}
			return instance;
		}

		public override void Serialize(XmlWriter writer, SID entity)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(Util.GetPrefixOf(XmlNamespace), ElementName, XmlNamespace);
			}

			ValueWriter.WriteContent(writer, entity.Value);

			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class PrincipalNameSerializer : XmlElementSerializer<PrincipalName>
	{
		public PrincipalNameSerializer(string elementName, string xmlNamespace)
			:
			base(elementName, xmlNamespace)
		{
		}

		public static PrincipalNameSerializer Instance(string elementName, string xmlNamespace)
		{
			PrincipalNameSerializer instance = Interner.Intern<PrincipalNameSerializer>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new PrincipalNameSerializer(elementName, xmlNamespace);
				Interner.Add(instance);
			}
			return instance;
		}

		public override void Serialize(XmlWriter writer, PrincipalName entity)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(Util.GetPrefixOf(XmlNamespace), ElementName, XmlNamespace);
			}

			ValueWriter.WriteContent(writer, entity.Value);

			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a Principal as its own element holding at most one child, chosen by the runtime type
	/// of Type.
	/// </summary>
	internal class PrincipalSerializer : XmlElementSerializer<Principal>
	{
		/// <summary>
		/// Each of these fields is assigned in Serialize just before its own branch uses it.
		/// </summary>
		private PrincipalNameSerializer _name;
		private SIDSerializer _sid;
		private PrimarySmtpAddressSerializer _primarySmtpAddress;
		private SmtpAddressSerializer _smtpAddress;

		public PrincipalSerializer(string elementName, string xmlNamespace)
			:
			base(elementName, xmlNamespace)
		{
		}

		public static PrincipalSerializer Instance(string elementName, string xmlNamespace)
		{
			PrincipalSerializer instance = Interner.Intern<PrincipalSerializer>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new PrincipalSerializer(elementName, xmlNamespace);
				Interner.Add(instance);
			}
			return instance;
		}

		public override void Serialize(XmlWriter writer, Principal entity)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(Util.GetPrefixOf(XmlNamespace), ElementName, XmlNamespace);
			}
			
			// A null Type writes an element with no children. The four tests compare exact types,
			// so at most one matches. For example, a Type holding a SID is written as a SID
			// element through SIDSerializer, while a value of any other type writes nothing.
			if (entity.Type != null)
			{
				if (entity.Type.GetType() == typeof(PrincipalName))
				{
					this._name = PrincipalNameSerializer.Instance("PrincipalName", "http://schemas.microsoft.com/exchange/services/2006/types");
					this._name.Serialize(writer, (PrincipalName)entity.Type);
				}
				
				if (entity.Type.GetType() == typeof(SID))
				{
					this._sid = SIDSerializer.Instance("SID", "http://schemas.microsoft.com/exchange/services/2006/types");
					this._sid.Serialize(writer, (SID)entity.Type);
				}
				
				if (entity.Type.GetType() == typeof(PrimarySmtpAddress))
				{
					this._primarySmtpAddress = PrimarySmtpAddressSerializer.Instance("PrimarySmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types");
					this._primarySmtpAddress.Serialize(writer, (PrimarySmtpAddress)entity.Type);
				}
				
				if (entity.Type.GetType() == typeof(SmtpAddress))
				{
					this._smtpAddress = SmtpAddressSerializer.Instance("SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types");
					this._smtpAddress.Serialize(writer, (SmtpAddress)entity.Type);
				}
			}
			
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}	
	}

	/// <summary>
	/// Writes the four version numbers whose flags are set, then Version, which is written
	/// regardless of any flag.
	/// </summary>
	internal class ServerVersionInfoSerializer : XmlElementSerializer<ServerVersionInfo>
	{
		public ServerVersionInfoSerializer(string elementName, string xmlNamespace)
			:
			base(elementName, xmlNamespace)
		{
		}

		public static ServerVersionInfoSerializer Instance(string elementName, string xmlNamespace)
		{
			ServerVersionInfoSerializer instance = Interner.Intern<ServerVersionInfoSerializer>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new ServerVersionInfoSerializer(elementName, xmlNamespace);
				Interner.Add(instance);
			}
			return instance;
		}

		public override void Serialize(XmlWriter writer, ServerVersionInfo entity)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(Util.GetPrefixOf(XmlNamespace), ElementName, XmlNamespace);
			}

			// Each flag_ field decides whether its number is written, so an unflagged number is
			// left out of the output entirely. All four numbers use the RequestEnum converter.
			if (entity.flag_major_version)
			{
				ValueWriter.Write(writer, entity.MajorVersion, "MajorVersion", "http://schemas.microsoft.com/exchange/services/2006/types", StringConverter.RequestEnum);
			}
			
			if (entity.flag_minor_version)
			{
				ValueWriter.Write(writer, entity.MinorVersion, "MinorVersion", "http://schemas.microsoft.com/exchange/services/2006/types", StringConverter.RequestEnum);
			}
			
			if (entity.flag_major_build_number)
			{
				ValueWriter.Write(writer, entity.MajorBuildNumber, "MajorBuildNumber", "http://schemas.microsoft.com/exchange/services/2006/types", StringConverter.RequestEnum);
			}
			
			if (entity.flag_minor_build_number)
			{
				ValueWriter.Write(writer, entity.MinorBuildNumber, "MinorBuildNumber", "http://schemas.microsoft.com/exchange/services/2006/types", StringConverter.RequestEnum);
			}
			
			ValueWriter.Write(writer, entity.Version, "Version", "http://schemas.microsoft.com/exchange/services/2006/types", StringConverter.RequestEnum);
			
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
			
	/// <summary>
	/// Writes a RequestServerVersion as its element with one Version child, always present.
	/// </summary>
	internal class RequestServerVersionInfoSerializer : XmlElementSerializer<RequestServerVersion>
	{
		public RequestServerVersionInfoSerializer(string elementName, string xmlNamespace)
			:
			base(elementName, xmlNamespace)
		{
		}

		public static RequestServerVersionInfoSerializer Instance(string elementName, string xmlNamespace)
		{
			RequestServerVersionInfoSerializer instance = Interner.Intern<RequestServerVersionInfoSerializer>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new RequestServerVersionInfoSerializer(elementName, xmlNamespace);
				Interner.Add(instance);
			}
			return instance;
		}

		public override void Serialize(XmlWriter writer, RequestServerVersion entity)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(Util.GetPrefixOf(XmlNamespace), ElementName, XmlNamespace);
			}

			ValueWriter.Write(writer, entity.Version, "Version", "http://schemas.microsoft.com/exchange/services/2006/types", StringConverter.RequestEnum);
			
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a TimeZoneContext as its element with an optional TimeZoneDefinition child.
	/// </summary>
	internal class TimeZoneContextSerializer : XmlElementSerializer<TimeZoneContext>
	{
		private TimeZoneDefinitionSerializer tzs;

		public TimeZoneContextSerializer(string elementName, string xmlNamespace)
			:
			base(elementName, xmlNamespace)
		{
		}

		public static TimeZoneContextSerializer Instance(string elementName, string xmlNamespace)
		{
			TimeZoneContextSerializer instance = Interner.Intern<TimeZoneContextSerializer>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new TimeZoneContextSerializer(elementName, xmlNamespace);
				Interner.Add(instance);
			}
			return instance;
		}

		public override void Serialize(XmlWriter writer, TimeZoneContext entity)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(Util.GetPrefixOf(XmlNamespace), ElementName, XmlNamespace);
			}

			// A null definition leaves the element empty. The child serializer is fetched on each
			// call under the name TimeZoneDefinition in the types namespace.
			if (entity.TimeZoneDefinition != null)
			{
				tzs = TimeZoneDefinitionSerializer.Instance("TimeZoneDefinition", "http://schemas.microsoft.com/exchange/services/2006/types");
				tzs.Serialize(writer, entity.TimeZoneDefinition);
			}
			
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}	
	}

	/// <summary>
	/// Writes an ExchangeImpersonation as its element with an optional ConnectingSID child.
	/// </summary>
	internal class ExchangeImpersonationSerializer : XmlElementSerializer<ExchangeImpersonation>
	{
		private PrincipalSerializer ps;		

		public ExchangeImpersonationSerializer(string elementName, string xmlNamespace)
			:
			base(elementName, xmlNamespace)
		{
		}

		public static ExchangeImpersonationSerializer Instance(string elementName, string xmlNamespace)
		{
			ExchangeImpersonationSerializer instance = Interner.Intern<ExchangeImpersonationSerializer>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new ExchangeImpersonationSerializer(elementName, xmlNamespace);
				Interner.Add(instance);
			}
			return instance;
		}

		public override void Serialize(XmlWriter writer, ExchangeImpersonation entity)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(Util.GetPrefixOf(XmlNamespace), ElementName, XmlNamespace);
			}

			if (entity.ConnectingSID != null)
			{
				// The child is a full Principal written by PrincipalSerializer under the element
				// name ConnectingSID. Its content is therefore whichever of PrincipalName, SID,
				// PrimarySmtpAddress or SmtpAddress matches the principal's Type.
				this.ps = PrincipalSerializer.Instance("ConnectingSID", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.ps.Serialize(writer, entity.ConnectingSID);
			}
			
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a ManagementRole as up to two role lists, UserRoles first, then ApplicationRoles.
	/// </summary>
	internal class ManagementRoleSerializer : XmlElementSerializer<ManagementRole>
	{
		public ManagementRoleSerializer(string elementName, string xmlNamespace)
			:
			base(elementName, xmlNamespace)
		{
		}

		public static ManagementRoleSerializer Instance(string elementName, string xmlNamespace)
		{
			ManagementRoleSerializer instance = Interner.Intern<ManagementRoleSerializer>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new ManagementRoleSerializer(elementName, xmlNamespace);
				Interner.Add(instance);
			}
			return instance;
		}

		public override void Serialize(XmlWriter writer, ManagementRole entity)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(Util.GetPrefixOf(XmlNamespace), ElementName, XmlNamespace);
			}

			// A null list is omitted, while an empty one gives an empty wrapper. Each wrapper uses
			// the prefix "t" and the types namespace, and each role becomes a Role element written
			// with the String converter; two user roles yield a UserRoles element with two Role
			// children.
			if (entity.UserRoles != null)
			{
				writer.WriteStartElement("t", "UserRoles", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (string role in entity.UserRoles)
				{
					ValueWriter.Write(writer, role, "Role", "http://schemas.microsoft.com/exchange/services/2006/types", StringConverter.String);
				}
				writer.WriteEndElement();
			}

			// Written after UserRoles with the same rules, so the two lists always appear in this
			// order when both are present.
			if (entity.ApplicationRoles != null)
			{
				writer.WriteStartElement("t", "ApplicationRoles", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (string role in entity.ApplicationRoles)
				{
					ValueWriter.Write(writer, role, "Role", "http://schemas.microsoft.com/exchange/services/2006/types", StringConverter.String);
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
	/// Writes an ArrayOfStrings as a flat run of String elements, with no wrapper other than this
	/// serializer's own element.
	/// </summary>
	internal class ArrayOfStringsSerializer : XmlElementSerializer<ArrayOfStrings>
	{
		public ArrayOfStringsSerializer(string elementName, string xmlNamespace)
			:
			base(elementName, xmlNamespace)
		{
		}

		public static ArrayOfStringsSerializer Instance(string elementName, string xmlNamespace)
		{
			ArrayOfStringsSerializer instance = Interner.Intern<ArrayOfStringsSerializer>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new ArrayOfStringsSerializer(elementName, xmlNamespace);
				Interner.Add(instance);
			}
			return instance;
		}

		public override void Serialize(XmlWriter writer, ArrayOfStrings entity)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(Util.GetPrefixOf(XmlNamespace), ElementName, XmlNamespace);
			}

			// A null Strings and an empty list both leave no children. If ElementName is also
			// null, nothing at all is written.
			if (entity.Strings != null)
			{
				foreach (string item in entity.Strings)
				{
					ValueWriter.Write(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", StringConverter.String);
				}
			}

			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a GetFolderRequest in this order: shared content, an optional FolderShape, then
	/// FolderIds.
	/// </summary>
	internal class GetFolderRequestSerializer : XmlElementSerializer<GetFolderRequest>
	{
		/// <summary>
		/// Set once in the constructor; the other fields are assigned in Serialize where they are
		/// used.
		/// </summary>
		private QobjectSerializer qobj;
		private FolderShapeSerializer FolderShape;
		private DistinguishedFolderIdSerializer dfSerializer;
		private FolderTypeSerializer ft;

		public GetFolderRequestSerializer(string elementName, string xmlNamespace)
			:
			base(elementName, xmlNamespace)
		{
			this.qobj = QobjectSerializer.Instance(null, xmlNamespace);
		}

		public static GetFolderRequestSerializer Instance(string elementName, string xmlNamespace)
		{
			GetFolderRequestSerializer instance = Interner.Intern<GetFolderRequestSerializer>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new GetFolderRequestSerializer(elementName, xmlNamespace);
				Interner.Add(instance);
			}
			return instance;
		}

		public override void Serialize(XmlWriter writer, GetFolderRequest entity)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(Util.GetPrefixOf(XmlNamespace), ElementName, XmlNamespace);
			}

			this.qobj.Serialize(writer, entity);

			if (entity.FolderShape != null)
			{
				this.FolderShape = FolderShapeSerializer.Instance("FolderShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.FolderShape.Serialize(writer, entity.FolderShape);
			}
			
			// A null FolderIds omits the m:FolderIds wrapper; an empty one writes it with no
			// children.
			if (entity.FolderIds != null)
			{
				writer.WriteStartElement("m", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				// Entries are written in list order as DistinguishedFolderId or FolderId children,
				// chosen by exact runtime type; any other type produces no child.
				foreach (BaseFolderId item in entity.FolderIds)
				{
					if (item.GetType() == typeof(DistinguishedFolderId))
					{
						this.dfSerializer = DistinguishedFolderIdSerializer.Instance("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.dfSerializer.Serialize(writer, (DistinguishedFolderId)item);
					}
					
					if (item.GetType() == typeof(FolderId))
					{
						this.ft = FolderTypeSerializer.Instance("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.ft.Serialize(writer, (FolderId)item);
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
}
