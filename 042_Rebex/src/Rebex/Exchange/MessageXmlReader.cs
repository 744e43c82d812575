/*
 * Fills a UQT message from an XmlReader by handling message-specific elements itself and passing
 * every other element name, with the same reader and item, to an ItemXmlReader. The recipient
 * lists ToRecipients, CcRecipients, BccRecipients and ReplyTo are collected from their Mailbox
 * children into HCT arrays. Single recipients go through one shared reader type. Text elements are
 * converted as in ItemXmlReader, and booleans get companion flags. The item reader is obtained
 * once, in the constructor, through ItemXmlReader.SB with a null name.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Rebex.Exchange
{
	/// <summary>
	/// Serializer for Message type.
	/// </summary>
	internal class MessageXmlReader : RO<UQT>
	{
		// elements
		//
		private ItemXmlReader itemReader; // Item;
		/// <summary>
		/// Sender, From, ReceivedBy and ReceivedRepresenting all reuse this field. Each case
		/// replaces it with the reader for its own element name before use.
		/// </summary>
		private STV singleRecipientReader; // Sender, From, ReceivedBy, ReceivedRepresenting;
		private KEV mailboxReader; // Mailbox;
		private RTV approvalRequestDataReader; // ApprovalRequestData;
		private PTV votingInformationReader; // VotingInformation;
		private XTV reminderMessageDataReader; // ReminderMessageData;

		/// <summary>
		/// Initializes a new instance of the MessageXmlReader type. 
		/// </summary>
		/// <param name="localName"> Local name of the type's element. </param>
		public MessageXmlReader (string localName)
			: base (localName)
		{
			// This is fetched once per MessageXmlReader, with a null local name. ItemXmlReader.SB
			// constructs and registers a new item reader only when FO.B returns none for null.
			itemReader = ItemXmlReader.SB (null);
		}

		/// <summary>
		/// Get an instance of the MessageXmlReader type. 
		/// </summary>
		/// <param name="localName"> Local name of the type's element. </param>
		public static new MessageXmlReader SB (string localName)
		{
			// This follows the same lookup-or-create pattern as ItemXmlReader.SB. Constructing a
			// new instance also runs the item reader lookup in the constructor.
			MessageXmlReader instance = FO.B<MessageXmlReader> (localName);
			if (instance == null) {
				instance = new MessageXmlReader (localName);
				FO.N (instance);
			}
			return instance;
		}

		/// <summary>
		/// Reader part of the MessageXmlReader type. 
		/// </summary>
		public override void JB (XmlReader reader, UQT item)
		{
			if (LB (reader)) {
				GB (reader);
			}

			// The loop has the same shape as the item reader's: the current node is handled first,
			// then FB decides whether to continue.
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					
					switch (reader.LocalName) {
						case "Sender":
							singleRecipientReader = STV.SB ("Sender");
							item.NT = singleRecipientReader.JB (reader.ReadSubtree ());
							QB (reader, "Sender");
							break;

						// A ToRecipients element always replaces XT, with an empty array when it
						// has no Mailbox children. CcRecipients, BccRecipients and ReplyTo follow
						// the same steps into IT, UT and CW.
						case "ToRecipients": {
								XmlReader childReader = reader.ReadSubtree ();
								List<HCT> toRecipients = new List<HCT> ();

								while (HB (childReader)) {
									if (reader.NodeType == XmlNodeType.Element) {
										switch (childReader.LocalName) {
											case "Mailbox":
												mailboxReader = KEV.SB ("Mailbox");
												toRecipients.Add (mailboxReader.JB (childReader.ReadSubtree ()));
												QB (reader, "Mailbox");
												break;
										}
									}

									GB (childReader);
								}
								
								item.XT = toRecipients.ToArray ();
								break;
							}

						case "CcRecipients": {
								XmlReader childReader = reader.ReadSubtree ();
								List<HCT> ccRecipients = new List<HCT> ();

								while (HB (childReader)) {
									if (reader.NodeType == XmlNodeType.Element) {
										switch (childReader.LocalName) {
											case "Mailbox":
												mailboxReader = KEV.SB ("Mailbox");
												ccRecipients.Add (mailboxReader.JB (childReader.ReadSubtree ()));
												QB (reader, "Mailbox");
												break;
										}
									}

									GB (childReader);
								}
								
								item.IT = ccRecipients.ToArray ();
								break;
							}

						case "BccRecipients": {
								XmlReader childReader = reader.ReadSubtree ();
								List<HCT> bccRecipients = new List<HCT> ();

								while (HB (childReader)) {
									if (reader.NodeType == XmlNodeType.Element) {
										switch (childReader.LocalName) {
											case "Mailbox":
												mailboxReader = KEV.SB ("Mailbox");
												bccRecipients.Add (mailboxReader.JB (childReader.ReadSubtree ()));
												QB (reader, "Mailbox");
												break;
										}
									}

									GB (childReader);
								}
								
								item.UT = bccRecipients.ToArray ();
								break;
							}

						case "IsReadReceiptRequested":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string isReadReceiptRequested = reader.Value;
							// As in the item reader, Convert.ToBoolean accepts only True or False
							// in any case. AT is set to true whenever ZT is parsed.
							item.ZT = Convert.ToBoolean (isReadReceiptRequested);
							item.AT = true;
							break;

						case "IsDeliveryReceiptRequested":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string isDeliveryReceiptRequested = reader.Value;
							item.OT = Convert.ToBoolean (isDeliveryReceiptRequested);
							item.KW = true;
							break;

						case "ConversationIndex":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string conversationIndex = reader.Value;
							// ConversationIndex is Base64 text decoded into bytes, with no
							// companion flag. Invalid Base64 throws FormatException.
							item.VW = Convert.FromBase64String (conversationIndex);
							break;

						case "ConversationTopic":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string conversationTopic = reader.Value;
							item.EW = conversationTopic;
							break;

						case "From":
							singleRecipientReader = STV.SB ("From");
							item.TW = singleRecipientReader.JB (reader.ReadSubtree ());
							QB (reader, "From");
							break;

						case "InternetMessageId":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string internetMessageId = reader.Value;
							item.WW = internetMessageId;
							break;

						case "IsRead":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string isRead = reader.Value;
							item.DW = Convert.ToBoolean (isRead);
							item.JW = true;
							break;

						case "IsResponseRequested":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string isResponseRequested = reader.Value;
							item.YW = Convert.ToBoolean (isResponseRequested);
							item.LW = true;
							break;

						case "References":
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read ();
							
							string references = reader.Value;
							item.GW = references;
							break;

						case "ReplyTo": {
								XmlReader childReader = reader.ReadSubtree ();
								List<HCT> replyTo = new List<HCT> ();

								while (HB (childReader)) {
									if (reader.NodeType == XmlNodeType.Element) {
										switch (childReader.LocalName) {
											case "Mailbox":
												mailboxReader = KEV.SB ("Mailbox");
												replyTo.Add (mailboxReader.JB (childReader.ReadSubtree ()));
												QB (reader, "Mailbox");
												break;
										}
									}

									GB (childReader);
								}
								
								item.CW = replyTo.ToArray ();
								break;
							}

						case "ReceivedBy":
							singleRecipientReader = STV.SB ("ReceivedBy");
							item.QW = singleRecipientReader.JB (reader.ReadSubtree ());
							QB (reader, "ReceivedBy");
							break;

						case "ReceivedRepresenting":
							singleRecipientReader = STV.SB ("ReceivedRepresenting");
							item.HW = singleRecipientReader.JB (reader.ReadSubtree ());
							QB (reader, "ReceivedRepresenting");
							break;

						case "ApprovalRequestData":
							approvalRequestDataReader = RTV.SB ("ApprovalRequestData");
							item.FW = approvalRequestDataReader.JB (reader.ReadSubtree ());
							QB (reader, "ApprovalRequestData");
							break;

						case "VotingInformation":
							votingInformationReader = PTV.SB ("VotingInformation");
							item.MW = votingInformationReader.JB (reader.ReadSubtree ());
							QB (reader, "VotingInformation");
							break;

						case "ReminderMessageData":
							reminderMessageDataReader = XTV.SB ("ReminderMessageData");
							item.BW = reminderMessageDataReader.JB (reader.ReadSubtree ());
							QB (reader, "ReminderMessageData");
							break;

						default:
							// Names not matched above reach the item reader with the reader still
							// on the current node. The message is passed as the IQT that reader
							// expects, so item-level fields are filled on this same object.
							itemReader.JB (reader, item);
							break;
					}
				}

				// This runs after every node, whether or not a case matched, including after the
				// default delegation.
				if (YB) {
					GB (reader);
				}
			} while (FB (reader));
		}
	}
}
