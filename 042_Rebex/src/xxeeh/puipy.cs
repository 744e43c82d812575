/*
 * Fills an urqow object from an XML element by reading its child elements one after another. coclb
 * returns one cached puipy per element name, creating and registering one on first use. mtkvd
 * walks the reader and switches on each element's local name. Text children are converted to
 * strings, dates, numbers, booleans, byte arrays or enum-like values. Nested children are handed
 * as a subtree to another serializer fetched by element name, and repeating children are collected
 * into arrays. Extended properties are added to those the item already holds, while every other
 * recognised element overwrites its field.
 */
namespace xxeeh
{
	/// <summary>
	/// Maps element names to urqow fields. It has no state of its own beyond the serializer fields,
	/// which only hold whatever was fetched last.
	/// </summary>
	internal class puipy : qcrqy<urqow>
	{
		/// <summary>
		/// Each serializer field is reassigned from its static factory just before use, so it holds
		/// the serializer for the most recent matching element. Some fields are shared by several
		/// element names, such as bodySerializer for Body, UniqueBody, NormalizedBody and TextBody.
		/// </summary>
		private qkgpo mimeContentSerializer;
		private wrgra itemIdSerializer;
		private alszd parentFolderIdSerializer;
		private oiiht bodySerializer;
		private fwhan itemAttachmentSerializer;
		private jllwp fileAttachmentSerializer;
		private lomdy headerSerializer;
		private mqhxy postReplySerializer;
		private xtbwt acceptSharingSerializer;
		private hywco replySerializer;
		private ydqfl addToCalendarSerializer;
		private xzkqv suppressReceiptSerializer;
		private pmnsd proposeNewTimeSerializer;
		private srcdg forwardSerializer;
		private ftkbx tentativeAcceptSerializer;
		private iiajm acceptSerializer;
		private scrck removeSerializer;
		private iovbf replyAllSerializer;
		private pxtpo cancelSerializer;
		private bxobh declineSerializer;
		private ponof extendedPropertySerializer;
		private mhrhi effectiveRightsSerializer;
		private bsoms flagSerializer;
		private adgve entityExtractionSerializer;
		private tzxsz retentionTagSerializer;
		private bjoim rightsManagementSerializer;

		/// <summary>
		/// Returns the registered serializer for elementName, so repeated calls with the same name
		/// reuse one instance instead of building a new one each time.
		/// </summary>
		public static puipy coclb(string elementName)
		{
			puipy serializer = ishkr.iscur<puipy>(elementName);
			if (serializer == null)
			{
				// On a cache miss the new instance is registered straight away, so the next call
				// with this name finds it.
				serializer = new puipy(elementName);
				ishkr.tznpd(serializer);
			}
			return serializer;
		}

		public puipy(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// Reads child nodes of the current element into item until tlkha stops the loop.
		/// Unrecognised element names fall through the switch and leave item unchanged.
		/// </summary>
		public override void mtkvd(System.Xml.XmlReader reader, urqow item)
		{
			// When gzoxv reports true for the starting position, mpjoc is applied once before any
			// node is examined.
			if (gzoxv(reader))
			{
				mpjoc(reader);
			}

			System.Collections.Generic.List<npofo> extendedProperties;
			// The existing extended properties are copied into a new list rather than discarded,
			// so properties read here are appended to them. A null array starts an empty list.
			if (item.xddgt == null)
			{
				extendedProperties = new System.Collections.Generic.List<npofo>();
			}
			else
			{
				extendedProperties = new System.Collections.Generic.List<npofo>(item.xddgt);
			}

			do
			{
				// Only element and attribute nodes are matched by name. Text, whitespace and end
				// tags skip the switch and go straight to the advance step at the bottom.
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					if (name != null)
					{
						switch (name)
						{
							// Complex children follow one pattern: fetch the serializer for the
							// name, let it parse a subtree scoped to this element, then call jkkwj
							// with the same name.
							case "MimeContent":
								mimeContentSerializer = qkgpo.pfwex("MimeContent");
								item.xbyjm = mimeContentSerializer.psqsz(reader.ReadSubtree());
								jkkwj(reader, "MimeContent");
								break;
							case "ItemId":
								itemIdSerializer = wrgra.sdukf("ItemId");
								item.xehoz = itemIdSerializer.psqsz(reader.ReadSubtree());
								jkkwj(reader, "ItemId");
								break;
							case "ParentFolderId":
								parentFolderIdSerializer = alszd.jozcq("ParentFolderId");
								item.vtmkh = parentFolderIdSerializer.psqsz(reader.ReadSubtree());
								jkkwj(reader, "ParentFolderId");
								break;
							case "ItemClass":
								// Simple text children are read only when the element has content.
								// Read moves onto the text node, whose Value is stored. An empty
								// element such as <Subject/> leaves the field as it was.
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.jovhm = reader.Value;
								}
								break;
							case "Subject":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.xdcas = reader.Value;
								}
								break;
							// Typed values have a paired boolean that is set only after the
							// conversion succeeds. For example, <Sensitivity/> leaves both kyxat
							// and bimaj untouched, while a non-empty value sets kyxat through
							// vwdis.ghsby and sets bimaj to true.
							case "Sensitivity":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.kyxat = vwdis.ghsby(reader.Value);
									item.bimaj = true;
								}
								break;
							case "Body":
								bodySerializer = oiiht.siejz("Body");
								item.qcaoy = bodySerializer.psqsz(reader.ReadSubtree());
								jkkwj(reader, "Body");
								break;
							case "Attachments":
							{
								// Children are read through a subtree reader bounded by the
								// Attachments element, so the loop cannot run past its end tag.
								System.Xml.XmlReader subtree = reader.ReadSubtree();
								System.Collections.Generic.List<gbfly> attachments = new System.Collections.Generic.List<gbfly>();
								while (qrwkp(subtree))
								{
									if (reader.NodeType == System.Xml.XmlNodeType.Element)
									{
										string childName = subtree.LocalName;
										// Only ItemAttachment and FileAttachment children produce
										// entries, each cast to gbfly. Other child elements are
										// passed over by the mpjoc call after the branch.
										if (childName == "ItemAttachment")
										{
											itemAttachmentSerializer = fwhan.ogchp("ItemAttachment");
											attachments.Add((gbfly)itemAttachmentSerializer.psqsz(subtree.ReadSubtree()));
											jkkwj(reader, "ItemAttachment");
										}
										else if (childName == "FileAttachment")
										{
											fileAttachmentSerializer = jllwp.jmybp("FileAttachment");
											attachments.Add((gbfly)fileAttachmentSerializer.psqsz(subtree.ReadSubtree()));
											jkkwj(reader, "FileAttachment");
										}
									}
									mpjoc(subtree);
								}
								// The collected list replaces okoli outright. If the element has
								// no attachment children, okoli becomes an empty array rather than
								// null.
								item.okoli = attachments.ToArray();
								break;
							}
							case "DateTimeReceived":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									// Convert.ToDateTime parses with the current culture and
									// throws FormatException on text it cannot parse. That
									// exception is not caught here, so a bad date aborts the whole
									// read.
									item.yplkf = System.Convert.ToDateTime(reader.Value);
									item.nbymr = true;
								}
								break;
							case "Size":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									// Convert.ToInt32 throws FormatException for non-numeric text
									// and OverflowException for values outside the Int32 range.
									item.chcps = System.Convert.ToInt32(reader.Value);
									item.mknhi = true;
								}
								break;
							case "Categories":
							{
								// Only String children are collected. For each one, Read moves
								// onto its text and that text is added to the list, so
								// <String>Red</String><String>Blue</String> yields ["Red",
								// "Blue"].
								System.Xml.XmlReader subtree = reader.ReadSubtree();
								System.Collections.Generic.List<string> categories = new System.Collections.Generic.List<string>();
								while (qrwkp(subtree))
								{
									if (reader.NodeType == System.Xml.XmlNodeType.Element && subtree.LocalName == "String")
									{
										subtree.Read();
										categories.Add(subtree.Value);
									}
									mpjoc(subtree);
								}
								item.dabes = categories.ToArray();
								break;
							}
							case "Importance":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.jvscy = kxpay.urjxj(reader.Value);
									item.aufwc = true;
								}
								break;
							case "InReplyTo":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.gyyow = reader.Value;
								}
								break;
							case "IsSubmitted":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									// Convert.ToBoolean accepts only "True" or "False", ignoring
									// case and surrounding whitespace. XML-style "1" or "0" throws
									// FormatException.
									item.vpwem = System.Convert.ToBoolean(reader.Value);
									item.icegm = true;
								}
								break;
							case "IsDraft":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.cfjuw = System.Convert.ToBoolean(reader.Value);
									item.hbuil = true;
								}
								break;
							case "IsFromMe":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.tgroj = System.Convert.ToBoolean(reader.Value);
									item.ierar = true;
								}
								break;
							case "IsResend":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.itvuy = System.Convert.ToBoolean(reader.Value);
									item.htcoi = true;
								}
								break;
							case "IsUnmodified":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.vchap = System.Convert.ToBoolean(reader.Value);
									item.cksfx = true;
								}
								break;
							case "InternetMessageHeaders":
							{
								System.Xml.XmlReader subtree = reader.ReadSubtree();
								System.Collections.Generic.List<kizug> headers = new System.Collections.Generic.List<kizug>();
								while (qrwkp(subtree))
								{
									// Each InternetMessageHeader child is parsed by the lomdy
									// serializer, and the resulting array replaces gvlqv.
									if (reader.NodeType == System.Xml.XmlNodeType.Element && subtree.LocalName == "InternetMessageHeader")
									{
										headerSerializer = lomdy.cmbjy("InternetMessageHeader");
										headers.Add(headerSerializer.psqsz(subtree.ReadSubtree()));
										jkkwj(reader, "InternetMessageHeader");
									}
									mpjoc(subtree);
								}
								item.gvlqv = headers.ToArray();
								break;
							}
							case "DateTimeSent":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.hylei = System.Convert.ToDateTime(reader.Value);
									item.vwjvl = true;
								}
								break;
							case "DateTimeCreated":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.ilatk = System.Convert.ToDateTime(reader.Value);
									item.vesbp = true;
								}
								break;
							case "ResponseObjects":
							{
								System.Xml.XmlReader subtree = reader.ReadSubtree();
								System.Collections.Generic.List<myism> responses = new System.Collections.Generic.List<myism>();
								while (qrwkp(subtree))
								{
									if (reader.NodeType == System.Xml.XmlNodeType.Element)
									{
										string childName = subtree.LocalName;
										// Each recognised response child is parsed by its own
										// serializer and cast to myism, so the resulting array can
										// mix types. Names not listed here add nothing.
										switch (childName)
										{
											case "PostReplyItem":
												postReplySerializer = mqhxy.ukety("PostReplyItem");
												responses.Add((myism)postReplySerializer.psqsz(subtree.ReadSubtree()));
												jkkwj(reader, "PostReplyItem");
												break;
											case "AcceptSharingInvitation":
												acceptSharingSerializer = xtbwt.zsucb("AcceptSharingInvitation");
												responses.Add((myism)acceptSharingSerializer.psqsz(subtree.ReadSubtree()));
												jkkwj(reader, "AcceptSharingInvitation");
												break;
											case "ReplyToItem":
												replySerializer = hywco.ppnpy("ReplyToItem");
												responses.Add((myism)replySerializer.psqsz(subtree.ReadSubtree()));
												jkkwj(reader, "ReplyToItem");
												break;
											case "AddItemToMyCalendar":
												addToCalendarSerializer = ydqfl.xcqvi("AddItemToMyCalendar");
												responses.Add((myism)addToCalendarSerializer.psqsz(subtree.ReadSubtree()));
												jkkwj(reader, "AddItemToMyCalendar");
												break;
											case "SuppressReadReceipt":
												suppressReceiptSerializer = xzkqv.enlgw("SuppressReadReceipt");
												responses.Add((myism)suppressReceiptSerializer.psqsz(subtree.ReadSubtree()));
												jkkwj(reader, "SuppressReadReceipt");
												break;
											case "ProposeNewTime":
												proposeNewTimeSerializer = pmnsd.llqnq("ProposeNewTime");
												responses.Add((myism)proposeNewTimeSerializer.psqsz(subtree.ReadSubtree()));
												jkkwj(reader, "ProposeNewTime");
												break;
											case "ForwardItem":
												forwardSerializer = srcdg.dntbz("ForwardItem");
												responses.Add((myism)forwardSerializer.psqsz(subtree.ReadSubtree()));
												jkkwj(reader, "ForwardItem");
												break;
											case "TentativelyAcceptItem":
												tentativeAcceptSerializer = ftkbx.pxfca("TentativelyAcceptItem");
												responses.Add((myism)tentativeAcceptSerializer.psqsz(subtree.ReadSubtree()));
												jkkwj(reader, "TentativelyAcceptItem");
												break;
											case "AcceptItem":
												acceptSerializer = iiajm.lsudn("AcceptItem");
												responses.Add((myism)acceptSerializer.psqsz(subtree.ReadSubtree()));
												jkkwj(reader, "AcceptItem");
												break;
											case "RemoveItem":
												removeSerializer = scrck.vqefa("RemoveItem");
												responses.Add((myism)removeSerializer.psqsz(subtree.ReadSubtree()));
												jkkwj(reader, "RemoveItem");
												break;
											case "ReplyAllToItem":
												replyAllSerializer = iovbf.fbcvp("ReplyAllToItem");
												responses.Add((myism)replyAllSerializer.psqsz(subtree.ReadSubtree()));
												jkkwj(reader, "ReplyAllToItem");
												break;
											case "CancelCalendarItem":
												cancelSerializer = pxtpo.ujhdp("CancelCalendarItem");
												responses.Add((myism)cancelSerializer.psqsz(subtree.ReadSubtree()));
												jkkwj(reader, "CancelCalendarItem");
												break;
											case "DeclineItem":
												declineSerializer = bxobh.fflxo("DeclineItem");
												responses.Add((myism)declineSerializer.psqsz(subtree.ReadSubtree()));
												jkkwj(reader, "DeclineItem");
												break;
										}
									}
									mpjoc(subtree);
								}
								// The responses array replaces kvovn. Response objects are not
								// merged with those the item already had.
								item.kvovn = responses.ToArray();
								break;
							}
							case "ReminderDueBy":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.kcyps = System.Convert.ToDateTime(reader.Value);
									item.fjrpi = true;
								}
								break;
							case "ReminderIsSet":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.ouovx = System.Convert.ToBoolean(reader.Value);
									item.rzgqv = true;
								}
								break;
							case "ReminderNextTime":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.keemb = System.Convert.ToDateTime(reader.Value);
									item.pxvjl = true;
								}
								break;
							case "ReminderMinutesBeforeStart":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									// The minutes value is kept as the raw text with no number
									// conversion and no paired flag.
									item.htdsh = reader.Value;
								}
								break;
							case "DisplayCc":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.dttgs = reader.Value;
								}
								break;
							case "DisplayTo":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.xzgvd = reader.Value;
								}
								break;
							case "HasAttachments":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.okjfu = System.Convert.ToBoolean(reader.Value);
									item.tkoys = true;
								}
								break;
							case "ExtendedProperty":
								extendedPropertySerializer = ponof.actdn("ExtendedProperty");
								// Each ExtendedProperty occurrence adds one entry to the local
								// list. The list reaches the item only at the end of the method.
								extendedProperties.Add(extendedPropertySerializer.psqsz(reader.ReadSubtree()));
								jkkwj(reader, "ExtendedProperty");
								break;
							case "Culture":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.zylqf = reader.Value;
								}
								break;
							case "EffectiveRights":
								effectiveRightsSerializer = mhrhi.qgnsi("EffectiveRights");
								item.iyqcu = effectiveRightsSerializer.psqsz(reader.ReadSubtree());
								jkkwj(reader, "EffectiveRights");
								break;
							case "LastModifiedName":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.unpwq = reader.Value;
								}
								break;
							case "LastModifiedTime":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.yhwjp = System.Convert.ToDateTime(reader.Value);
									item.nldvk = true;
								}
								break;
							case "IsAssociated":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.luipz = System.Convert.ToBoolean(reader.Value);
									item.lfvoj = true;
								}
								break;
							case "WebClientReadFormQueryString":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.egdcb = reader.Value;
								}
								break;
							case "WebClientEditFormQueryString":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.pgqme = reader.Value;
								}
								break;
							case "ConversationId":
								// ConversationId is parsed with the same wrgra serializer type
								// used for ItemId, fetched under the ConversationId name, and
								// stored in trzzl.
								itemIdSerializer = wrgra.sdukf("ConversationId");
								item.trzzl = itemIdSerializer.psqsz(reader.ReadSubtree());
								jkkwj(reader, "ConversationId");
								break;
							case "UniqueBody":
								// UniqueBody reuses the body serializer type under its own element
								// name and stores the result in qeeuk, leaving qcaoy from Body
								// untouched.
								bodySerializer = oiiht.siejz("UniqueBody");
								item.qeeuk = bodySerializer.psqsz(reader.ReadSubtree());
								jkkwj(reader, "UniqueBody");
								break;
							case "Flag":
								flagSerializer = bsoms.nbkkg("Flag");
								item.qqwmw = flagSerializer.psqsz(reader.ReadSubtree());
								jkkwj(reader, "Flag");
								break;
							case "StoreEntryId":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									// Convert.FromBase64String decodes the text into a byte array
									// and throws FormatException on invalid Base64. No paired flag
									// is set.
									item.kdjve = System.Convert.FromBase64String(reader.Value);
								}
								break;
							case "InstanceKey":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.pftmp = System.Convert.FromBase64String(reader.Value);
								}
								break;
							case "NormalizedBody":
								bodySerializer = oiiht.siejz("NormalizedBody");
								item.yrlvr = bodySerializer.psqsz(reader.ReadSubtree());
								jkkwj(reader, "NormalizedBody");
								break;
							case "EntityExtractionResult":
								entityExtractionSerializer = adgve.sitfa("EntityExtractionResult");
								item.zwena = entityExtractionSerializer.psqsz(reader.ReadSubtree());
								jkkwj(reader, "EntityExtractionResult");
								break;
							case "PolicyTag":
								// PolicyTag and ArchiveTag share the tzxsz serializer type but
								// land in separate fields, cvgfn and xmivo.
								retentionTagSerializer = tzxsz.izmrp("PolicyTag");
								item.cvgfn = retentionTagSerializer.psqsz(reader.ReadSubtree());
								jkkwj(reader, "PolicyTag");
								break;
							case "ArchiveTag":
								retentionTagSerializer = tzxsz.izmrp("ArchiveTag");
								item.xmivo = retentionTagSerializer.psqsz(reader.ReadSubtree());
								jkkwj(reader, "ArchiveTag");
								break;
							case "RetentionDate":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.cghjt = System.Convert.ToDateTime(reader.Value);
									item.hszjc = true;
								}
								break;
							case "Preview":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.jmnsk = reader.Value;
								}
								break;
							case "RightsManagementLicenseData":
								rightsManagementSerializer = bjoim.lfzal("RightsManagementLicenseData");
								item.bddkb = rightsManagementSerializer.psqsz(reader.ReadSubtree());
								jkkwj(reader, "RightsManagementLicenseData");
								break;
							case "NextPredictedAction":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									// NextPredictedAction and GroupingAction are both converted
									// through eoewu.rdhtf and stored in separate fields, each with
									// its own paired flag.
									item.zjbsn = eoewu.rdhtf(reader.Value);
									item.wueeb = true;
								}
								break;
							case "GroupingAction":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.siuey = eoewu.rdhtf(reader.Value);
									item.sfqqg = true;
								}
								break;
							case "PredictedActionReasons":
							{
								// Only PredictedActionReason children are read. Each one's text is
								// converted by uisim.yatti, and the array replaces mrnqg.
								System.Xml.XmlReader subtree = reader.ReadSubtree();
								System.Collections.Generic.List<dgiuy> reasons = new System.Collections.Generic.List<dgiuy>();
								while (qrwkp(subtree))
								{
									if (reader.NodeType == System.Xml.XmlNodeType.Element && subtree.LocalName == "PredictedActionReason")
									{
										subtree.Read();
										reasons.Add(uisim.yatti(subtree.Value));
									}
									mpjoc(subtree);
								}
								item.mrnqg = reasons.ToArray();
								break;
							}
							case "IsClutter":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.lxcft = System.Convert.ToBoolean(reader.Value);
									item.krvzc = true;
								}
								break;
							case "BlockStatus":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.bthxq = System.Convert.ToBoolean(reader.Value);
									item.giyix = true;
								}
								break;
							case "HasBlockedImages":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									item.kulqk = System.Convert.ToBoolean(reader.Value);
									item.xlegd = true;
								}
								break;
							case "TextBody":
								bodySerializer = oiiht.siejz("TextBody");
								item.aysuu = bodySerializer.psqsz(reader.ReadSubtree());
								jkkwj(reader, "TextBody");
								break;
							case "IconIndex":
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									// IconIndex text goes through edgqd.xfwyt, and hlaah is set
									// only when that conversion returns.
									item.domsg = edgqd.xfwyt(reader.Value);
									item.hlaah = true;
								}
								break;
						}
					}
				}
				// When nkzhl is true, mpjoc is applied to the reader after each node before tlkha
				// decides whether to continue.
				if (nkzhl)
				{
					mpjoc(reader);
				}
			}
			while (tlkha(reader));

			// The combined list, holding the item's earlier properties plus any read here, is
			// written back even when no ExtendedProperty was seen. In that case xddgt becomes a
			// copy of the previous array, or an empty array if it was null.
			item.xddgt = extendedProperties.ToArray();
		}
	}
}
