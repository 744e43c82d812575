/*
 * Fills an IQT item from an XmlReader by matching each element's local name to one field of the
 * item; names it does not know are ignored. Text-only elements are read from their text node and
 * converted with Convert or a helper type's D method. Structured elements go to another reader
 * through ReadSubtree, and container elements such as Attachments, Categories and ResponseObjects
 * are walked child by child into arrays. Each single element converted by Convert.ToBoolean,
 * ToDateTime or ToInt32, or by a D method, also sets a companion boolean to true. ExtendedProperty
 * entries are added after those the item already holds, and MessageXmlReader passes its unmatched
 * elements to this reader.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Rebex.Exchange
{
	/// <summary>
	/// Serializer for Item type.
	/// </summary>
	internal class ItemXmlReader : RO<IQT>
	{
		// elements
		//
		private PO mimeContentReader; // MimeContent;
		/// <summary>
		/// ItemId and ConversationId share this field. Each case replaces it with the reader
		/// obtained for its own element name, so after a parse it holds whichever of the two came
		/// last.
		/// </summary>
		private TKV itemIdReader; // ItemId, ConversationId;
		private TEV parentFolderIdReader; // ParentFolderId;
		/// <summary>
		/// The four body elements reuse this field the same way. It is overwritten on every use and
		/// read only inside the case that just set it.
		/// </summary>
		private ITV bodyReader; // Body, UniqueBody, NormalizedBody, TextBody;
		private OTV itemAttachmentReader; // ItemAttachment;
		private ZTV fileAttachmentReader; // FileAttachment;
		private ZDV internetMessageHeaderReader; // InternetMessageHeader;
		private CJV postReplyItemReader; // PostReplyItem;
		private ODV acceptSharingInvitationReader; // AcceptSharingInvitation;
		private YJV replyToItemReader; // ReplyToItem;
		private VJV addItemToMyCalendarReader; // AddItemToMyCalendar;
		private KJV suppressReadReceiptReader; // SuppressReadReceipt;
		private QJV proposeNewTimeReader; // ProposeNewTime;
		private DJV forwardItemReader; // ForwardItem;
		private FJV tentativelyAcceptItemReader; // TentativelyAcceptItem;
		private BTV acceptItemReader; // AcceptItem;
		private HJV removeItemReader; // RemoveItem;
		private JJV replyAllToItemReader; // ReplyAllToItem;
		private WJV cancelCalendarItemReader; // CancelCalendarItem;
		private LJV declineItemReader; // DeclineItem;
		private BVV extendedPropertyReader; // ExtendedProperty;
		private MJV effectiveRightsReader; // EffectiveRights;
		private BJV flagReader; // Flag;
		private SJV entityExtractionResultReader; // EntityExtractionResult;
		/// <summary>
		/// PolicyTag and ArchiveTag share this field but write to different item fields, OE and KT.
		/// </summary>
		private VYV retentionTagReader; // PolicyTag, ArchiveTag;
		private EYV rightsManagementLicenseDataReader; // RightsManagementLicenseData;

		/// <summary>
		/// Initializes a new instance of the ItemXmlReader type. 
		/// </summary>
		/// <param name="localName"> Local name of the type's element. </param>
		public ItemXmlReader (string localName)
			: base (localName)
		{
		}

		/// <summary>
		/// Get an instance of the ItemXmlReader type. 
		/// </summary>
		/// <param name="localName"> Local name of the type's element. </param>
		public static new ItemXmlReader SB (string localName)
		{
			// A new reader is built and handed to FO.N only when FO.B returns null for this name.
			// Otherwise the instance FO.B returned is used as is.
			ItemXmlReader instance = FO.B<ItemXmlReader> (localName);
			if (instance == null) {
				instance = new ItemXmlReader (localName);
				FO.N (instance);
			}
			return instance;
		}

		/// <summary>
		/// Reader part of the ItemXmlReader type. 
		/// </summary>
		public override void JB (XmlReader reader, IQT item)
		{
			// When LB reports true for the reader, the reader is passed to GB before any node is
			// examined.
			if (LB (reader)) {
				GB (reader);
			}

			// This is a working copy of the item's extended properties. It is written back to
			// item.LE only after the loop, so an exception thrown while parsing leaves LE with its
			// earlier value.
			List<VCT> itemAttributes;
			// With no prior properties the list starts empty; otherwise it starts as a copy of the
			// existing entries. A second call on the same item therefore appends rather than
			// replaces: two existing entries plus three ExtendedProperty elements give LE a length
			// of five.
			if (item.LE == null) {
				itemAttributes = new List<VCT> ();
			} else {
				itemAttributes = new List<VCT> (item.LE);
			}
			
			// The do/while handles the node the reader is on before FB is asked to continue, so
			// the starting node is examined even if it is the only one.
			do {
				// Attribute nodes also pass this test and are matched against the same local names
				// as elements.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "MimeContent":
							mimeContentReader = PO.SB ("MimeContent");
							// ReadSubtree gives the nested reader a reader scoped to this element
							// and its descendants; the object it returns is stored in D.
							item.D = mimeContentReader.JB (reader.ReadSubtree ());
							QB (reader, "MimeContent");
							break;

						case "ItemId":
							itemIdReader = TKV.SB ("ItemId");
							item.J = itemIdReader.JB (reader.ReadSubtree ());
							QB (reader, "ItemId");
							break;

						case "ParentFolderId":
							parentFolderIdReader = TEV.SB ("ParentFolderId");
							item.L = parentFolderIdReader.JB (reader.ReadSubtree ());
							QB (reader, "ParentFolderId");
							break;

						case "ItemClass":
							// A self-closing <ItemClass/> has no text child, so the case leaves
							// without reading and C keeps its previous value. The same guard
							// precedes every text element below.
							if (reader.IsEmptyElement) {
								break;
							}
							// This moves onto the text node. For <ItemClass></ItemClass> the next
							// node is the end tag, Value is an empty string, and that empty string
							// is stored.
							reader.Read ();
							
							string itemClass = reader.Value;
							item.C = itemClass;
							break;

						case "Subject":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string subject = reader.Value;
							item.Q = subject;
							break;

						case "Sensitivity":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string sensitivity = reader.Value;
							// SOV.D converts the text, and M is set together with B. An empty or
							// missing element leaves both unchanged.
							item.M = SOV.D (sensitivity);
							item.B = true;
							break;

						case "Body":
							bodyReader = ITV.SB ("Body");
							item.N = bodyReader.JB (reader.ReadSubtree ());
							QB (reader, "Body");
							break;

						// The braces give this case its own scope. In C# all switch sections share
						// one declaration space, and several cases declare a local named
						// childReader.
						case "Attachments": {
								XmlReader childReader = reader.ReadSubtree ();
								// A fresh list is made for each Attachments element. Its array
								// replaces any earlier I, and with no ItemAttachment or
								// FileAttachment child the result is an empty array rather than
								// null.
								List<GHT> attachments = new List<GHT> ();

								while (HB (childReader)) {
									if (reader.NodeType == XmlNodeType.Element) {
										switch (childReader.LocalName) {
											case "ItemAttachment":
												itemAttachmentReader = OTV.SB ("ItemAttachment");
												// Both attachment kinds are cast to the common GHT
												// type, so they share one array in document order.
												attachments.Add ((GHT) itemAttachmentReader.JB (childReader.ReadSubtree ()));
												QB (reader, "ItemAttachment");
												break;

											case "FileAttachment":
												fileAttachmentReader = ZTV.SB ("FileAttachment");
												attachments.Add ((GHT) fileAttachmentReader.JB (childReader.ReadSubtree ()));
												QB (reader, "FileAttachment");
												break;
										}
									}

									GB (childReader);
								}
								
								item.I = attachments.ToArray ();
								break;
							}

						case "DateTimeReceived":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string dateTimeReceived = reader.Value;
							// Convert.ToDateTime parses with the current culture and throws
							// FormatException on text it cannot parse. A value ending in Z is
							// converted to local time, following the usual DateTime.Parse rules.
							item.U = Convert.ToDateTime (dateTimeReceived);
							item.O = true;
							break;

						case "Size":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string size = reader.Value;
							// Convert.ToInt32 takes an optional sign and digits, so "2048" gives
							// 2048. Text outside the Int32 range throws OverflowException, and
							// non-numeric text throws FormatException.
							item.KV = Convert.ToInt32 (size);
							item.VV = true;
							break;

						// Each String child adds its text to the list in document order, and the
						// resulting array replaces any earlier EV, even when empty.
						case "Categories": {
								XmlReader childReader = reader.ReadSubtree ();
								List<string> categories = new List<string> ();

								while (HB (childReader)) {
									if (reader.NodeType == XmlNodeType.Element) {
										switch (childReader.LocalName) {
											case "String":
												// The value taken is that of the node right after
												// the String start tag, normally its text.
												childReader.Read ();
												string category = childReader.Value;
												categories.Add (category);
												break;
										}
									}

									GB (childReader);
								}
								
								item.EV = categories.ToArray ();
								break;
							}

						case "Importance":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string importance = reader.Value;
							// QKE.D converts the text, and TV and WV are set together.
							item.TV = QKE.D (importance);
							item.WV = true;
							break;

						case "InReplyTo":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string inReplyTo = reader.Value;
							item.DV = inReplyTo;
							break;

						case "IsSubmitted":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string isSubmitted = reader.Value;
							// Convert.ToBoolean compares with "True" and "False", ignoring case
							// and surrounding white space. So "true" and "false" are accepted,
							// while "1" or "0" throw FormatException.
							item.JV = Convert.ToBoolean (isSubmitted);
							item.YV = true;
							break;

						case "IsDraft":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string isDraft = reader.Value;
							item.LV = Convert.ToBoolean (isDraft);
							item.GV = true;
							break;

						case "IsFromMe":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string isFromMe = reader.Value;
							item.CV = Convert.ToBoolean (isFromMe);
							item.QV = true;
							break;

						case "IsResend":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string isResend = reader.Value;
							item.HV = Convert.ToBoolean (isResend);
							item.FV = true;
							break;

						case "IsUnmodified":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string isUnmodified = reader.Value;
							item.MV = Convert.ToBoolean (isUnmodified);
							item.BV = true;
							break;

						case "InternetMessageHeaders": {
								XmlReader childReader = reader.ReadSubtree ();
								List<CMT> internetMessageHeaders = new List<CMT> ();

								while (HB (childReader)) {
									if (reader.NodeType == XmlNodeType.Element) {
										switch (childReader.LocalName) {
											case "InternetMessageHeader":
												internetMessageHeaderReader = ZDV.SB ("InternetMessageHeader");
												internetMessageHeaders.Add (internetMessageHeaderReader.JB (childReader.ReadSubtree ()));
												QB (reader, "InternetMessageHeader");
												break;
										}
									}

									GB (childReader);
								}
								
								item.SV = internetMessageHeaders.ToArray ();
								break;
							}

						case "DateTimeSent":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string dateTimeSent = reader.Value;
							item.RV = Convert.ToDateTime (dateTimeSent);
							item.PV = true;
							break;

						case "DateTimeCreated":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string dateTimeCreated = reader.Value;
							item.NV = Convert.ToDateTime (dateTimeCreated);
							item.XV = true;
							break;

						// Each recognised response element is read by its own reader type and cast
						// to AQT, so all thirteen kinds share one array in the order they appear.
						// Unmatched child names add nothing.
						case "ResponseObjects": {
								XmlReader childReader = reader.ReadSubtree ();
								List<AQT> responseObjects = new List<AQT> ();

								while (HB (childReader)) {
									if (reader.NodeType == XmlNodeType.Element) {
										switch (childReader.LocalName) {
											case "PostReplyItem":
												postReplyItemReader = CJV.SB ("PostReplyItem");
												responseObjects.Add ((AQT) postReplyItemReader.JB (childReader.ReadSubtree ()));
												QB (reader, "PostReplyItem");
												break;

											case "AcceptSharingInvitation":
												acceptSharingInvitationReader = ODV.SB ("AcceptSharingInvitation");
												responseObjects.Add ((AQT) acceptSharingInvitationReader.JB (childReader.ReadSubtree ()));
												QB (reader, "AcceptSharingInvitation");
												break;

											case "ReplyToItem":
												replyToItemReader = YJV.SB ("ReplyToItem");
												responseObjects.Add ((AQT) replyToItemReader.JB (childReader.ReadSubtree ()));
												QB (reader, "ReplyToItem");
												break;

											case "AddItemToMyCalendar":
												addItemToMyCalendarReader = VJV.SB ("AddItemToMyCalendar");
												responseObjects.Add ((AQT) addItemToMyCalendarReader.JB (childReader.ReadSubtree ()));
												QB (reader, "AddItemToMyCalendar");
												break;

											case "SuppressReadReceipt":
												suppressReadReceiptReader = KJV.SB ("SuppressReadReceipt");
												responseObjects.Add ((AQT) suppressReadReceiptReader.JB (childReader.ReadSubtree ()));
												QB (reader, "SuppressReadReceipt");
												break;

											case "ProposeNewTime":
												proposeNewTimeReader = QJV.SB ("ProposeNewTime");
												responseObjects.Add ((AQT) proposeNewTimeReader.JB (childReader.ReadSubtree ()));
												QB (reader, "ProposeNewTime");
												break;

											case "ForwardItem":
												forwardItemReader = DJV.SB ("ForwardItem");
												responseObjects.Add ((AQT) forwardItemReader.JB (childReader.ReadSubtree ()));
												QB (reader, "ForwardItem");
												break;

											case "TentativelyAcceptItem":
												tentativelyAcceptItemReader = FJV.SB ("TentativelyAcceptItem");
												responseObjects.Add ((AQT) tentativelyAcceptItemReader.JB (childReader.ReadSubtree ()));
												QB (reader, "TentativelyAcceptItem");
												break;

											case "AcceptItem":
												acceptItemReader = BTV.SB ("AcceptItem");
												responseObjects.Add ((AQT) acceptItemReader.JB (childReader.ReadSubtree ()));
												QB (reader, "AcceptItem");
												break;

											case "RemoveItem":
												removeItemReader = HJV.SB ("RemoveItem");
												responseObjects.Add ((AQT) removeItemReader.JB (childReader.ReadSubtree ()));
												QB (reader, "RemoveItem");
												break;

											case "ReplyAllToItem":
												replyAllToItemReader = JJV.SB ("ReplyAllToItem");
												responseObjects.Add ((AQT) replyAllToItemReader.JB (childReader.ReadSubtree ()));
												QB (reader, "ReplyAllToItem");
												break;

											case "CancelCalendarItem":
												cancelCalendarItemReader = WJV.SB ("CancelCalendarItem");
												responseObjects.Add ((AQT) cancelCalendarItemReader.JB (childReader.ReadSubtree ()));
												QB (reader, "CancelCalendarItem");
												break;

											case "DeclineItem":
												declineItemReader = LJV.SB ("DeclineItem");
												responseObjects.Add ((AQT) declineItemReader.JB (childReader.ReadSubtree ()));
												QB (reader, "DeclineItem");
												break;
										}
									}

									GB (childReader);
								}
								
								item.UV = responseObjects.ToArray ();
								break;
							}

						case "ReminderDueBy":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string reminderDueBy = reader.Value;
							item.ZV = Convert.ToDateTime (reminderDueBy);
							item.AV = true;
							break;

						case "ReminderIsSet":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string reminderIsSet = reader.Value;
							item.OV = Convert.ToBoolean (reminderIsSet);
							item.KE = true;
							break;

						case "ReminderNextTime":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string reminderNextTime = reader.Value;
							item.VE = Convert.ToDateTime (reminderNextTime);
							item.EE = true;
							break;

						case "ReminderMinutesBeforeStart":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string reminderMinutesBeforeStart = reader.Value;
							// This value is stored as raw text with no numeric conversion, unlike
							// Size, and no companion flag is set.
							item.TE = reminderMinutesBeforeStart;
							break;

						case "DisplayCc":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string displayCc = reader.Value;
							item.WE = displayCc;
							break;

						case "DisplayTo":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string displayTo = reader.Value;
							item.DE = displayTo;
							break;

						case "HasAttachments":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string hasAttachments = reader.Value;
							item.JE = Convert.ToBoolean (hasAttachments);
							item.YE = true;
							break;

						case "ExtendedProperty":
							extendedPropertyReader = BVV.SB ("ExtendedProperty");
							// Extended properties go into the working list rather than straight
							// onto the item, so every ExtendedProperty element is kept.
							itemAttributes.Add (extendedPropertyReader.JB (reader.ReadSubtree ()));
							QB (reader, "ExtendedProperty");
							break;

						case "Culture":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string culture = reader.Value;
							item.GE = culture;
							break;

						case "EffectiveRights":
							effectiveRightsReader = MJV.SB ("EffectiveRights");
							item.CE = effectiveRightsReader.JB (reader.ReadSubtree ());
							QB (reader, "EffectiveRights");
							break;

						case "LastModifiedName":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string lastModifiedName = reader.Value;
							item.QE = lastModifiedName;
							break;

						case "LastModifiedTime":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string lastModifiedTime = reader.Value;
							item.HE = Convert.ToDateTime (lastModifiedTime);
							item.FE = true;
							break;

						case "IsAssociated":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string isAssociated = reader.Value;
							item.ME = Convert.ToBoolean (isAssociated);
							item.BE = true;
							break;

						case "WebClientReadFormQueryString":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string webClientReadFormQueryString = reader.Value;
							item.SE = webClientReadFormQueryString;
							break;

						case "WebClientEditFormQueryString":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string webClientEditFormQueryString = reader.Value;
							item.RE = webClientEditFormQueryString;
							break;

						case "ConversationId":
							itemIdReader = TKV.SB ("ConversationId");
							// ConversationId uses the same reader type as ItemId but is stored in
							// PE, not J.
							item.PE = itemIdReader.JB (reader.ReadSubtree ());
							QB (reader, "ConversationId");
							break;

						case "UniqueBody":
							bodyReader = ITV.SB ("UniqueBody");
							item.NE = bodyReader.JB (reader.ReadSubtree ());
							QB (reader, "UniqueBody");
							break;

						case "Flag":
							flagReader = BJV.SB ("Flag");
							item.XE = flagReader.JB (reader.ReadSubtree ());
							QB (reader, "Flag");
							break;

						case "StoreEntryId":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string storeEntryId = reader.Value;
							// The text is Base64-decoded into a byte array, with no companion
							// flag. Invalid Base64 text throws FormatException.
							item.IE = Convert.FromBase64String (storeEntryId);
							break;

						case "InstanceKey":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string instanceKey = reader.Value;
							item.UE = Convert.FromBase64String (instanceKey);
							break;

						case "NormalizedBody":
							bodyReader = ITV.SB ("NormalizedBody");
							item.ZE = bodyReader.JB (reader.ReadSubtree ());
							QB (reader, "NormalizedBody");
							break;

						case "EntityExtractionResult":
							entityExtractionResultReader = SJV.SB ("EntityExtractionResult");
							item.AE = entityExtractionResultReader.JB (reader.ReadSubtree ());
							QB (reader, "EntityExtractionResult");
							break;

						case "PolicyTag":
							retentionTagReader = VYV.SB ("PolicyTag");
							item.OE = retentionTagReader.JB (reader.ReadSubtree ());
							QB (reader, "PolicyTag");
							break;

						case "ArchiveTag":
							retentionTagReader = VYV.SB ("ArchiveTag");
							item.KT = retentionTagReader.JB (reader.ReadSubtree ());
							QB (reader, "ArchiveTag");
							break;

						case "RetentionDate":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string retentionDate = reader.Value;
							item.VT = Convert.ToDateTime (retentionDate);
							item.ET = true;
							break;

						case "Preview":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string preview = reader.Value;
							item.TT = preview;
							break;

						case "RightsManagementLicenseData":
							rightsManagementLicenseDataReader = EYV.SB ("RightsManagementLicenseData");
							item.WT = rightsManagementLicenseDataReader.JB (reader.ReadSubtree ());
							QB (reader, "RightsManagementLicenseData");
							break;

						case "NextPredictedAction":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string nextPredictedAction = reader.Value;
							// NextPredictedAction and GroupingAction both go through MKE.D. Their
							// results are stored in DT and YT, with flags JT and LT.
							item.DT = MKE.D (nextPredictedAction);
							item.JT = true;
							break;

						case "GroupingAction":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string groupingAction = reader.Value;
							item.YT = MKE.D (groupingAction);
							item.LT = true;
							break;

						// Each PredictedActionReason child is converted by BKE.D and collected.
						// The resulting array replaces GT even when it is empty.
						case "PredictedActionReasons": {
								XmlReader childReader = reader.ReadSubtree ();
								List<PredictedActionReasonType> predictedActionReasons = new List<PredictedActionReasonType> ();

								while (HB (childReader)) {
									if (reader.NodeType == XmlNodeType.Element) {
										switch (childReader.LocalName) {
											case "PredictedActionReason":
												childReader.Read ();
												string predictedActionReason = childReader.Value;
												predictedActionReasons.Add (BKE.D (predictedActionReason));
												break;
										}
									}

									GB (childReader);
								}

								item.GT = predictedActionReasons.ToArray ();
								break;
							}

						case "IsClutter":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string isClutter = reader.Value;
							item.CT = Convert.ToBoolean (isClutter);
							item.QT = true;
							break;

						case "BlockStatus":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string blockStatus = reader.Value;
							item.HT = Convert.ToBoolean (blockStatus);
							item.FT = true;
							break;

						case "HasBlockedImages":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string hasBlockedImages = reader.Value;
							item.MT = Convert.ToBoolean (hasBlockedImages);
							item.BT = true;
							break;

						case "TextBody":
							bodyReader = ITV.SB ("TextBody");
							item.ST = bodyReader.JB (reader.ReadSubtree ());
							QB (reader, "TextBody");
							break;

						case "IconIndex":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string iconIndex = reader.Value;
							// SKE.D converts IconIndex, and RT and PT are set together like the
							// other converted fields.
							item.RT = SKE.D (iconIndex);
							item.PT = true;
							break;
					}
				}

				// After the switch, GB runs on the reader only while YB is true; FB then decides
				// whether another node is examined.
				if (YB) {
					GB (reader);
				}
			} while (FB (reader));

			// This runs once after the loop, so LE is never null afterwards. It holds the prior
			// entries followed by the new ones in document order.
			item.LE = itemAttributes.ToArray ();
		}
	}
}
