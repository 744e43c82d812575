/*
 * Writes a UFT value as XML into an XmlWriter, one child element per field, in the Exchange Web
 * Services types namespace. Instances come from YB, which builds the key namespace + "/" +
 * localName and asks HO.Q<BGE> for it; only when that returns null does it construct a new BGE and
 * hand it to HO.M. JB first runs the MYE serializer, which was created with a null element name,
 * so its fields land inside this element. It then appends the contact fields. Nested values and
 * collection entries go to the SGE, RGE, PGE, NGE, XGE, IYE and DJE serializers, which are
 * obtained through their own YB factories.
 */
using System;
using System.Xml;
using System.ComponentModel;
using System.ComponentModel.Design;

using Rebex;
using Rebex.IO;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Rebex.Net;

namespace Rebex.Exchange
{
	/// <exclude/>
	internal class BGE : UTE<Rebex.Exchange.UFT>
	{
		/// <summary>
		/// The constructor creates this with a null element name, so JB's call writes MYE's fields
		/// straight into the element BGE opened rather than into a wrapper of their own.
		/// </summary>
		private MYE itemSerializer;
		/// <summary>
		/// The constructor does not set this field or the serializer fields after it. JB assigns
		/// each one from its YB factory right before use, on every call that reaches that branch,
		/// so each stays null until a matching value has been written once.
		/// </summary>
		private SGE completeNameSerializer;
		private RGE emailAddressSerializer;
		private PGE physicalAddressSerializer;
		private NGE phoneNumberSerializer;
		private XGE imAddressSerializer;
		private IYE managerMailboxSerializer;
		private DJE directReportSerializer;

		/// <summary>
		/// localName may be null; JB then opens and closes no element of its own and writes only
		/// the child elements.
		/// </summary>
		public BGE(string localName, string ns) : base(localName, ns) 
		{
			itemSerializer = MYE.YB(null, ns);
		}

		/// <summary>
		/// Example: YB("Contact", ns) forms the key ns + "/Contact", while a null localName forms
		/// ns + "/" because C# concatenation treats null as empty. A new instance is built only
		/// when HO.Q&lt;BGE&gt; returns null for that key.
		/// </summary>
		public static BGE YB(string localName, string ns)
		{
			BGE serializer = HO.Q<BGE>(ns + "/" + localName);
			if (serializer == null)
			{
				serializer = new BGE(localName, ns);
				HO.M(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// The output order is exactly the order of the calls below, so moving a line moves its
		/// element in the XML. Fields guarded by a bool member (ZY, CL, BL, AL, TG, DG) are left
		/// out entirely when that member is false. The unguarded ones are always passed to
		/// ValueWriter.J.
		/// </summary>
		public override void JB(XmlWriter writer, Rebex.Exchange.UFT value)
		{
			if (this.ElementName != null)
			{
				// The outer element's prefix comes from OTE.KV(XmlNamespace), whereas the
				// collection wrappers below use the fixed prefix "t".
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			// This runs first so that the inherited item fields come before every contact field
			// inside the same element.
			itemSerializer.JB(writer, value);
			ValueWriter.J(writer, value.IY, "FileAs", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (value.ZY)
			{
				ValueWriter.J(writer, value.UY, "FileAsMapping", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			ValueWriter.J(writer, value.AY, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.OY, "GivenName", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.KL, "Initials", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.VL, "MiddleName", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.EL, "Nickname", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			// CompleteName is written only for a non-null value.TL; a null value produces no
			// element at all.
			if (value.TL != null)
			{
				this.completeNameSerializer = SGE.YB("CompleteName", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.completeNameSerializer.JB(writer, value.TL);
			}
			ValueWriter.J(writer, value.WL, "CompanyName", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			// Every collection below follows this pattern: null writes no wrapper at all, while an
			// empty collection still writes an empty wrapper element with no Entry children.
			if (value.DL != null)
			{
				writer.WriteStartElement("t", "EmailAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (AFT emailAddress in value.DL)
				{
					// RGE, PGE, NGE and XGE are all requested as "Entry" in the same namespace, so
					// they form the same key string and differ only in the type argument given to
					// HO.Q.
					this.emailAddressSerializer = RGE.YB("Entry", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.emailAddressSerializer.JB(writer, emailAddress);
				}
				writer.WriteEndElement();
			}
			if (value.JL != null)
			{
				writer.WriteStartElement("t", "PhysicalAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (OFT physicalAddress in value.JL)
				{
					this.physicalAddressSerializer = PGE.YB("Entry", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.physicalAddressSerializer.JB(writer, physicalAddress);
				}
				writer.WriteEndElement();
			}
			if (value.YL != null)
			{
				writer.WriteStartElement("t", "PhoneNumbers", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (KMT phoneNumber in value.YL)
				{
					this.phoneNumberSerializer = NGE.YB("Entry", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.phoneNumberSerializer.JB(writer, phoneNumber);
				}
				writer.WriteEndElement();
			}
			ValueWriter.J(writer, value.LL, "AssistantName", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (value.CL)
			{
				ValueWriter.J(writer, value.GL, "Birthday", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			ValueWriter.J(writer, value.QL, "BusinessHomePage", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (value.HL != null)
			{
				writer.WriteStartElement("t", "Children", "http://schemas.microsoft.com/exchange/services/2006/types");
				// Each string becomes its own String element inside Children, and Companies below
				// has the same shape.
				foreach (string child in value.HL)
				{
					ValueWriter.J(writer, child, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
				}
				writer.WriteEndElement();
			}
			if (value.FL != null)
			{
				writer.WriteStartElement("t", "Companies", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (string company in value.FL)
				{
					ValueWriter.J(writer, company, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
				}
				writer.WriteEndElement();
			}
			if (value.BL)
			{
				ValueWriter.J(writer, value.ML, "ContactSource", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			ValueWriter.J(writer, value.SL, "Department", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.RL, "Generation", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (value.PL != null)
			{
				writer.WriteStartElement("t", "ImAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (VMT imAddress in value.PL)
				{
					this.imAddressSerializer = XGE.YB("Entry", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.imAddressSerializer.JB(writer, imAddress);
				}
				writer.WriteEndElement();
			}
			ValueWriter.J(writer, value.NL, "JobTitle", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.XL, "Manager", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.IL, "Mileage", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.UL, "OfficeLocation", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (value.AL)
			{
				ValueWriter.J(writer, value.ZL, "PostalAddressIndex", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			ValueWriter.J(writer, value.OL, "Profession", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.KG, "SpouseName", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.VG, "Surname", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (value.TG)
			{
				ValueWriter.J(writer, value.EG, "WeddingAnniversary", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (value.DG)
			{
				ValueWriter.J(writer, value.WG, "HasPicture", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			ValueWriter.J(writer, value.JG, "PhoneticFullName", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.YG, "PhoneticFirstName", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.LG, "PhoneticLastName", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.GG, "Alias", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.CG, "Notes", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.QG, "Photo", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (value.HG != null)
			{
				writer.WriteStartElement("t", "UserSMIMECertificate", "http://schemas.microsoft.com/exchange/services/2006/types");
				// Each byte array becomes one Base64Binary element inside UserSMIMECertificate;
				// MSExchangeCertificate below repeats this with value.FG.
				foreach (byte[] userCertificate in value.HG)
				{
					ValueWriter.J(writer, userCertificate, "Base64Binary", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
				}
				writer.WriteEndElement();
			}
			if (value.FG != null)
			{
				writer.WriteStartElement("t", "MSExchangeCertificate", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (byte[] serverCertificate in value.FG)
				{
					ValueWriter.J(writer, serverCertificate, "Base64Binary", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
				}
				writer.WriteEndElement();
			}
			ValueWriter.J(writer, value.MG, "DirectoryId", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			// ManagerMailbox goes through IYE, while each DirectReports entry goes through DJE
			// under the element name Mailbox.
			if (value.BG != null)
			{
				this.managerMailboxSerializer = IYE.YB("ManagerMailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.managerMailboxSerializer.JB(writer, value.BG);
			}
			if (value.SG != null)
			{
				writer.WriteStartElement("t", "DirectReports", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (HCT directReport in value.SG)
				{
					this.directReportSerializer = DJE.YB("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.directReportSerializer.JB(writer, directReport);
				}
				writer.WriteEndElement();
			}
			// This matches the conditional WriteStartElement at the top, and both test the same
			// ElementName, so a null name leaves the writer's open-element depth unchanged.
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

}
