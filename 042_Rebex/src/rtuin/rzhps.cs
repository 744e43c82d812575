/*
 * Reads XML into a conversation object, its conversation nodes and each node's item list, through
 * three serializers built on the shared dlzjm base. srzea.pnnag walks the conversation element: it
 * reads ConversationId through vmucm, decodes SyncState from Base64, and hands each
 * ConversationNode to jtevt. jtevt.pnnag copies the message ids as text and passes Items to cjfft.
 * cjfft.pnnag sends each known child element to a serializer for that type and collects the
 * results. Each of the three classes has a static factory that reuses the instance tjugs holds
 * under the element name, and bhzob is called with the element name after each child subtree is
 * parsed.
 */
using System;
using System.Collections.Generic;
using System.Xml;
#pragma warning disable 1591
namespace rtuin
{
	/// <summary>
	/// Deserializer for the conversation element; pnnag sets zvsih, vrdfg and irakk on the dlnig it
	/// receives, each only when its child element is met, and leaves other members untouched.
	/// </summary>
	internal class srzea : dlzjm<dlnig>
	{
		private vmucm conversationIdReader;
		private jtevt conversationNodeReader;

		/// <summary>
		/// Looks up an instance for elementName with tjugs.dcvcu and, when that returns null,
		/// constructs one and registers it through tjugs.bxkbt before returning it.
		/// </summary>
		public static srzea cuogz(string elementName)
		{
			srzea serializer = tjugs.dcvcu<srzea>(elementName);
			if (serializer == null)
			{
				serializer = new srzea(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}

		public srzea(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// Only Element and Attribute nodes are matched by local name; other node types and
		/// unlisted names fall through to the tmjpg check, so unknown children are ignored.
		/// </summary>
		public override void pnnag(XmlReader reader, dlnig conversation)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			// As a do/while, the body examines the node the reader is on before xjgse is first
			// tested, including the position left by the optional kauyc call.
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "ConversationId":
						{
							// ConversationId is parsed from its own subtree reader, which is
							// bounded to that element, and bhzob is then called on the outer
							// reader with the same name.
							conversationIdReader = vmucm.kmnwk("ConversationId");
							conversation.zvsih = conversationIdReader.wfwje(reader.ReadSubtree());
							bhzob(reader, "ConversationId");
							break;
						}
					case "SyncState":
						{
							// An empty SyncState element is skipped, so vrdfg keeps whatever value
							// it held before.
							if (reader.IsEmptyElement)
							{
								break;
							}
							// Read steps onto the element's content so Value gives its text;
							// FromBase64String throws FormatException on invalid input, and for
							// example "AQID" decodes to the bytes 1, 2, 3.
							reader.Read();
							string syncState = reader.Value;
							conversation.vrdfg = Convert.FromBase64String(syncState);
							break;
						}
					case "ConversationNodes":
						{
							// Nodes are collected in document order from a reader bounded to
							// ConversationNodes, and irakk is replaced by the resulting array,
							// which is empty rather than null when no child matches.
							XmlReader nodesReader = reader.ReadSubtree();
							List<ldwtt> nodes = new List<ldwtt>();
							while (rzhry(nodesReader))
							{
								// A child counts only when reader is on an element and
								// nodesReader's local name is ConversationNode; each match is
								// parsed from its own subtree by the jtevt serializer registered
								// for that name.
								if (reader.NodeType == XmlNodeType.Element && nodesReader.LocalName == "ConversationNode")
								{
									conversationNodeReader = jtevt.bykwl("ConversationNode");
									nodes.Add(conversationNodeReader.wfwje(nodesReader.ReadSubtree()));
									bhzob(reader, "ConversationNode");
								}
								// kauyc is applied to nodesReader after every pass, matched or
								// not, before rzhry is tested again.
								kauyc(nodesReader);
							}
							conversation.irakk = nodes.ToArray();
							break;
						}
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
	/// <summary>
	/// Deserializer for one ConversationNode into an ldwtt, setting xpasn, bomgn and ijctr only
	/// when the matching child elements appear.
	/// </summary>
	internal class jtevt : dlzjm<ldwtt>
	{
		private cjfft itemsReader;

		public static jtevt bykwl(string elementName)
		{
			jtevt serializer = tjugs.dcvcu<jtevt>(elementName);
			if (serializer == null)
			{
				serializer = new jtevt(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}

		public jtevt(string elementName) : base(elementName)
		{
		}

		public override void pnnag(XmlReader reader, ldwtt node)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					// Both id elements take the value of the node after the start tag, and an
					// empty element leaves the field as it was.
					case "InternetMessageId":
						{
							if (reader.IsEmptyElement)
							{
								break;
							}
							reader.Read();
							string messageId = reader.Value;
							node.xpasn = messageId;
							break;
						}
					case "ParentInternetMessageId":
						{
							if (reader.IsEmptyElement)
							{
								break;
							}
							reader.Read();
							string parentMessageId = reader.Value;
							node.bomgn = parentMessageId;
							break;
						}
					case "Items":
						{
							// Items is parsed by the cjfft serializer registered for that name,
							// and its result replaces ijctr.
							itemsReader = cjfft.miffk("Items");
							node.ijctr = itemsReader.wfwje(reader.ReadSubtree());
							bhzob(reader, "Items");
							break;
						}
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
	/// <summary>
	/// Collects the item-type children of an Items element into ryrgd.blhwk, using a separate
	/// serializer for each element name.
	/// </summary>
	internal class cjfft : dlzjm<ryrgd>
	{
		private nposf postReplyItemReader;
		private mrkeu acceptSharingInvitationReader;
		private zuabc acceptItemReader;
		private kolql cancelCalendarItemReader;
		private vsdhu replyAllToItemReader;
		private qcsnx declineItemReader;
		private fyixd distributionListReader;
		private rnjtp forwardItemReader;
		private fehph itemReader;
		private whuvd meetingCancellationReader;
		private kofyj meetingMessageReader;
		private wdmnq meetingRequestReader;
		private ugljb meetingResponseReader;
		private jzikx messageReader;
		private qusin postItemReader;
		private qmkzn removeItemReader;
		private cdcgw tentativelyAcceptItemReader;
		private ykroa calendarItemReader;
		private hkvnr contactReader;
		private adtuc suppressReadReceiptReader;
		private niuxa taskReader;
		private iwxyv replyToItemReader;

		public static cjfft miffk(string elementName)
		{
			cjfft serializer = tjugs.dcvcu<cjfft>(elementName);
			if (serializer == null)
			{
				serializer = new cjfft(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}

		public cjfft(string elementName) : base(elementName)
		{
		}

		public override void pnnag(XmlReader reader, ryrgd items)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			// The list starts from any items already in blhwk, so a repeated call appends rather
			// than replaces: with two existing items and three recognised children, blhwk ends
			// with five, the existing ones first.
			List<rscrw> list;
			if (items.blhwk == null)
			{
				list = new List<rscrw>();
			}
			else
			{
				list = new List<rscrw>(items.blhwk);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Each case takes the serializer registered under the element's own name,
					// parses that element's subtree and casts the result to rscrw; a result of
					// another type throws InvalidCastException.
					switch (reader.LocalName)
					{
					case "PostReplyItem":
						postReplyItemReader = nposf.hmete("PostReplyItem");
						list.Add((rscrw)postReplyItemReader.wfwje(reader.ReadSubtree()));
						bhzob(reader, "PostReplyItem");
						break;
					case "AcceptSharingInvitation":
						acceptSharingInvitationReader = mrkeu.cbknl("AcceptSharingInvitation");
						list.Add((rscrw)acceptSharingInvitationReader.wfwje(reader.ReadSubtree()));
						bhzob(reader, "AcceptSharingInvitation");
						break;
					case "AcceptItem":
						acceptItemReader = zuabc.tzhwh("AcceptItem");
						list.Add((rscrw)acceptItemReader.wfwje(reader.ReadSubtree()));
						bhzob(reader, "AcceptItem");
						break;
					case "CancelCalendarItem":
						cancelCalendarItemReader = kolql.gsmle("CancelCalendarItem");
						list.Add((rscrw)cancelCalendarItemReader.wfwje(reader.ReadSubtree()));
						bhzob(reader, "CancelCalendarItem");
						break;
					case "ReplyAllToItem":
						replyAllToItemReader = vsdhu.zrjvu("ReplyAllToItem");
						list.Add((rscrw)replyAllToItemReader.wfwje(reader.ReadSubtree()));
						bhzob(reader, "ReplyAllToItem");
						break;
					case "DeclineItem":
						declineItemReader = qcsnx.ttumc("DeclineItem");
						list.Add((rscrw)declineItemReader.wfwje(reader.ReadSubtree()));
						bhzob(reader, "DeclineItem");
						break;
					case "DistributionList":
						distributionListReader = fyixd.nrmfv("DistributionList");
						list.Add((rscrw)distributionListReader.wfwje(reader.ReadSubtree()));
						bhzob(reader, "DistributionList");
						break;
					case "ForwardItem":
						forwardItemReader = rnjtp.qjinb("ForwardItem");
						list.Add((rscrw)forwardItemReader.wfwje(reader.ReadSubtree()));
						bhzob(reader, "ForwardItem");
						break;
					// The Item result is added without a cast, so fehph's wfwje yields a value
					// that is already assignable to rscrw.
					case "Item":
						itemReader = fehph.geucr("Item");
						list.Add(itemReader.wfwje(reader.ReadSubtree()));
						bhzob(reader, "Item");
						break;
					case "MeetingCancellation":
						meetingCancellationReader = whuvd.fcybo("MeetingCancellation");
						list.Add((rscrw)meetingCancellationReader.wfwje(reader.ReadSubtree()));
						bhzob(reader, "MeetingCancellation");
						break;
					case "MeetingMessage":
						meetingMessageReader = kofyj.lxulc("MeetingMessage");
						list.Add((rscrw)meetingMessageReader.wfwje(reader.ReadSubtree()));
						bhzob(reader, "MeetingMessage");
						break;
					case "MeetingRequest":
						meetingRequestReader = wdmnq.jngfj("MeetingRequest");
						list.Add((rscrw)meetingRequestReader.wfwje(reader.ReadSubtree()));
						bhzob(reader, "MeetingRequest");
						break;
					case "MeetingResponse":
						meetingResponseReader = ugljb.wguch("MeetingResponse");
						list.Add((rscrw)meetingResponseReader.wfwje(reader.ReadSubtree()));
						bhzob(reader, "MeetingResponse");
						break;
					case "Message":
						messageReader = jzikx.lqcmf("Message");
						list.Add((rscrw)messageReader.wfwje(reader.ReadSubtree()));
						bhzob(reader, "Message");
						break;
					case "PostItem":
						postItemReader = qusin.ppyeo("PostItem");
						list.Add((rscrw)postItemReader.wfwje(reader.ReadSubtree()));
						bhzob(reader, "PostItem");
						break;
					case "RemoveItem":
						removeItemReader = qmkzn.pyvqp("RemoveItem");
						list.Add((rscrw)removeItemReader.wfwje(reader.ReadSubtree()));
						bhzob(reader, "RemoveItem");
						break;
					case "TentativelyAcceptItem":
						tentativelyAcceptItemReader = cdcgw.pyvoi("TentativelyAcceptItem");
						list.Add((rscrw)tentativelyAcceptItemReader.wfwje(reader.ReadSubtree()));
						bhzob(reader, "TentativelyAcceptItem");
						break;
					case "CalendarItem":
						calendarItemReader = ykroa.ffwqy("CalendarItem");
						list.Add((rscrw)calendarItemReader.wfwje(reader.ReadSubtree()));
						bhzob(reader, "CalendarItem");
						break;
					case "Contact":
						contactReader = hkvnr.gpeow("Contact");
						list.Add((rscrw)contactReader.wfwje(reader.ReadSubtree()));
						bhzob(reader, "Contact");
						break;
					case "SuppressReadReceipt":
						suppressReadReceiptReader = adtuc.saktv("SuppressReadReceipt");
						list.Add((rscrw)suppressReadReceiptReader.wfwje(reader.ReadSubtree()));
						bhzob(reader, "SuppressReadReceipt");
						break;
					case "Task":
						taskReader = niuxa.rljtu("Task");
						list.Add((rscrw)taskReader.wfwje(reader.ReadSubtree()));
						bhzob(reader, "Task");
						break;
					case "ReplyToItem":
						replyToItemReader = iwxyv.ippac("ReplyToItem");
						list.Add((rscrw)replyToItemReader.wfwje(reader.ReadSubtree()));
						bhzob(reader, "ReplyToItem");
						break;
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
			// blhwk is assigned only after the loop ends, so an exception during parsing leaves
			// the previous array in place.
			items.blhwk = list.ToArray();
		}
	}
}
#pragma warning restore 1591
