/*
 * Turns the XML of mailbox requests into request objects, with one serializer class for each kind
 * of request. Each class is fetched through its GetInstance. That method asks ishkr.iscur for an
 * instance keyed by element name, and only when none comes back does it build a new one and pass
 * it to ishkr.tznpd. Reading happens in mtkvd, which walks the nodes of the request element and
 * stores each element it knows into a field of the passed request. Every other element or
 * attribute goes to a shared base serializer with the same request. Nested values are parsed by
 * child serializers over a ReadSubtree reader, and repeated children are gathered into a list that
 * is stored as an array.
 */
namespace Rebex.Mail
{
	using System;
	using System.Collections.Generic;
	using System.Xml;

	/// <summary>
	/// Reads a request for the delegates of a mailbox.
	/// </summary>
	internal class GetDelegateRequestSerializer : qcrqy<mmxxx>
	{
		/// <summary>
		/// Handles every name the switch below does not match; it is obtained once in the
		/// constructor and reused for each read.
		/// </summary>
		private qfgdn delegateBaseSerializer;
		/// <summary>
		/// Assigned afresh from aipjc.yqmdo each time a UserId child is met, so it holds only the
		/// serializer fetched most recently.
		/// </summary>
		private aipjc userIdSerializer;

		/// <summary>
		/// The lookup comes first, so the constructor runs only when ishkr.iscur returns null for
		/// this element name. The new instance is then passed to ishkr.tznpd before it is returned.
		/// </summary>
		public static GetDelegateRequestSerializer GetInstance(string elementName)
		{
			GetDelegateRequestSerializer value = ishkr.iscur<GetDelegateRequestSerializer>(elementName);
			if (value == null)
			{
				value = new GetDelegateRequestSerializer(elementName);
				ishkr.tznpd(value);
			}
			return value;
		}

		public GetDelegateRequestSerializer(string elementName) : base(elementName)
		{
			// Unlike the other serializers here, the fallback comes from qfgdn.csxyf rather than
			// szlxy.lyuhc, and unknown names go to its ybhui instead of frfzl.
			this.delegateBaseSerializer = qfgdn.csxyf(null);
		}

		/// <summary>
		/// Fills request in place and returns nothing. The gzoxv check runs once before the loop
		/// and may advance the reader with mpjoc. The do-while handles the current node before
		/// tlkha is first consulted.
		/// </summary>
		public override void mtkvd(XmlReader reader, mmxxx request)
		{
			if (this.gzoxv(reader))
				this.mpjoc(reader);
			do
			{
				// Only element and attribute nodes are dispatched; text, whitespace and end tags
				// go straight to the nkzhl step without touching request.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "UserIds":
						{
							// ReadSubtree gives a reader bounded by the UserIds element, so the
							// collection loop below is confined to that element's content.
							XmlReader subtree = reader.ReadSubtree();
							List<ixnvw> list = new List<ixnvw>();
							// Children with any name other than UserId are skipped. With no UserId
							// children the list stays empty, so kscjy becomes a zero-length array
							// rather than null.
							while (this.qrwkp(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (subtree.LocalName == "UserId")
									{
										this.userIdSerializer = aipjc.yqmdo("UserId");
										// Each UserId is parsed from its own nested subtree
										// reader, and the result is appended in document order.
										list.Add(this.userIdSerializer.psqsz(subtree.ReadSubtree()));
										this.jkkwj(reader, "UserId");
									}
								}
								this.mpjoc(subtree);
							}
							// The assignment replaces any earlier value, so a second UserIds
							// element would overwrite the first.
							request.kscjy = list.ToArray();
							break;
						}
					case "IncludePermissions":
						// The content is parsed as an XML Schema boolean: "true" or "1" give true,
						// and "false" or "0" give false.
						request.booje = reader.ReadContentAsBoolean();
						break;
					default:
						// Names not matched above are passed, together with the same request, to
						// the shared serializer, which fills whatever fields it handles.
						this.delegateBaseSerializer.ybhui(reader, request);
						break;
					}
				}
				// nkzhl is checked after every node, whether handled or not. When it is set, mpjoc
				// runs once more before tlkha decides whether the loop continues.
				if (this.nkzhl)
					this.mpjoc(reader);
			}
			while (this.tlkha(reader));
		}
	}

	/// <summary>
	/// Reads a request to convert item and folder identifiers to another format.
	/// </summary>
	internal class ConvertIdRequestSerializer : qcrqy<rkpap>
	{
		/// <summary>
		/// Fallback for unmatched names; it is fetched once from szlxy.lyuhc in the constructor, as
		/// in most serializers here.
		/// </summary>
		private szlxy baseSerializer;
		/// <summary>
		/// This and the next two fields are reassigned each time their element appears, so each
		/// keeps only the serializer fetched last.
		/// </summary>
		private dreho alternateIdSerializer;
		private lzxdo alternatePublicFolderIdSerializer;
		private scrre alternatePublicFolderItemIdSerializer;

		public static ConvertIdRequestSerializer GetInstance(string elementName)
		{
			ConvertIdRequestSerializer value = ishkr.iscur<ConvertIdRequestSerializer>(elementName);
			if (value == null)
			{
				value = new ConvertIdRequestSerializer(elementName);
				ishkr.tznpd(value);
			}
			return value;
		}

		public ConvertIdRequestSerializer(string elementName) : base(elementName)
		{
			this.baseSerializer = szlxy.lyuhc(null);
		}

		public override void mtkvd(XmlReader reader, rkpap request)
		{
			if (this.gzoxv(reader))
				this.mpjoc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					// Collects the identifiers of all three forms into one list in document order;
					// an empty SourceIds gives a zero-length afpvu.
					case "SourceIds":
						{
							XmlReader subtree = reader.ReadSubtree();
							List<xhwzq> list = new List<xhwzq>();
							while (this.qrwkp(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									// A child with any name other than the three below is skipped
									// without adding anything to the list.
									switch (subtree.LocalName)
									{
									case "AlternateId":
										this.alternateIdSerializer = dreho.ddxrz("AlternateId");
										// The explicit cast means a parsed result that is not an
										// xhwzq throws InvalidCastException rather than being
										// dropped.
										list.Add((xhwzq)this.alternateIdSerializer.psqsz(subtree.ReadSubtree()));
										this.jkkwj(reader, "AlternateId");
										break;
									case "AlternatePublicFolderId":
										this.alternatePublicFolderIdSerializer = lzxdo.mcmyk("AlternatePublicFolderId");
										list.Add((xhwzq)this.alternatePublicFolderIdSerializer.psqsz(subtree.ReadSubtree()));
										this.jkkwj(reader, "AlternatePublicFolderId");
										break;
									case "AlternatePublicFolderItemId":
										this.alternatePublicFolderItemIdSerializer = scrre.afsrx("AlternatePublicFolderItemId");
										list.Add((xhwzq)this.alternatePublicFolderItemIdSerializer.psqsz(subtree.ReadSubtree()));
										this.jkkwj(reader, "AlternatePublicFolderItemId");
										break;
									}
								}
								this.mpjoc(subtree);
							}
							// Order follows the document across forms: for example, AlternateId,
							// AlternatePublicFolderId, AlternateId yields three entries in that
							// order.
							request.afpvu = list.ToArray();
							break;
						}
					case "DestinationFormat":
						{
							// The raw text is read and then converted by ytcaf.hehei into kjhsh;
							// nothing in this method checks it first.
							string s = reader.ReadContentAsString();
							request.kjhsh = ytcaf.hehei(s);
							break;
						}
					default:
						this.baseSerializer.frfzl(reader, request);
						break;
					}
				}
				if (this.nkzhl)
					this.mpjoc(reader);
			}
			while (this.tlkha(reader));
		}
	}

	/// <summary>
	/// Reads a request to set user out-of-office (OOF) settings.
	/// </summary>
	internal class SetUserOofSettingsRequestSerializer : qcrqy<yuzen>
	{
		/// <summary>
		/// Fetched once in the constructor; the two child serializers below are fetched only when
		/// their element is met.
		/// </summary>
		private szlxy baseSerializer;
		private cefdn mailboxSerializer;
		private jbmrq userOofSettingsSerializer;

		public static SetUserOofSettingsRequestSerializer GetInstance(string elementName)
		{
			SetUserOofSettingsRequestSerializer value = ishkr.iscur<SetUserOofSettingsRequestSerializer>(elementName);
			if (value == null)
			{
				value = new SetUserOofSettingsRequestSerializer(elementName);
				ishkr.tznpd(value);
			}
			return value;
		}

		public SetUserOofSettingsRequestSerializer(string elementName) : base(elementName)
		{
			this.baseSerializer = szlxy.lyuhc(null);
		}

		public override void mtkvd(XmlReader reader, yuzen request)
		{
			if (this.gzoxv(reader))
				this.mpjoc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					// Mailbox and UserOofSettings are each parsed by a child serializer over a
					// subtree reader, after which jkkwj is called with the same element name. A
					// repeated element overwrites the earlier field value.
					case "Mailbox":
						this.mailboxSerializer = cefdn.pimvm("Mailbox");
						request.xzkfe = this.mailboxSerializer.psqsz(reader.ReadSubtree());
						this.jkkwj(reader, "Mailbox");
						break;
					case "UserOofSettings":
						this.userOofSettingsSerializer = jbmrq.cxyhq("UserOofSettings");
						request.szifs = this.userOofSettingsSerializer.psqsz(reader.ReadSubtree());
						this.jkkwj(reader, "UserOofSettings");
						break;
					default:
						this.baseSerializer.frfzl(reader, request);
						break;
					}
				}
				if (this.nkzhl)
					this.mpjoc(reader);
			}
			while (this.tlkha(reader));
		}
	}

	/// <summary>
	/// Reads a request that names a single mailbox.
	/// </summary>
	internal class MailboxRequestSerializer : qcrqy<tfsto>
	{
		/// <summary>
		/// Fallback shared by all names except Mailbox; fetched once in the constructor.
		/// </summary>
		private szlxy baseSerializer;
		private cefdn mailboxSerializer;

		public static MailboxRequestSerializer GetInstance(string elementName)
		{
			MailboxRequestSerializer value = ishkr.iscur<MailboxRequestSerializer>(elementName);
			if (value == null)
			{
				value = new MailboxRequestSerializer(elementName);
				ishkr.tznpd(value);
			}
			return value;
		}

		public MailboxRequestSerializer(string elementName) : base(elementName)
		{
			this.baseSerializer = szlxy.lyuhc(null);
		}

		public override void mtkvd(XmlReader reader, tfsto request)
		{
			if (this.gzoxv(reader))
				this.mpjoc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					// The only name handled here; every other element or attribute reaches frfzl
					// with the same request.
					case "Mailbox":
						this.mailboxSerializer = cefdn.pimvm("Mailbox");
						request.mnruu = this.mailboxSerializer.psqsz(reader.ReadSubtree());
						this.jkkwj(reader, "Mailbox");
						break;
					default:
						this.baseSerializer.frfzl(reader, request);
						break;
					}
				}
				if (this.nkzhl)
					this.mpjoc(reader);
			}
			while (this.tlkha(reader));
		}
	}

	/// <summary>
	/// Reads a request for user availability (free/busy data and meeting suggestions).
	/// </summary>
	internal class GetUserAvailabilityRequestSerializer : qcrqy<xnbqs>
	{
		private szlxy baseSerializer;
		private ytpmy timeZoneSerializer;
		private ittuf mailboxDataSerializer;
		private xkdqa freeBusyViewOptionsSerializer;
		private bxxzu suggestionsViewOptionsSerializer;

		public static GetUserAvailabilityRequestSerializer GetInstance(string elementName)
		{
			GetUserAvailabilityRequestSerializer value = ishkr.iscur<GetUserAvailabilityRequestSerializer>(elementName);
			if (value == null)
			{
				value = new GetUserAvailabilityRequestSerializer(elementName);
				ishkr.tznpd(value);
			}
			return value;
		}

		public GetUserAvailabilityRequestSerializer(string elementName) : base(elementName)
		{
			this.baseSerializer = szlxy.lyuhc(null);
		}

		public override void mtkvd(XmlReader reader, xnbqs request)
		{
			if (this.gzoxv(reader))
				this.mpjoc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					// TimeZone, FreeBusyViewOptions and SuggestionsViewOptions each map to a
					// single field, and a repeated element replaces the earlier value.
					case "TimeZone":
						this.timeZoneSerializer = ytpmy.naiox("TimeZone");
						request.ivclx = this.timeZoneSerializer.psqsz(reader.ReadSubtree());
						this.jkkwj(reader, "TimeZone");
						break;
					// MailboxData children are collected in document order into vsrqq. Other
					// children are skipped, and if none match, an empty array results.
					case "MailboxDataArray":
						{
							XmlReader subtree = reader.ReadSubtree();
							List<ncgfd> list = new List<ncgfd>();
							while (this.qrwkp(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (subtree.LocalName == "MailboxData")
									{
										this.mailboxDataSerializer = ittuf.rkxmh("MailboxData");
										list.Add(this.mailboxDataSerializer.psqsz(subtree.ReadSubtree()));
										this.jkkwj(reader, "MailboxData");
									}
								}
								this.mpjoc(subtree);
							}
							request.vsrqq = list.ToArray();
							break;
						}
					case "FreeBusyViewOptions":
						this.freeBusyViewOptionsSerializer = xkdqa.beihe("FreeBusyViewOptions");
						request.bqwzn = this.freeBusyViewOptionsSerializer.psqsz(reader.ReadSubtree());
						this.jkkwj(reader, "FreeBusyViewOptions");
						break;
					case "SuggestionsViewOptions":
						this.suggestionsViewOptionsSerializer = bxxzu.tjhnn("SuggestionsViewOptions");
						request.kyjcy = this.suggestionsViewOptionsSerializer.psqsz(reader.ReadSubtree());
						this.jkkwj(reader, "SuggestionsViewOptions");
						break;
					default:
						this.baseSerializer.frfzl(reader, request);
						break;
					}
				}
				if (this.nkzhl)
					this.mpjoc(reader);
			}
			while (this.tlkha(reader));
		}
	}

	/// <summary>
	/// Reads a request for folder-level and item-level changes to a folder.
	/// </summary>
	internal class SyncFolderItemsRequestSerializer : qcrqy<zsrlv>
	{
		private szlxy baseSerializer;
		/// <summary>
		/// These child serializer fields are replaced on each matching element and are not read
		/// again after the call that uses them.
		/// </summary>
		private bvlzm itemShapeSerializer;
		private futtj syncFolderIdSerializer;
		private wrgra itemIdSerializer;

		public static SyncFolderItemsRequestSerializer GetInstance(string elementName)
		{
			SyncFolderItemsRequestSerializer value = ishkr.iscur<SyncFolderItemsRequestSerializer>(elementName);
			if (value == null)
			{
				value = new SyncFolderItemsRequestSerializer(elementName);
				ishkr.tznpd(value);
			}
			return value;
		}

		public SyncFolderItemsRequestSerializer(string elementName) : base(elementName)
		{
			this.baseSerializer = szlxy.lyuhc(null);
		}

		public override void mtkvd(XmlReader reader, zsrlv request)
		{
			if (this.gzoxv(reader))
				this.mpjoc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "ItemShape":
						this.itemShapeSerializer = bvlzm.eilae("ItemShape");
						request.icpgs = this.itemShapeSerializer.psqsz(reader.ReadSubtree());
						this.jkkwj(reader, "ItemShape");
						break;
					case "SyncFolderId":
						this.syncFolderIdSerializer = futtj.pbarn("SyncFolderId");
						request.zypia = this.syncFolderIdSerializer.psqsz(reader.ReadSubtree());
						this.jkkwj(reader, "SyncFolderId");
						break;
					// Simple text elements share one shape. An empty element such as <SyncState/>
					// breaks out and leaves the field as it was. Otherwise Read moves onto the
					// first child node and that node's Value is taken.
					case "SyncState":
						if (reader.IsEmptyElement)
							break;
						reader.Read();
						// Stored exactly as read, with no conversion.
						request.dzqow = reader.Value;
						break;
					case "Ignore":
						{
							// ItemId children are collected in order into cyprn; an Ignore element
							// with no ItemId children gives a zero-length array.
							XmlReader subtree = reader.ReadSubtree();
							List<rollb> list = new List<rollb>();
							while (this.qrwkp(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (subtree.LocalName == "ItemId")
									{
										this.itemIdSerializer = wrgra.sdukf("ItemId");
										list.Add(this.itemIdSerializer.psqsz(subtree.ReadSubtree()));
										this.jkkwj(reader, "ItemId");
									}
								}
								this.mpjoc(subtree);
							}
							request.cyprn = list.ToArray();
							break;
						}
					case "MaxChangesReturned":
						if (reader.IsEmptyElement)
							break;
						reader.Read();
						// Convert.ToInt32 parses the text, so "512" gives 512, while text that is
						// not an integer or lies outside the Int32 range throws.
						request.iiszi = Convert.ToInt32(reader.Value);
						break;
					case "SyncScope":
						if (reader.IsEmptyElement)
							break;
						reader.Read();
						// rpqni is set only here, right after vaywc, so in this method it becomes
						// true only when a non-empty SyncScope was read.
						request.vaywc = zxgzr.iksdt(reader.Value);
						request.rpqni = true;
						break;
					default:
						this.baseSerializer.frfzl(reader, request);
						break;
					}
				}
				if (this.nkzhl)
					this.mpjoc(reader);
			}
			while (this.tlkha(reader));
		}
	}

	/// <summary>
	/// Reads a request for changes to the folder hierarchy.
	/// </summary>
	internal class SyncFolderHierarchyRequestSerializer : qcrqy<ojdnm>
	{
		private szlxy baseSerializer;
		/// <summary>
		/// The SyncFolderId child serializer has the same type futtj as in the item sync reader,
		/// but its result goes to rjqpd.
		/// </summary>
		private ckqyr folderShapeSerializer;
		private futtj syncFolderIdSerializer;

		public static SyncFolderHierarchyRequestSerializer GetInstance(string elementName)
		{
			SyncFolderHierarchyRequestSerializer value = ishkr.iscur<SyncFolderHierarchyRequestSerializer>(elementName);
			if (value == null)
			{
				value = new SyncFolderHierarchyRequestSerializer(elementName);
				ishkr.tznpd(value);
			}
			return value;
		}

		public SyncFolderHierarchyRequestSerializer(string elementName) : base(elementName)
		{
			this.baseSerializer = szlxy.lyuhc(null);
		}

		public override void mtkvd(XmlReader reader, ojdnm request)
		{
			if (this.gzoxv(reader))
				this.mpjoc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "FolderShape":
						this.folderShapeSerializer = ckqyr.wnmki("FolderShape");
						request.axyka = this.folderShapeSerializer.psqsz(reader.ReadSubtree());
						this.jkkwj(reader, "FolderShape");
						break;
					case "SyncFolderId":
						this.syncFolderIdSerializer = futtj.pbarn("SyncFolderId");
						request.rjqpd = this.syncFolderIdSerializer.psqsz(reader.ReadSubtree());
						this.jkkwj(reader, "SyncFolderId");
						break;
					// SyncState is kept as raw text in mytok; an empty element leaves mytok
					// untouched.
					case "SyncState":
						if (reader.IsEmptyElement)
							break;
						reader.Read();
						request.mytok = reader.Value;
						break;
					default:
						this.baseSerializer.frfzl(reader, request);
						break;
					}
				}
				if (this.nkzhl)
					this.mpjoc(reader);
			}
			while (this.tlkha(reader));
		}
	}

	/// <summary>
	/// Reads a request for streaming notifications of one or more subscriptions.
	/// </summary>
	internal class GetStreamingEventsRequestSerializer : qcrqy<qmshb>
	{
		/// <summary>
		/// The only field; both known names below are read directly from the reader without child
		/// serializers.
		/// </summary>
		private szlxy baseSerializer;

		public static GetStreamingEventsRequestSerializer GetInstance(string elementName)
		{
			GetStreamingEventsRequestSerializer value = ishkr.iscur<GetStreamingEventsRequestSerializer>(elementName);
			if (value == null)
			{
				value = new GetStreamingEventsRequestSerializer(elementName);
				ishkr.tznpd(value);
			}
			return value;
		}

		public GetStreamingEventsRequestSerializer(string elementName) : base(elementName)
		{
			this.baseSerializer = szlxy.lyuhc(null);
		}

		public override void mtkvd(XmlReader reader, qmshb request)
		{
			if (this.gzoxv(reader))
				this.mpjoc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "SubscriptionIds":
						{
							XmlReader subtree = reader.ReadSubtree();
							List<string> list = new List<string>();
							while (this.qrwkp(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									// No child serializer is used: Read moves the subtree reader
									// onto the content node, and its Value is added as a string.
									if (subtree.LocalName == "SubscriptionId")
									{
										subtree.Read();
										string value = subtree.Value;
										list.Add(value);
									}
								}
								this.mpjoc(subtree);
							}
							// Ids are stored in document order; a SubscriptionIds element with no
							// SubscriptionId children gives a zero-length array.
							request.njsmx = list.ToArray();
							break;
						}
					case "ConnectionTimeout":
						if (reader.IsEmptyElement)
							break;
						reader.Read();
						// The timeout text must be a whole number within Int32 range, or
						// Convert.ToInt32 throws; for example, "30" gives 30.
						request.gcsoz = Convert.ToInt32(reader.Value);
						break;
					default:
						this.baseSerializer.frfzl(reader, request);
						break;
					}
				}
				if (this.nkzhl)
					this.mpjoc(reader);
			}
			while (this.tlkha(reader));
		}
	}

	/// <summary>
	/// Reads a request for the events of a pull subscription.
	/// </summary>
	internal class GetEventsRequestSerializer : qcrqy<ubfck>
	{
		private szlxy baseSerializer;

		public static GetEventsRequestSerializer GetInstance(string elementName)
		{
			GetEventsRequestSerializer value = ishkr.iscur<GetEventsRequestSerializer>(elementName);
			if (value == null)
			{
				value = new GetEventsRequestSerializer(elementName);
				ishkr.tznpd(value);
			}
			return value;
		}

		public GetEventsRequestSerializer(string elementName) : base(elementName)
		{
			this.baseSerializer = szlxy.lyuhc(null);
		}

		public override void mtkvd(XmlReader reader, ubfck request)
		{
			if (this.gzoxv(reader))
				this.mpjoc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					// SubscriptionId and Watermark are both stored as raw strings, and an empty
					// element leaves its field unchanged.
					case "SubscriptionId":
						if (reader.IsEmptyElement)
							break;
						reader.Read();
						request.utseq = reader.Value;
						break;
					case "Watermark":
						if (reader.IsEmptyElement)
							break;
						reader.Read();
						request.xbnrp = reader.Value;
						break;
					default:
						this.baseSerializer.frfzl(reader, request);
						break;
					}
				}
				if (this.nkzhl)
					this.mpjoc(reader);
			}
			while (this.tlkha(reader));
		}
	}

	/// <summary>
	/// Reads a request to end a subscription.
	/// </summary>
	internal class UnsubscribeRequestSerializer : qcrqy<szzat>
	{
		private szlxy baseSerializer;

		public static UnsubscribeRequestSerializer GetInstance(string elementName)
		{
			UnsubscribeRequestSerializer value = ishkr.iscur<UnsubscribeRequestSerializer>(elementName);
			if (value == null)
			{
				value = new UnsubscribeRequestSerializer(elementName);
				ishkr.tznpd(value);
			}
			return value;
		}

		public UnsubscribeRequestSerializer(string elementName) : base(elementName)
		{
			this.baseSerializer = szlxy.lyuhc(null);
		}

		public override void mtkvd(XmlReader reader, szzat request)
		{
			if (this.gzoxv(reader))
				this.mpjoc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					// Only SubscriptionId is read here; its text goes to dsogw unchanged, and an
					// empty element leaves dsogw as it was.
					case "SubscriptionId":
						if (reader.IsEmptyElement)
							break;
						reader.Read();
						request.dsogw = reader.Value;
						break;
					default:
						this.baseSerializer.frfzl(reader, request);
						break;
					}
				}
				if (this.nkzhl)
					this.mpjoc(reader);
			}
			while (this.tlkha(reader));
		}
	}

	/// <summary>
	/// Reads a request to subscribe to push, pull or streaming notifications.
	/// </summary>
	internal class SubscribeRequestSerializer : qcrqy<idvkk>
	{
		private szlxy baseSerializer;
		/// <summary>
		/// Each of the three serializers is fetched only when its element appears, so at most one
		/// is used per subscription element.
		/// </summary>
		private syfid pushSubscriptionSerializer;
		private sbvlc pullSubscriptionSerializer;
		private qtsag streamingSubscriptionSerializer;

		public static SubscribeRequestSerializer GetInstance(string elementName)
		{
			SubscribeRequestSerializer value = ishkr.iscur<SubscribeRequestSerializer>(elementName);
			if (value == null)
			{
				value = new SubscribeRequestSerializer(elementName);
				ishkr.tznpd(value);
			}
			return value;
		}

		public SubscribeRequestSerializer(string elementName) : base(elementName)
		{
			this.baseSerializer = szlxy.lyuhc(null);
		}

		public override void mtkvd(XmlReader reader, idvkk request)
		{
			if (this.gzoxv(reader))
				this.mpjoc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					// All three subscription kinds write the same field, cloiq, so only one
					// survives. If a request held both a push and a pull element, the one later in
					// the document would be kept.
					case "PushSubscriptionRequest":
						this.pushSubscriptionSerializer = syfid.bwcap("PushSubscriptionRequest");
						request.cloiq = this.pushSubscriptionSerializer.psqsz(reader.ReadSubtree());
						this.jkkwj(reader, "PushSubscriptionRequest");
						break;
					case "PullSubscriptionRequest":
						this.pullSubscriptionSerializer = sbvlc.zxntr("PullSubscriptionRequest");
						request.cloiq = this.pullSubscriptionSerializer.psqsz(reader.ReadSubtree());
						this.jkkwj(reader, "PullSubscriptionRequest");
						break;
					case "StreamingSubscriptionRequest":
						this.streamingSubscriptionSerializer = qtsag.ffryt("StreamingSubscriptionRequest");
						request.cloiq = this.streamingSubscriptionSerializer.psqsz(reader.ReadSubtree());
						this.jkkwj(reader, "StreamingSubscriptionRequest");
						break;
					default:
						this.baseSerializer.frfzl(reader, request);
						break;
					}
				}
				if (this.nkzhl)
					this.mpjoc(reader);
			}
			while (this.tlkha(reader));
		}
	}
}
