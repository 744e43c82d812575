/*
 * Writes a set of Exchange value types to an XmlWriter, with one serializer class per type. Every
 * class follows the same pattern. A static CH factory returns an instance looked up through NA.Z
 * under the key namespace + "/" + element name, or builds a new one and passes it to NA.T. The
 * constructor fetches a PDK serializer for the same namespace with a null element name. DH opens
 * an element only when ElementName is set, passes the value, cast to WNJ, to that PDK, then closes
 * the element. KYK extends the pattern by also writing its Members and Owners lists through MDK
 * serializers.
 */
namespace Rebex.Exchange {
	using System.Xml;

	/// <summary>
	/// Serializer for ApproachingLimit values. This class writes only the optional wrapping
	/// element; the value's own content comes from the PDK instance held in baseSerializer.
	/// </summary>
	internal class BDK : XPR<Rebex.Exchange.Types.ApproachingLimit> {
		/// <summary>
		/// Set once in the constructor and reused by every DH call on this instance; nothing in
		/// this class reassigns it.
		/// </summary>
		private PDK baseSerializer;

		/// <summary>
		/// elementName and xmlNamespace go to the XPR base, and DH reads them back as ElementName
		/// and XmlNamespace. A null elementName gives a serializer that opens no element of its
		/// own.
		/// </summary>
		public BDK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			// The PDK is requested with a null element name and the same namespace, because DH
			// here supplies the surrounding element itself.
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		/// <summary>
		/// Returns the instance for this element name and namespace, building one only when the
		/// lookup comes back empty.
		/// </summary>
		public static BDK CH(string elementName, string xmlNamespace) {
			// The key joins namespace and element name with a slash. For example, "urn:x" and
			// "Limit" give "urn:x/Limit". A null elementName concatenates as an empty string,
			// giving "urn:x/".
			BDK serializer = NA.Z<BDK>(xmlNamespace + "/" + elementName);
			// A null result counts as a miss: a new serializer is built and passed to NA.T before
			// being returned. A non-null result is returned without building anything.
			if (serializer == null) {
				serializer = new BDK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Writes one ApproachingLimit value at the writer's current position, so the writer must
		/// be in a state where an element or content may be written.
		/// </summary>
		public override void DH(XmlWriter writer, Rebex.Exchange.Types.ApproachingLimit value) {
			// With a null ElementName nothing is opened here, so the PDK output lands directly
			// inside whatever element the caller has open.
			if (this.ElementName != null) {
				// Follows XmlWriter's prefix, local name, namespace order: WBR.O's result for
				// XmlNamespace is the prefix, and ElementName is the local name.
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// The value is cast to WNJ and written by the PDK to the same writer, so that output
			// nests inside the element just opened.
			this.baseSerializer.DH(writer, (WNJ) value);

			// Repeats the opening test on the same field, which keeps the start and end element
			// calls paired.
			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for DriveState values, with the same wrapper-plus-PDK layout as BDK.
	/// </summary>
	internal class ODK : XPR<Rebex.Exchange.Types.DriveState> {
		private PDK baseSerializer;

		public ODK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static ODK CH(string elementName, string xmlNamespace) {
			// The generic argument is ODK, so the lookup is made for this type. Element
			// "DriveState" in namespace "urn:x" gives the key "urn:x/DriveState".
			ODK serializer = NA.Z<ODK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new ODK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.DriveState value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// The DriveState value goes out only through the PDK; this class adds no attributes or
			// children.
			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for DriveEnabled values. DH writes at most one element of its own, and anything
	/// deeper comes from the PDK.
	/// </summary>
	internal class GDK : XPR<Rebex.Exchange.Types.DriveEnabled> {
		private PDK baseSerializer;

		public GDK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static GDK CH(string elementName, string xmlNamespace) {
			GDK serializer = NA.Z<GDK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new GDK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.DriveEnabled value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// The cast to WNJ is applied whatever DriveEnabled's declared type is, so the PDK
			// always receives the value through that type.
			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for MailboxMode values. Each construction calls PDK.CH, so an instance returned
	/// by CH on a hit does not repeat that call.
	/// </summary>
	internal class UDK : XPR<Rebex.Exchange.Types.MailboxMode> {
		private PDK baseSerializer;

		public UDK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static UDK CH(string elementName, string xmlNamespace) {
			UDK serializer = NA.Z<UDK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new UDK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.MailboxMode value) {
			// ElementName is tested on every call rather than once at construction, and the same
			// instance always makes the same choice.
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for AlbumPrivacyLevel values. With ElementName "Level" it writes a start tag in
	/// XmlNamespace, then the PDK output, then the matching end tag.
	/// </summary>
	internal class IDK : XPR<Rebex.Exchange.Types.AlbumPrivacyLevel> {
		private PDK baseSerializer;

		public IDK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static IDK CH(string elementName, string xmlNamespace) {
			// Both parts of the key are taken as given, so the same name with a different
			// namespace is a separate lookup.
			IDK serializer = NA.Z<IDK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new IDK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.AlbumPrivacyLevel value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for Availability values. Building one with new instead of CH still writes the
	/// same output but skips the NA lookup and the NA.T call.
	/// </summary>
	internal class VDK : XPR<Rebex.Exchange.Types.Availability> {
		private PDK baseSerializer;

		public VDK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static VDK CH(string elementName, string xmlNamespace) {
			VDK serializer = NA.Z<VDK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new VDK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.Availability value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// Nothing besides the PDK output is written for an Availability value.
			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for BuddyListStatus values, laid out like the other single-value classes in this
	/// namespace block.
	/// </summary>
	internal class XDK : XPR<Rebex.Exchange.Types.BuddyListStatus> {
		private PDK baseSerializer;

		public XDK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static XDK CH(string elementName, string xmlNamespace) {
			XDK serializer = NA.Z<XDK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new XDK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.BuddyListStatus value) {
			// When ElementName is null, the caller is responsible for the element that encloses
			// the BuddyListStatus content.
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for SubscriptionStatus values; its PDK is shared in the sense that it comes from
	/// PDK.CH, not from a new PDK.
	/// </summary>
	internal class QDK : XPR<Rebex.Exchange.Types.SubscriptionStatus> {
		private PDK baseSerializer;

		public QDK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static QDK CH(string elementName, string xmlNamespace) {
			// If NA.Z returns null every time, each CH call builds a fresh QDK; this code returns
			// whatever it gets otherwise.
			QDK serializer = NA.Z<QDK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new QDK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.SubscriptionStatus value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for SubscriptionTrigger values, following the same three steps in DH: optional
	/// start tag, PDK content, optional end tag.
	/// </summary>
	internal class EDK : XPR<Rebex.Exchange.Types.SubscriptionTrigger> {
		private PDK baseSerializer;

		public EDK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static EDK CH(string elementName, string xmlNamespace) {
			EDK serializer = NA.Z<EDK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new EDK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.SubscriptionTrigger value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// Element nesting depends on this call sitting between the paired start and end calls;
			// writing after the end tag would place the content outside the element.
			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for GroupsRoomErrors values with the common wrapper-plus-PDK layout.
	/// </summary>
	internal class WCK : XPR<Rebex.Exchange.Types.GroupsRoomErrors> {
		private PDK baseSerializer;

		public WCK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static WCK CH(string elementName, string xmlNamespace) {
			// The element name is part of the key, so the same type used under two element names
			// yields two WCK instances.
			WCK serializer = NA.Z<WCK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new WCK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.GroupsRoomErrors value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for GroupsErrors values; the same pattern as WCK, with a different value type.
	/// </summary>
	internal class RCK : XPR<Rebex.Exchange.Types.GroupsErrors> {
		private PDK baseSerializer;

		public RCK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static RCK CH(string elementName, string xmlNamespace) {
			RCK serializer = NA.Z<RCK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new RCK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.GroupsErrors value) {
			// A non-null but empty ElementName is still treated as set here, because only null
			// skips the start tag.
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for HomePhoneAttributes values. The wrapper element's prefix always comes from
	/// WBR.O for this serializer's namespace.
	/// </summary>
	internal class KCK : XPR<Rebex.Exchange.Types.HomePhoneAttributes> {
		private PDK baseSerializer;

		public KCK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static KCK CH(string elementName, string xmlNamespace) {
			KCK serializer = NA.Z<KCK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new KCK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.HomePhoneAttributes value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// All HomePhoneAttributes content is delegated; this class does not inspect the value.
			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for HomeAddressAttributes values using the shared pattern.
	/// </summary>
	internal class JCK : XPR<Rebex.Exchange.Types.HomeAddressAttributes> {
		private PDK baseSerializer;

		public JCK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static JCK CH(string elementName, string xmlNamespace) {
			// The concatenation happens on every CH call, including hits, before the lookup.
			JCK serializer = NA.Z<JCK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new JCK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.HomeAddressAttributes value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for BusinessPhoneAttributes values; DH passes along whatever it is given, so a
	/// null value reaches the WNJ cast and the PDK unchanged.
	/// </summary>
	internal class SCK : XPR<Rebex.Exchange.Types.BusinessPhoneAttributes> {
		private PDK baseSerializer;

		public SCK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static SCK CH(string elementName, string xmlNamespace) {
			SCK serializer = NA.Z<SCK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new SCK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.BusinessPhoneAttributes value) {
			// The test runs before any output, so a null name means this call writes only what the
			// PDK produces.
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for WorkAddressAttributes values with the standard layout.
	/// </summary>
	internal class FCK : XPR<Rebex.Exchange.Types.WorkAddressAttributes> {
		private PDK baseSerializer;

		public FCK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static FCK CH(string elementName, string xmlNamespace) {
			// The lookup uses FCK as its generic argument, so it is made for this type even when
			// another class uses the same key string.
			FCK serializer = NA.Z<FCK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new FCK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.WorkAddressAttributes value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for OtherAddressAttributes values with the standard layout.
	/// </summary>
	internal class DCK : XPR<Rebex.Exchange.Types.OtherAddressAttributes> {
		private PDK baseSerializer;

		public DCK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static DCK CH(string elementName, string xmlNamespace) {
			DCK serializer = NA.Z<DCK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new DCK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.OtherAddressAttributes value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// The same writer instance is passed down, so the PDK's output follows this start tag
			// in document order.
			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for OtherPhoneAttributes values with the standard layout.
	/// </summary>
	internal class CCK : XPR<Rebex.Exchange.Types.OtherPhoneAttributes> {
		private PDK baseSerializer;

		public CCK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static CCK CH(string elementName, string xmlNamespace) {
			// Element "Phone" in namespace "urn:x" gives the key "urn:x/Phone", the same string as
			// any other serializer using that name and namespace.
			CCK serializer = NA.Z<CCK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new CCK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.OtherPhoneAttributes value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for LegacyFreeBusyStatus values; the namespace passed to CH is used both for the
	/// wrapper element and for fetching the PDK.
	/// </summary>
	internal class YCK : XPR<Rebex.Exchange.Types.LegacyFreeBusyStatus> {
		private PDK baseSerializer;

		public YCK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static YCK CH(string elementName, string xmlNamespace) {
			YCK serializer = NA.Z<YCK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new YCK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.LegacyFreeBusyStatus value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// Value content comes only from the PDK, whose DH is called exactly once per DH call
			// here.
			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for MailboxType values with the standard layout.
	/// </summary>
	internal class ZCK : XPR<Rebex.Exchange.Types.MailboxType> {
		private PDK baseSerializer;

		public ZCK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static ZCK CH(string elementName, string xmlNamespace) {
			ZCK serializer = NA.Z<ZCK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new ZCK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.MailboxType value) {
			// Skipping the start tag also skips the end tag below, which leaves the caller's
			// element structure unchanged.
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for ExternalDirectoryObjectStatus values with the standard layout.
	/// </summary>
	internal class TCK : XPR<Rebex.Exchange.Types.ExternalDirectoryObjectStatus> {
		private PDK baseSerializer;

		public TCK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static TCK CH(string elementName, string xmlNamespace) {
			// The key string depends only on the two arguments, not on the value later written.
			TCK serializer = NA.Z<TCK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new TCK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.ExternalDirectoryObjectStatus value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for ExternalEmailAddressPlacement values with the standard layout.
	/// </summary>
	internal class NCK : XPR<Rebex.Exchange.Types.ExternalEmailAddressPlacement> {
		private PDK baseSerializer;

		public NCK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static NCK CH(string elementName, string xmlNamespace) {
			NCK serializer = NA.Z<NCK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new NCK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.ExternalEmailAddressPlacement value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// Conversion to WNJ happens at the call site, so the PDK is written only against that
			// type.
			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for ExternalPhoneNumberPlacement values with the standard layout.
	/// </summary>
	internal class LCK : XPR<Rebex.Exchange.Types.ExternalPhoneNumberPlacement> {
		private PDK baseSerializer;

		public LCK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static LCK CH(string elementName, string xmlNamespace) {
			// A hit returns the stored LCK, whose ElementName and XmlNamespace are the ones it was
			// built with.
			LCK serializer = NA.Z<LCK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new LCK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.ExternalPhoneNumberPlacement value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for ExternalRelationship values with the standard layout.
	/// </summary>
	internal class MCK : XPR<Rebex.Exchange.Types.ExternalRelationship> {
		private PDK baseSerializer;

		public MCK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static MCK CH(string elementName, string xmlNamespace) {
			MCK serializer = NA.Z<MCK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new MCK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.ExternalRelationship value) {
			// Only null counts as "no wrapper", so each serializer instance either always or never
			// writes its own element.
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for SpeakerEntryType values with the standard layout.
	/// </summary>
	internal class HCK : XPR<Rebex.Exchange.Types.SpeakerEntryType> {
		private PDK baseSerializer;

		public HCK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static HCK CH(string elementName, string xmlNamespace) {
			HCK serializer = NA.Z<HCK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new HCK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.SpeakerEntryType value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// The PDK writes its SpeakerEntryType output between this class's start and end calls.
			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for DistinguishedContactGroupType values with the standard layout.
	/// </summary>
	internal class PCK : XPR<Rebex.Exchange.Types.DistinguishedContactGroupType> {
		private PDK baseSerializer;

		public PCK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static PCK CH(string elementName, string xmlNamespace) {
			// The lookup, and the NA.T call on a miss, both run before the instance is returned to
			// the caller.
			PCK serializer = NA.Z<PCK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new PCK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.DistinguishedContactGroupType value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for the Sharing namespace's TargetFolderName type; apart from where that type
	/// lives, it matches the others.
	/// </summary>
	internal class BCK : XPR<Rebex.Exchange.Types.Sharing.TargetFolderName> {
		private PDK baseSerializer;

		public BCK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static BCK CH(string elementName, string xmlNamespace) {
			BCK serializer = NA.Z<BCK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new BCK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.Sharing.TargetFolderName value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// TargetFolderName is written only through the PDK, like the non-Sharing types above.
			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for ResponseType values with the standard layout.
	/// </summary>
	internal class OCK : XPR<Rebex.Exchange.Types.ResponseType> {
		private PDK baseSerializer;

		public OCK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static OCK CH(string elementName, string xmlNamespace) {
			// For each key, repeated CH calls return whatever NA.Z yields once NA.T has received
			// the first instance.
			OCK serializer = NA.Z<OCK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new OCK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.ResponseType value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for UnavailableFreeBusyInformationReason values with the standard layout.
	/// </summary>
	internal class GCK : XPR<Rebex.Exchange.Types.UnavailableFreeBusyInformationReason> {
		private PDK baseSerializer;

		public GCK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static GCK CH(string elementName, string xmlNamespace) {
			GCK serializer = NA.Z<GCK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new GCK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.UnavailableFreeBusyInformationReason value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// This class adds no fallback or default, so the PDK's output alone represents the
			// value.
			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for FreeBusyViewType values with the standard layout.
	/// </summary>
	internal class UCK : XPR<Rebex.Exchange.Types.FreeBusyViewType> {
		private PDK baseSerializer;

		public UCK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static UCK CH(string elementName, string xmlNamespace) {
			UCK serializer = NA.Z<UCK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new UCK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.FreeBusyViewType value) {
			// Nesting is balanced by pairing this test with the identical one after the PDK call.
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for SuggestionQuality values with the standard layout.
	/// </summary>
	internal class ICK : XPR<Rebex.Exchange.Types.SuggestionQuality> {
		private PDK baseSerializer;

		public ICK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static ICK CH(string elementName, string xmlNamespace) {
			ICK serializer = NA.Z<ICK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new ICK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.SuggestionQuality value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// The only write step specific to the value type is this cast; the rest of DH is
			// identical across these classes.
			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for SuggestionType values with the standard layout.
	/// </summary>
	internal class VCK : XPR<Rebex.Exchange.Types.SuggestionType> {
		private PDK baseSerializer;

		public VCK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static VCK CH(string elementName, string xmlNamespace) {
			// The new instance is built with the same two arguments that formed the key, so its
			// name and namespace match its key.
			VCK serializer = NA.Z<VCK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new VCK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.SuggestionType value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for ExtractedEmailLocation, referenced without the Types namespace qualifier;
	/// otherwise it is the standard layout.
	/// </summary>
	internal class XCK : XPR<ExtractedEmailLocation> {
		private PDK baseSerializer;

		public XCK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static XCK CH(string elementName, string xmlNamespace) {
			XCK serializer = NA.Z<XCK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new XCK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, ExtractedEmailLocation value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// The ExtractedEmailLocation value is cast to WNJ just like the qualified types above.
			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for ExtractedLocation values, unqualified like XCK, with the standard layout.
	/// </summary>
	internal class QCK : XPR<ExtractedLocation> {
		private PDK baseSerializer;

		public QCK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static QCK CH(string elementName, string xmlNamespace) {
			QCK serializer = NA.Z<QCK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new QCK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, ExtractedLocation value) {
			// A wrapper element is written only when ElementName is set; the PDK itself was
			// fetched without an element name.
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for PostalAddressAttributes values with the standard layout.
	/// </summary>
	internal class ECK : XPR<PostalAddressAttributes> {
		private PDK baseSerializer;

		public ECK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static ECK CH(string elementName, string xmlNamespace) {
			// Element "Address" in namespace "urn:y" gives the key "urn:y/Address"; a different
			// namespace gives a separate entry.
			ECK serializer = NA.Z<ECK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new ECK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, PostalAddressAttributes value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for ExtractedPhoneNumberType values with the standard layout.
	/// </summary>
	internal class WYK : XPR<ExtractedPhoneNumberType> {
		private PDK baseSerializer;

		public WYK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static WYK CH(string elementName, string xmlNamespace) {
			WYK serializer = NA.Z<WYK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new WYK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, ExtractedPhoneNumberType value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// Output order is fixed: optional start tag, then this PDK output, then optional end
			// tag.
			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for TaskStatus values, as the name resolves inside Rebex.Exchange, with the
	/// standard layout.
	/// </summary>
	internal class RYK : XPR<TaskStatus> {
		private PDK baseSerializer;

		public RYK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static RYK CH(string elementName, string xmlNamespace) {
			RYK serializer = NA.Z<RYK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new RYK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, TaskStatus value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// The TaskStatus value is handled entirely by the PDK once cast to WNJ.
			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for GroupMembers. Unlike its siblings, after the PDK content it also writes the
	/// Members and Owners collections as child elements.
	/// </summary>
	internal class KYK : XPR<Rebex.Exchange.Types.GroupMembers> {
		private PDK baseSerializer;

		/// <summary>
		/// Holds the MDK last fetched in the loops in DH. Nothing else assigns it, so it stays null
		/// until a non-null list with at least one entry has been written.
		/// </summary>
		private MDK identitySerializer;

		/// <summary>
		/// Only the PDK is prepared here; the MDK is fetched inside DH for each list entry.
		/// </summary>
		public KYK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static KYK CH(string elementName, string xmlNamespace) {
			KYK serializer = NA.Z<KYK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new KYK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Writes in a fixed order: optional wrapper, PDK content, Members, Owners, then the
		/// wrapper's end. For example, two members and null Owners give one m:Members element
		/// holding two IdentityDetails elements, and no Owners element.
		/// </summary>
		public override void DH(XmlWriter writer, Rebex.Exchange.Types.GroupMembers value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			this.baseSerializer.DH(writer, (WNJ) value);

			// A null list writes nothing, while an empty list still writes an empty Members
			// element.
			if (value.Members != null) {
				// Members always uses the "m" prefix and the messages namespace, whatever
				// XmlNamespace this serializer was built with.
				writer.WriteStartElement("m", "Members", "http://schemas.microsoft.com/exchange/services/2006/messages");

				foreach (Rebex.Exchange.Types.IdentityDetails identityDetails in value.Members) {
					// The MDK is fetched on every iteration with the fixed name IdentityDetails in
					// the types namespace, so each member becomes its own IdentityDetails element
					// inside Members.
					this.identitySerializer = MDK.CH("IdentityDetails", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.identitySerializer.DH(writer, identityDetails);
				}

				// Members is closed only after every entry has been written.
				writer.WriteEndElement();
			}

			// Owners mirrors Members: skipped when null, written empty when the list is empty, and
			// always placed after Members.
			if (value.Owners != null) {
				writer.WriteStartElement("m", "Owners", "http://schemas.microsoft.com/exchange/services/2006/messages");

				foreach (Rebex.Exchange.Types.IdentityDetails identityDetails in value.Owners) {
					// Uses the same element name and namespace as the member entries, so owner
					// entries differ from member entries only by their parent element.
					this.identitySerializer = MDK.CH("IdentityDetails", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.identitySerializer.DH(writer, identityDetails);
				}

				writer.WriteEndElement();
			}

			// When ElementName is null, Members and Owners become direct children of the caller's
			// open element.
			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for DelegatePermissionLevel values with the standard layout.
	/// </summary>
	internal class JYK : XPR<Rebex.Exchange.Types.DelegatePermissionLevel> {
		private PDK baseSerializer;

		public JYK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static JYK CH(string elementName, string xmlNamespace) {
			JYK serializer = NA.Z<JYK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new JYK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.DelegatePermissionLevel value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// DelegatePermissionLevel content comes only from the PDK; no children are added here.
			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for DelegatePermission values with the standard layout.
	/// </summary>
	internal class SYK : XPR<Rebex.Exchange.Types.DelegatePermission> {
		private PDK baseSerializer;

		public SYK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static SYK CH(string elementName, string xmlNamespace) {
			// On a miss, the new SYK is passed to NA.T before it is returned, not after.
			SYK serializer = NA.Z<SYK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new SYK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.DelegatePermission value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for ExchangeVersion values with the standard layout.
	/// </summary>
	internal class FYK : XPR<Rebex.Exchange.Types.ExchangeVersion> {
		private PDK baseSerializer;

		public FYK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static FYK CH(string elementName, string xmlNamespace) {
			FYK serializer = NA.Z<FYK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new FYK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.ExchangeVersion value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// The ExchangeVersion value is written only through the cast to WNJ and the PDK call.
			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for AttachmentType values with the standard layout.
	/// </summary>
	internal class DYK : XPR<Rebex.Exchange.Types.AttachmentType> {
		private PDK baseSerializer;

		public DYK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static DYK CH(string elementName, string xmlNamespace) {
			DYK serializer = NA.Z<DYK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new DYK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.AttachmentType value) {
			// Null ElementName leaves placement to the caller; a set name wraps the AttachmentType
			// content in one element.
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for BodyType values with the standard layout.
	/// </summary>
	internal class CYK : XPR<Rebex.Exchange.Types.BodyType> {
		private PDK baseSerializer;

		public CYK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static CYK CH(string elementName, string xmlNamespace) {
			// Element "Body" in namespace "urn:z" gives the key "urn:z/Body" for the CYK lookup.
			CYK serializer = NA.Z<CYK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new CYK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.BodyType value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for ExchangeConnectionScheme values with the standard layout.
	/// </summary>
	internal class YYK : XPR<Rebex.Exchange.Types.ExchangeConnectionScheme> {
		private PDK baseSerializer;

		public YYK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static YYK CH(string elementName, string xmlNamespace) {
			YYK serializer = NA.Z<YYK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new YYK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.ExchangeConnectionScheme value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// The scheme value is written inside the wrapper when one is open, or at the caller's
			// position otherwise.
			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for EmailAddressType values; like every class in this block, its DH writes the
	/// same element structure for every value it is given.
	/// </summary>
	internal class ZYK : XPR<Rebex.Exchange.Types.EmailAddressType> {
		private PDK baseSerializer;

		public ZYK(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.baseSerializer = PDK.CH(null, xmlNamespace);
		}

		public static ZYK CH(string elementName, string xmlNamespace) {
			ZYK serializer = NA.Z<ZYK>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new ZYK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, Rebex.Exchange.Types.EmailAddressType value) {
			if (this.ElementName != null) {
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// The EmailAddressType value reaches the PDK as WNJ, between the paired start and end
			// tag checks.
			this.baseSerializer.DH(writer, (WNJ) value);

			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
