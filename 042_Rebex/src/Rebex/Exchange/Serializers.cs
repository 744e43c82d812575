/*
 * Reads XML into result objects, with one reader class per target type that walks the nodes under
 * its start element and copies matched child text into the result's fields by local name. Each
 * class has a static SB that returns what FO.B gives for an element name; only when that is null
 * does it build a new instance and hand it to FO.N. Nested elements go to another class's SB
 * instance, whose single-argument JB receives a ReadSubtree reader, so item previews, statistics
 * results, validation errors and inbox-rule lists are built by chaining these classes. ELV, TLV,
 * JLV and GLV pass any unmatched name to a ZO instance fetched in their constructors, which fills
 * the same result. Numeric, date and boolean text is parsed by Convert or ReadContentAs methods,
 * so malformed text raises an exception instead of being skipped.
 */
#pragma warning disable 1591

namespace Rebex.Exchange
{
	using System;
	using System.Linq;
	using System.Xml;
	using System.Xml.Serialization;

	/// <summary>
	/// Fills an LST from three children: Mailbox text goes to D, and SearchScope text goes to J
	/// after XKE.D converts it. Each ExtendedAttribute inside ExtendedAttributes is read by UYV,
	/// and the results are stored in L as an array.
	/// </summary>
	internal class IYV : RO<LST>
	{

		/// <summary>
		/// Holds the UYV last fetched for an ExtendedAttribute element. JB fetches it again from SB
		/// on each such element, so whatever it held between calls has no effect.
		/// </summary>
		private UYV extendedAttributeSerializer;

		public IYV(string elementName)
			: base(elementName)
		{
		}
		/// <summary>
		/// Only when FO.B yields null for this element name is a new IYV constructed and passed to
		/// FO.N; either way the caller gets the instance held in serializer.
		/// </summary>
		public static IYV SB (string elementName)
		{
			IYV serializer = FO.B<IYV>(elementName);
			if (serializer == null) {
				serializer = new IYV(elementName);
				FO.N(serializer);
			}
			return serializer;
		}
		/// <summary>
		/// Matches nodes by local name and writes into result; names with no case are passed over
		/// without error. The do/while runs at least once, so the node the reader is on after the
		/// optional GB step is examined too.
		/// </summary>
		public override void JB(XmlReader reader, LST result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			bool more;
			do {
				// Element and attribute nodes both enter the switch by name. Text, whitespace and
				// end nodes go straight to the advance step.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName) {
					// A self-closing <Mailbox/> has no text child, so it is skipped and D keeps
					// its earlier value. Otherwise Read steps onto the text node, and its Value is
					// the mailbox string.
					case "Mailbox": if (reader.IsEmptyElement) { break; } reader.Read(); string mailbox = reader.Value; result.D = mailbox; break;
					case "SearchScope":
						if (reader.IsEmptyElement) { break; }
						reader.Read();
						string searchScope = reader.Value;
						// The text is stored only after XKE.D converts it, so J holds that call's
						// result, not the raw string.
						result.J = XKE.D(searchScope);
						break;
					case "ExtendedAttributes":
						// ReadSubtree limits the inner walk to ExtendedAttributes and its
						// descendants, so the loop cannot run past that element's closing tag into
						// its siblings.
						XmlReader attributesReader = reader.ReadSubtree();
						var attributes = new System.Collections.Generic.List<Rebex.Exchange.GST>();
						// Every ExtendedAttribute child adds one entry in document order, and
						// other child names are stepped over through GB. If no child matches, L
						// becomes a zero-length array rather than null.
						while (HB(attributesReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch(attributesReader.LocalName){
								case "ExtendedAttribute":
									// The UYV's single-argument JB receives a reader limited to
									// this one ExtendedAttribute and returns the GST that is
									// appended.
									extendedAttributeSerializer = global::Rebex.Exchange.UYV.SB("ExtendedAttribute");
									attributes.Add(extendedAttributeSerializer.JB(attributesReader.ReadSubtree()));
									QB(reader, "ExtendedAttribute");
									break;
								}
							}
							GB(attributesReader);
						}
						result.L = attributes.ToArray();
						break;
					}
				}
				if (YB) { GB(reader); }
				more = FB(reader);
			} while (more);
		}
	}

	/// <summary>
	/// Fills a GST with the text of its Name child in D and its Value child in J. Both stay
	/// strings, and a self-closing child leaves its field unchanged.
	/// </summary>
	internal class UYV : RO<GST>
	{


		public UYV(string elementName)
			: base(elementName)
		{
		}
		/// <summary>
		/// Uses the same FO.B-then-FO.N pattern as IYV.SB, keyed by the element name passed in.
		/// </summary>
		public static UYV SB (string elementName)
		{
			UYV serializer = FO.B<UYV>(elementName);
			if (serializer == null) {
				serializer = new UYV(elementName);
				FO.N(serializer);
			}
			return serializer;
		}
		public override void JB(XmlReader reader, GST result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			bool more;
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName) {
					case "Name": if (reader.IsEmptyElement) { break; } reader.Read(); string name = reader.Value; result.D = name; break;
					case "Value":
						if (reader.IsEmptyElement) { break; }
						reader.Read();
						string value = reader.Value;
						result.J = value;
						break;
					}
				}
				if (YB) { GB(reader); }
				more = FB(reader);
			} while (more);
		}
	}

	/// <summary>
	/// Fills a CST from keyword statistics: Keyword text goes to D, ItemHits to a 32-bit J and Size
	/// to a 64-bit L.
	/// </summary>
	internal class ZYV : RO<CST>
	{


		public ZYV(string elementName)
			: base(elementName)
		{
		}
		public static ZYV SB (string elementName)
		{
			ZYV serializer = FO.B<ZYV>(elementName);
			if (serializer == null) {
				serializer = new ZYV(elementName);
				FO.N(serializer);
			}
			return serializer;
		}
		public override void JB(XmlReader reader, CST result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			bool more;
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName) {
					case "Keyword": if (reader.IsEmptyElement) { break; } reader.Read(); string keyword = reader.Value; result.D = keyword; break;
					case "ItemHits":
						if (reader.IsEmptyElement) { break; }
						reader.Read();
						string itemHits = reader.Value;
						// Convert.ToInt32 throws FormatException on non-numeric text and
						// OverflowException above 2147483647. A hit count of "3000000000"
						// therefore fails here, although the same digits fit the Int64 Size below.
						result.J = System.Convert.ToInt32(itemHits);
						break;
					case "Size":
						if (reader.IsEmptyElement) { break; }
						reader.Read();
						string size = reader.Value;
						result.L = System.Convert.ToInt64(size);
						break;
					}
				}
				if (YB) { GB(reader); }
				more = FB(reader);
			} while (more);
		}
	}

	/// <summary>
	/// Fills a QST from one item element. Identifiers and the mailbox come from other readers, text
	/// fields are copied as they are, and recipient lists become arrays. Timestamps, size,
	/// importance and two booleans are converted and each has a presence flag. Extended properties
	/// are parsed by MVV.
	/// </summary>
	internal class AYV : RO<QST>
	{
		/// <summary>
		/// Shared by the Id and ParentId cases. Each case fetches it again from TKV.SB under its
		/// own element name, so the two cases may get different instances.
		/// </summary>
		private TKV itemIdSerializer;

		private OYV mailboxSerializer;

		private MVV extendedPropertiesSerializer;

		public AYV(string elementName)
			: base(elementName)
		{
		}
		public static AYV SB (string elementName)
		{
			AYV serializer = FO.B<AYV>(elementName);
			if (serializer == null) {
				serializer = new AYV(elementName);
				FO.N(serializer);
			}
			return serializer;
		}
		public override void JB(XmlReader reader, QST result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName) {
                    // The whole Id element is parsed by TKV rather than read as text. QB is then
                    // called on the outer reader with the same element name.
                    case "Id":
                        itemIdSerializer = TKV.SB("Id");
                        result.D = itemIdSerializer.JB(reader.ReadSubtree());
                        QB(reader, "Id");
                        break;
                    // The Mailbox element is parsed by OYV, which yields an HST holding the
                    // mailbox id and SMTP address.
                    case "Mailbox":
                        mailboxSerializer = OYV.SB("Mailbox");
                        result.J = mailboxSerializer.JB(reader.ReadSubtree());
                        QB(reader, "Mailbox");
                        break;
					case "ParentId":
						itemIdSerializer = TKV.SB("ParentId");
						result.L = itemIdSerializer.JB(reader.ReadSubtree());
						QB(reader, "ParentId");
						break;
					// Each one-line text case skips a self-closing element; otherwise it stores
					// the Value of the text child without trimming or conversion.
					case "ItemClass": if (reader.IsEmptyElement) { break; } reader.Read(); string itemClass = reader.Value; result.C = itemClass; break;
					case "UniqueHash": if (reader.IsEmptyElement) { break; } reader.Read(); string uniqueHash = reader.Value; result.Q = uniqueHash; break;
					case "SortValue": if (reader.IsEmptyElement) { break; } reader.Read(); string sortValue = reader.Value; result.M = sortValue; break;
					case "OwaLink": if (reader.IsEmptyElement) { break; } reader.Read(); string owaLink = reader.Value; result.B = owaLink; break;
					case "Sender": if (reader.IsEmptyElement) { break; } reader.Read(); string sender = reader.Value; result.N = sender; break;
					case "ToRecipients":
						XmlReader toReader = reader.ReadSubtree();
						var toAddresses = new System.Collections.Generic.List<string>();
						while (HB(toReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (toReader.LocalName) {
								case "SmtpAddress": toReader.Read(); string toAddress = toReader.Value; toAddresses.Add(toAddress); break;
								}
							}
							GB(toReader);
						}
						result.I = toAddresses.ToArray();
						break;
					// Collects addresses by the same rule as ToRecipients and stores them in U.
					case "CcRecipients":
						XmlReader ccReader = reader.ReadSubtree();
						var ccAddresses = new System.Collections.Generic.List<string>();
						while (HB(ccReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch(ccReader.LocalName){
								case "SmtpAddress": ccReader.Read(); string ccAddress = ccReader.Value; ccAddresses.Add(ccAddress); break;
								}
							}
							GB(ccReader);
						}
						result.U = ccAddresses.ToArray();
						break;
					// Collects addresses by the same rule as ToRecipients and stores them in O.
					case "BccRecipients":
						XmlReader bccReader = reader.ReadSubtree();
						var bccAddresses = new System.Collections.Generic.List<string>();
						while (HB(bccReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (bccReader.LocalName) {
								case "SmtpAddress": bccReader.Read(); string bccAddress = bccReader.Value; bccAddresses.Add(bccAddress); break;
								}
							}
							GB(bccReader);
						}
						result.O = bccAddresses.ToArray();
						break;
					case "CreatedTime":
						if (reader.IsEmptyElement) { break; }
						reader.Read();
						string createdTime = reader.Value;
						// Convert.ToDateTime parses with the current culture, and text ending in Z
						// is adjusted to local time. Text it cannot parse throws FormatException.
						result.KV = System.Convert.ToDateTime(createdTime);
						// VV is set only here, together with KV, so it records that a CreatedTime
						// with content was read. A missing or self-closing element leaves both
						// unchanged. TV, DV, LV, QV, FV and BV below are paired with their values
						// in the same way.
						result.VV = true;
						break;
					case "ReceivedTime":
						if (reader.IsEmptyElement) { break; }
						reader.Read();
						string receivedTime = reader.Value;
						result.EV = System.Convert.ToDateTime(receivedTime);
						result.TV = true;
						break;
					case "SentTime":
						if (reader.IsEmptyElement) { break; }
						reader.Read();
						string sentTime = reader.Value;
						result.WV = System.Convert.ToDateTime(sentTime);
						result.DV = true;
						break;
					case "Subject": if (reader.IsEmptyElement) { break; } reader.Read(); string subject = reader.Value; result.JV = subject; break;
					case "Size":
						if (reader.IsEmptyElement) { break; }
						reader.Read();
						string size = reader.Value;
						// Size is read as Int64, so it accepts values past the 32-bit limit; for
						// example, "5000000000" gives 5000000000.
						result.YV = System.Convert.ToInt64(size);
						result.LV = true;
						break;
					case "Preview": if (reader.IsEmptyElement) { break; } reader.Read(); string preview = reader.Value; result.GV = preview; break;
					case "Importance":
						if (reader.IsEmptyElement) { break; }
						reader.Read();
						string importance = reader.Value;
						// The Importance text is converted by QKE.D before it is stored, and QV
						// marks that a value was read.
						result.CV = QKE.D(importance);
						result.QV = true;
						break;
					case "Read":
						if (reader.IsEmptyElement) { break; }
						reader.Read();
						string isRead = reader.Value;
						// Convert.ToBoolean accepts "true" or "false" in any letter case,
						// including surrounding whitespace. It throws FormatException on "1" or
						// "0".
						result.HV = System.Convert.ToBoolean(isRead);
						result.FV = true;
						break;
					case "HasAttachment":
						if (reader.IsEmptyElement) { break; }
						reader.Read();
						string hasAttachment = reader.Value;
						result.MV = System.Convert.ToBoolean(hasAttachment);
						result.BV = true;
						break;
					case "ExtendedProperties":
						extendedPropertiesSerializer = MVV.SB("ExtendedProperties");
						// The whole ExtendedProperties element is parsed by MVV, and its result
						// goes to SV.
						result.SV = extendedPropertiesSerializer.JB(reader.ReadSubtree());
						QB(reader, "ExtendedProperties");
						break;
					}
				}
				if (YB) { GB(reader); }
			} while (FB(reader));
		}
	}

	/// <summary>
	/// Fills an HST with the MailboxId text in D and the PrimarySmtpAddress text in J.
	/// </summary>
	internal class OYV : RO<HST>
	{


		public OYV(string elementName)
			: base(elementName)
		{
		}
		public static OYV SB (string elementName)
		{
			OYV serializer = FO.B<OYV>(elementName);
			if (serializer == null) {
				serializer = new OYV(elementName);
				FO.N(serializer);
			}
			return serializer;
		}
		public override void JB(XmlReader reader, HST result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName) {
					case "MailboxId": if (reader.IsEmptyElement) { break; } reader.Read(); string mailboxId = reader.Value; result.D = mailboxId; break;
					case "PrimarySmtpAddress":
						if (reader.IsEmptyElement) { break; }
						reader.Read();
						string smtpAddress = reader.Value;
						result.J = smtpAddress;
						break;
					}
				}
				if (YB) { GB(reader); }
			} while (FB(reader));
		}
	}

	/// <summary>
	/// Fills an FST from its Name, Value, Count and Token children. Only Count is converted, to
	/// Int64; the other three stay text.
	/// </summary>
	internal class KLV : RO<FST>
	{


		public KLV(string elementName)
			: base(elementName)
		{
		}
		public static KLV SB (string elementName)
		{
			KLV serializer = FO.B<KLV>(elementName);
			if (serializer == null) {
				serializer = new KLV(elementName);
				FO.N(serializer);
			}
			return serializer;
		}
		public override void JB(XmlReader reader, FST result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			bool more;
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName) {
					case "Name": if (reader.IsEmptyElement) { break; } reader.Read(); string name = reader.Value; result.D = name; break;
					case "Value":
						if (reader.IsEmptyElement) { break; }
						reader.Read();
						string value = reader.Value;
						result.J = value;
						break;
					case "Count":
						if (reader.IsEmptyElement) { break; }
						reader.Read();
						string count = reader.Value;
						// Count is parsed as Int64, so "42" gives 42. Non-numeric text throws
						// FormatException.
						result.L = System.Convert.ToInt64(count);
						break;
					case "Token":
						if (reader.IsEmptyElement) { break; }
						reader.Read();
						string token = reader.Value;
						result.C = token;
						break;
					}
				}
				if (YB) { GB(reader); }
				more = FB(reader);
			} while (more);
		}
	}

	/// <summary>
	/// Fills an MST with MailboxId and DisplayName as text and ItemCount and Size as 64-bit
	/// numbers.
	/// </summary>
	internal class VLV : RO<MST>
	{


		public VLV(string elementName)
			: base(elementName)
		{
		}
		public static VLV SB (string elementName)
		{
			VLV serializer = FO.B<VLV>(elementName);
			if (serializer == null) {
				serializer = new VLV(elementName);
				FO.N(serializer);
			}
			return serializer;
		}
		public override void JB(XmlReader reader, MST result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName) {
					case "MailboxId": if (reader.IsEmptyElement) { break; } reader.Read(); string mailboxId = reader.Value; result.D = mailboxId; break;
					case "DisplayName":
						if (reader.IsEmptyElement) { break; }
						reader.Read();
						string displayName = reader.Value;
						result.J = displayName;
						break;
					case "ItemCount":
						if (reader.IsEmptyElement) { break; }
						reader.Read();
						string itemCount = reader.Value;
						result.L = System.Convert.ToInt64(itemCount);
						break;
					case "Size":
						if (reader.IsEmptyElement) { break; }
						reader.Read();
						string size = reader.Value;
						result.C = System.Convert.ToInt64(size);
						break;
					}
				}
				if (YB) { GB(reader); }
			} while (FB(reader));
		}
	}

	/// <summary>
	/// Fills a BST with two arrays: SearchableMailboxes entries read by PELLELOR go to WE, and
	/// FailedMailboxes entries read by LYV go to DE. Any other name is handed to the ZO instance.
	/// </summary>
	internal class ELV : RO<BST>
	{
		private ZO baseSerializer;

		private PELLELOR searchableMailboxSerializer;

		private LYV failedMailboxSerializer;

		public ELV(string elementName)
			: base(elementName)
		{
			// Fetched once with a null name and kept for the object's lifetime. Unlike the
			// per-element serializer fields, JB does not fetch it again.
			baseSerializer = ZO.SB(null);
		}
		public static ELV SB (string elementName)
		{
			ELV serializer = FO.B<ELV>(elementName);
			if (serializer == null) {
				serializer = new ELV(elementName);
				FO.N(serializer);
			}
			return serializer;
		}
		public override void JB(XmlReader reader, BST result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			bool more;
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName) {
					case "SearchableMailboxes":
						XmlReader mailboxesReader = reader.ReadSubtree();
						var mailboxes = new System.Collections.Generic.List<global::Rebex.Exchange.WST>();
						// Each SearchableMailbox child yields one WST. WE ends up as a zero-length
						// array, not null, when no child matches.
						while (HB(mailboxesReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (mailboxesReader.LocalName) {
								case "SearchableMailbox":
									searchableMailboxSerializer = global::Rebex.Exchange.PELLELOR.SB("SearchableMailbox");
									mailboxes.Add(searchableMailboxSerializer.JB(mailboxesReader.ReadSubtree()));
									QB(reader, "SearchableMailbox");
									break;
								}
							}
							GB(mailboxesReader);
						}
                        result.WE = mailboxes.ToArray();
						break;
					case "FailedMailboxes":
						XmlReader failedReader = reader.ReadSubtree();
						var failedMailboxes = new System.Collections.Generic.List<global::Rebex.Exchange.IBT>();
						// Each FailedMailbox child yields one IBT through LYV. Other child names
						// add nothing.
						while (HB(failedReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch(failedReader.LocalName){
								case "FailedMailbox":
									failedMailboxSerializer = global::Rebex.Exchange.LYV.SB("FailedMailbox");
									failedMailboxes.Add(failedMailboxSerializer.JB(failedReader.ReadSubtree()));
									QB(reader, "FailedMailbox");
									break;
								}
							}
							GB(failedReader);
						}
						result.DE = failedMailboxes.ToArray();
						break;
					// Unmatched names are passed to the ZO instance with the same reader and
					// result, so fields outside this switch are filled there. The reader's
					// position after that call is what YB and FB then see.
					default: baseSerializer.JB(reader, result); break;
					}
				}
				if (YB) { GB(reader); }
				more = FB(reader);
			} while (more);
		}
	}

	/// <summary>
	/// Fills an SST with one MailboxStatisticsSearchResult parsed by WLV into JE. Other names are
	/// delegated to the ZO instance from the constructor.
	/// </summary>
	internal class TLV : RO<SST>
	{
		private ZO baseSerializer;

		private WLV statisticsResultSerializer;

		public TLV(string elementName)
			: base(elementName)
		{
			baseSerializer = ZO.SB(null);
		}
		public static TLV SB (string elementName)
		{
			TLV serializer = FO.B<TLV>(elementName);
			if (serializer == null) {
				serializer = new TLV(elementName);
				FO.N(serializer);
			}
			return serializer;
		}
		public override void JB(XmlReader reader, SST result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName) {
					case "MailboxStatisticsSearchResult":
						statisticsResultSerializer = WLV.SB("MailboxStatisticsSearchResult");
						// If the element appears more than once, each occurrence overwrites JE, so
						// only the last one is kept.
						result.JE = statisticsResultSerializer.JB(reader.ReadSubtree());
						QB(reader, "MailboxStatisticsSearchResult");
						break;
					default: baseSerializer.JB(reader, result); break;
					}
				}
				if (YB) { GB(reader); }
			} while (FB(reader));
		}
	}

	/// <summary>
	/// Fills an RST from a UserMailbox parsed by DLV into D and a KeywordStatisticsSearchResult
	/// parsed by ZYV into J. Both are single fields, so a repeated child replaces the earlier one.
	/// </summary>
	internal class WLV : RO<RST>
	{
		private DLV userMailboxSerializer;

		private ZYV keywordResultSerializer;

		public WLV(string elementName)
			: base(elementName)
		{
		}
		public static WLV SB (string elementName)
		{
			WLV serializer = FO.B<WLV>(elementName);
			if (serializer == null) {
				serializer = new WLV(elementName);
				FO.N(serializer);
			}
			return serializer;
		}
		public override void JB(XmlReader reader, RST result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			bool more;
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName) {
					case "UserMailbox":
						userMailboxSerializer = DLV.SB("UserMailbox");
						result.D = userMailboxSerializer.JB(reader.ReadSubtree());
						QB(reader, "UserMailbox");
						break;
					case "KeywordStatisticsSearchResult":
						keywordResultSerializer = ZYV.SB("KeywordStatisticsSearchResult");
						result.J = keywordResultSerializer.JB(reader.ReadSubtree());
						QB(reader, "KeywordStatisticsSearchResult");
						break;
					}
				}
				if (YB) { GB(reader); }
				more = FB(reader);
			} while (more);
		}
	}

	/// <summary>
	/// Fills a PST with the Id text in D and the IsArchive boolean in J.
	/// </summary>
	internal class DLV : RO<PST>
	{


		public DLV(string elementName)
			: base(elementName)
		{
		}
		public static DLV SB (string elementName)
		{
			DLV serializer = FO.B<DLV>(elementName);
			if (serializer == null) {
				serializer = new DLV(elementName);
				FO.N(serializer);
			}
			return serializer;
		}
		public override void JB(XmlReader reader, PST result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			bool more;
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName) {
					// Unlike the other readers, this reads the content at the current node with
					// ReadContentAsString instead of calling Read to step onto a text child. It
					// also has no IsEmptyElement guard.
					case "Id": result.D = reader.ReadContentAsString(); break;
					case "IsArchive":
						// ReadContentAsBoolean follows XML Schema boolean rules: "1" and "true"
						// give true, and "0" and "false" give false. It differs from
						// Convert.ToBoolean, which rejects digits.
						result.J = reader.ReadContentAsBoolean();
						break;
					}
				}
				if (YB) { GB(reader); }
				more = FB(reader);
			} while (more);
		}
	}

	/// <summary>
	/// Fills an NST with an array of RuleOperationError entries parsed by YLV into YE. Other names
	/// are delegated to the ZO instance.
	/// </summary>
	internal class JLV : RO<NST>
	{
		private ZO baseSerializer;

		private YLV operationErrorSerializer;

		public JLV(string elementName)
			: base(elementName)
		{
			baseSerializer = ZO.SB(null);
		}
		public static JLV SB (string elementName)
		{
			JLV serializer = FO.B<JLV>(elementName);
			if (serializer == null) {
				serializer = new JLV(elementName);
				FO.N(serializer);
			}
			return serializer;
		}
		public override void JB(XmlReader reader, NST result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			bool more;
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName) {
					case "RuleOperationErrors":
						XmlReader errorsReader = reader.ReadSubtree();
						var errors = new System.Collections.Generic.List<global::Rebex.Exchange.XST>();
						// Each RuleOperationError child yields one XST in document order. With
						// none, YE becomes a zero-length array.
						while (HB(errorsReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (errorsReader.LocalName) {
								case "RuleOperationError":
									operationErrorSerializer = global::Rebex.Exchange.YLV.SB("RuleOperationError");
									errors.Add(operationErrorSerializer.JB(errorsReader.ReadSubtree()));
									QB(reader, "RuleOperationError");
									break;
								}
							}
							GB(errorsReader);
						}
						result.YE = errors.ToArray();
						break;
					default: baseSerializer.JB(reader, result); break;
					}
				}
				if (YB) { GB(reader); }
				more = FB(reader);
			} while (more);
		}
	}

	/// <summary>
	/// Fills an XST with OperationIndex as an Int32 in D and the ValidationErrors list in J, where
	/// each Error child is parsed by LLV.
	/// </summary>
	internal class YLV : RO<XST>
	{
		private LLV errorSerializer;

		public YLV(string elementName)
			: base(elementName)
		{
		}
		public static YLV SB (string elementName)
		{
			YLV serializer = FO.B<YLV>(elementName);
			if (serializer == null) {
				serializer = new YLV(elementName);
				FO.N(serializer);
			}
			return serializer;
		}
		public override void JB(XmlReader reader, XST result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			bool more;
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName) {
					case "OperationIndex":
						if (reader.IsEmptyElement) { break; }
						reader.Read();
						string operationIndex = reader.Value;
						// For text "2", D becomes 2. A self-closing OperationIndex leaves D at its
						// earlier value, and non-numeric text throws FormatException.
						result.D = System.Convert.ToInt32(operationIndex);
						break;
					case "ValidationErrors":
						XmlReader errorsReader = reader.ReadSubtree();
						var errors = new System.Collections.Generic.List<global::Rebex.Exchange.IST>();
						// Only children named Error are collected. An empty ValidationErrors list
						// still sets J, to a zero-length array.
						while (HB(errorsReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch(errorsReader.LocalName){
								case "Error":
									errorSerializer = global::Rebex.Exchange.LLV.SB("Error");
									errors.Add(errorSerializer.JB(errorsReader.ReadSubtree()));
									QB(reader, "Error");
									break;
								}
							}
							GB(errorsReader);
						}
						result.J = errors.ToArray();
						break;
					}
				}
				if (YB) { GB(reader); }
				more = FB(reader);
			} while (more);
		}
	}

	/// <summary>
	/// Fills an IST: FieldURI converted by UKE.D goes to D, and ErrorCode converted by ZKE.D goes
	/// to J. ErrorMessage and FieldValue are stored as text in L and C.
	/// </summary>
	internal class LLV : RO<IST>
	{


		public LLV(string elementName)
			: base(elementName)
		{
		}
		public static LLV SB (string elementName)
		{
			LLV serializer = FO.B<LLV>(elementName);
			if (serializer == null) {
				serializer = new LLV(elementName);
				FO.N(serializer);
			}
			return serializer;
		}
		public override void JB(XmlReader reader, IST result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName) {
					// The FieldURI text is passed to UKE.D, and only that result is kept.
					case "FieldURI": if (reader.IsEmptyElement) { break; } reader.Read(); string fieldUri = reader.Value; result.D = UKE.D(fieldUri); break;
					case "ErrorCode":
						if (reader.IsEmptyElement) { break; }
						reader.Read();
						string errorCode = reader.Value;
						result.J = ZKE.D(errorCode);
						break;
					case "ErrorMessage":
						if (reader.IsEmptyElement) { break; }
						reader.Read();
						string errorMessage = reader.Value;
						result.L = errorMessage;
						break;
					case "FieldValue":
						if (reader.IsEmptyElement) { break; }
						reader.Read();
						string fieldValue = reader.Value;
						result.C = fieldValue;
						break;
					}
				}
				if (YB) { GB(reader); }
			} while (FB(reader));
		}
	}

	/// <summary>
	/// Fills a UST with the OutlookRuleBlobExists flag in LE, with GE set beside it, and with Rule
	/// entries from InboxRules parsed by CLV into CE. Other names go to the ZO instance.
	/// </summary>
	internal class GLV : RO<UST>
	{
		private ZO baseSerializer;

		private CLV ruleSerializer;

		public GLV(string elementName)
			: base(elementName)
		{
			baseSerializer = ZO.SB(null);
		}
		public static GLV SB (string elementName)
		{
			GLV serializer = FO.B<GLV>(elementName);
			if (serializer == null) {
				serializer = new GLV(elementName);
				FO.N(serializer);
			}
			return serializer;
		}
		public override void JB(XmlReader reader, UST result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName) {
					case "OutlookRuleBlobExists":
						if (reader.IsEmptyElement) { break; }
						reader.Read();
						string blobExists = reader.Value;
						// Parsed with Convert.ToBoolean, so "True" and "false" are accepted but
						// "1" throws FormatException. GE is set only when a value was actually
						// read.
						result.LE = System.Convert.ToBoolean(blobExists);
						result.GE = true;
						break;
					case "InboxRules":
						XmlReader rulesReader = reader.ReadSubtree();
						var rules = new System.Collections.Generic.List<Rebex.Exchange.ZST>();
						while (HB(rulesReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (rulesReader.LocalName) {
								case "Rule":
									ruleSerializer = global::Rebex.Exchange.CLV.SB("Rule");
									rules.Add(ruleSerializer.JB(rulesReader.ReadSubtree()));
									QB(reader, "Rule");
									break;
								}
							}
							GB(rulesReader);
						}
						// An InboxRules element with no Rule children still sets CE, to a
						// zero-length array rather than null.
						result.CE = rules.ToArray();
						break;
					default: baseSerializer.JB(reader, result); break;
					}
				}
				if (YB) { GB(reader); }
			} while (FB(reader));
		}
	}
}
