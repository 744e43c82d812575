/*
 * Ten deserializers each fill one request type from XML as an XmlReader walks the request element.
 * Each class derives from dlzjm with its request type and is obtained through GetInstance.
 * GetInstance returns the instance tjugs.dcvcu yields for the element name, or else builds a new
 * one and passes it to tjugs.bxkbt. Each class also holds an nphgb made by nphgb.bewki(null).
 * Every pnnag runs the same loop: element and attribute nodes are matched by local name, and known
 * names set request fields either directly or through a child serializer over ReadSubtree. Any
 * other name goes to the nphgb's bfrjh with the same request, and repeated children are gathered
 * in a list and stored as an array.
 */
using System.Collections.Generic;
using System.Xml;

namespace rtuin
{
	/// <summary>
	/// Reads an iyyub request: one text value into wdzra and a list of strings into mhnvj, with
	/// every other element handed to the nphgb serializer.
	/// </summary>
	internal class UMPromptNamesRequestSerializer : dlzjm<iyyub>
	{
		/// <summary>
		/// Receives each element this class does not name, together with the same request object;
		/// it is built once in the constructor and kept for the instance's lifetime.
		/// </summary>
		private nphgb baseSerializer;

		/// <summary>
		/// Only when tjugs.dcvcu yields null for elementName is a new serializer constructed and
		/// passed to tjugs.bxkbt; either way the instance in hand is returned.
		/// </summary>
		public static UMPromptNamesRequestSerializer GetInstance(string elementName)
		{
			UMPromptNamesRequestSerializer serializer = tjugs.dcvcu<UMPromptNamesRequestSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new UMPromptNamesRequestSerializer(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}

		public UMPromptNamesRequestSerializer(string elementName) : base(elementName)
		{
			baseSerializer = nphgb.bewki(null);
		}

		public override void pnnag(XmlReader reader, iyyub request)
		{
			// When lbfyj reports true for the starting node, kauyc is applied once before any
			// dispatch, so the loop starts from wherever kauyc leaves the reader.
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			// A do-while, so the current node is examined once before xjgse is first asked whether
			// to continue.
			do
			{
				// Only element and attribute nodes are dispatched; text, whitespace and end tags
				// fall straight through to the tmjpg check.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// A switch on a string compares ordinally and case-sensitively, so
					// "configurationobject" would go to bfrjh instead.
					switch (reader.LocalName)
					{
						case "ConfigurationObject":
						{
							// A self-closing <ConfigurationObject/> leaves wdzra as it was. For
							// <ConfigurationObject>abc</ConfigurationObject>, Read moves to the
							// text node and wdzra becomes "abc". For
							// <ConfigurationObject></ConfigurationObject>, Read lands on the end
							// tag and wdzra gets an empty string.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								request.wdzra = value;
							}
							break;
						}
						case "PromptNames":
						{
							// ReadSubtree gives a reader limited to PromptNames and its
							// descendants, so the inner loop cannot run past the closing
							// PromptNames tag.
							XmlReader subtree = reader.ReadSubtree();
							List<string> list = new List<string>();
							// Each String child adds its text in document order; if none match,
							// mhnvj still receives an empty array, not null.
							while (rzhry(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "String")
								{
									subtree.Read();
									string value = subtree.Value;
									list.Add(value);
								}
								// kauyc is applied to the subtree reader after every inner node,
								// matched or not.
								kauyc(subtree);
							}
							// Assignment replaces any earlier value, so a second PromptNames
							// element in the same request overwrites the first list.
							request.mhnvj = list.ToArray();
							break;
						}
						default:
							baseSerializer.bfrjh(reader, request);
							break;
					}
				}
				// tmjpg is tested after every node, dispatched or not, and decides whether kauyc
				// is applied to the outer reader before the loop condition runs.
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}

	/// <summary>
	/// Reads an fkygz request whose only named child, PhoneCallId, is parsed by a jatdp serializer
	/// into waiew.
	/// </summary>
	internal class PhoneCallInformationRequestSerializer : dlzjm<fkygz>
	{
		private nphgb baseSerializer;
		/// <summary>
		/// Set from jatdp.sjbqc on each PhoneCallId match rather than in the constructor, so it
		/// stays null until the first match.
		/// </summary>
		private jatdp phoneCallIdSerializer;

		public static PhoneCallInformationRequestSerializer GetInstance(string elementName)
		{
			PhoneCallInformationRequestSerializer serializer = tjugs.dcvcu<PhoneCallInformationRequestSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new PhoneCallInformationRequestSerializer(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}

		public PhoneCallInformationRequestSerializer(string elementName) : base(elementName)
		{
			baseSerializer = nphgb.bewki(null);
		}

		public override void pnnag(XmlReader reader, fkygz request)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "PhoneCallId")
					{
						phoneCallIdSerializer = jatdp.sjbqc("PhoneCallId");
						// The jatdp serializer sees only the PhoneCallId subtree; afterwards bhzob
						// receives the outer reader and the same element name.
						request.waiew = phoneCallIdSerializer.wfwje(reader.ReadSubtree());
						bhzob(reader, "PhoneCallId");
					}
					else
					{
						baseSerializer.bfrjh(reader, request);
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
	/// Same loop as the phone call information reader, but the parsed PhoneCallId is stored in
	/// kdtze of a biwhz request.
	/// </summary>
	internal class DisconnectPhoneCallRequestSerializer : dlzjm<biwhz>
	{
		private nphgb baseSerializer;
		private jatdp phoneCallIdSerializer;

		public static DisconnectPhoneCallRequestSerializer GetInstance(string elementName)
		{
			DisconnectPhoneCallRequestSerializer serializer = tjugs.dcvcu<DisconnectPhoneCallRequestSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new DisconnectPhoneCallRequestSerializer(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}

		public DisconnectPhoneCallRequestSerializer(string elementName) : base(elementName)
		{
			baseSerializer = nphgb.bewki(null);
		}

		public override void pnnag(XmlReader reader, biwhz request)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "PhoneCallId")
					{
						phoneCallIdSerializer = jatdp.sjbqc("PhoneCallId");
						request.kdtze = phoneCallIdSerializer.wfwje(reader.ReadSubtree());
						bhzob(reader, "PhoneCallId");
					}
					else
					{
						baseSerializer.bfrjh(reader, request);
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
	/// Reads an ljzbg request: ItemId through a vmucm serializer into drcho, and DialString as
	/// plain text into xzymc.
	/// </summary>
	internal class PlayOnPhoneRequestSerializer : dlzjm<ljzbg>
	{
		private nphgb baseSerializer;
		private vmucm itemIdSerializer;

		public static PlayOnPhoneRequestSerializer GetInstance(string elementName)
		{
			PlayOnPhoneRequestSerializer serializer = tjugs.dcvcu<PlayOnPhoneRequestSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new PlayOnPhoneRequestSerializer(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}

		public PlayOnPhoneRequestSerializer(string elementName) : base(elementName)
		{
			baseSerializer = nphgb.bewki(null);
		}

		public override void pnnag(XmlReader reader, ljzbg request)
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
						case "ItemId":
							// Fetched again for each ItemId, so a request with two ItemId elements
							// ends with drcho taken from the second.
							itemIdSerializer = vmucm.kmnwk("ItemId");
							request.drcho = itemIdSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "ItemId");
							break;
						case "DialString":
							// An empty DialString keeps the previous xzymc; otherwise the text of
							// the first child node is stored unparsed.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								request.xzymc = value;
							}
							break;
						default:
							baseSerializer.bfrjh(reader, request);
							break;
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
	/// Reads an acfep request: the sending mailbox, a list of recipient mailboxes and the
	/// MailTipsRequested value.
	/// </summary>
	internal class MailTipsRequestSerializer : dlzjm<acfep>
	{
		private nphgb baseSerializer;
		/// <summary>
		/// One bysvl field serves both SendingAs and each Recipients/Mailbox entry; each match
		/// replaces it from bysvl.aqfky with the matching element name.
		/// </summary>
		private bysvl mailboxSerializer;

		public static MailTipsRequestSerializer GetInstance(string elementName)
		{
			MailTipsRequestSerializer serializer = tjugs.dcvcu<MailTipsRequestSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new MailTipsRequestSerializer(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}

		public MailTipsRequestSerializer(string elementName) : base(elementName)
		{
			baseSerializer = nphgb.bewki(null);
		}

		public override void pnnag(XmlReader reader, acfep request)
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
						case "SendingAs":
						{
							mailboxSerializer = bysvl.aqfky("SendingAs");
							request.hucpv = mailboxSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "SendingAs");
							break;
						}
						case "Recipients":
						{
							XmlReader subtree = reader.ReadSubtree();
							List<ewjhr> list = new List<ewjhr>();
							// Each Mailbox child is parsed over its own nested subtree reader, so
							// three Mailbox children give a three-element wzunm in the same order;
							// children with other names are not added.
							while (rzhry(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "Mailbox")
								{
									mailboxSerializer = bysvl.aqfky("Mailbox");
									list.Add(mailboxSerializer.wfwje(subtree.ReadSubtree()));
									bhzob(reader, "Mailbox");
								}
								kauyc(subtree);
							}
							request.wzunm = list.ToArray();
							break;
						}
						case "MailTipsRequested":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								// The text goes through bpyvj.pjmxr before being stored in jdtkz;
								// an empty MailTipsRequested element never reaches pjmxr and
								// leaves jdtkz untouched.
								request.jdtkz = bpyvj.pjmxr(text);
							}
							break;
						}
						default:
							baseSerializer.bfrjh(reader, request);
							break;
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
	/// Reads an nhqkz request with one named child, MailboxSmtpAddress, stored as raw text in mtwhh
	/// without any conversion.
	/// </summary>
	internal class PasswordExpirationDateRequestSerializer : dlzjm<nhqkz>
	{
		private nphgb baseSerializer;

		public static PasswordExpirationDateRequestSerializer GetInstance(string elementName)
		{
			PasswordExpirationDateRequestSerializer serializer = tjugs.dcvcu<PasswordExpirationDateRequestSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new PasswordExpirationDateRequestSerializer(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}

		public PasswordExpirationDateRequestSerializer(string elementName) : base(elementName)
		{
			baseSerializer = nphgb.bewki(null);
		}

		public override void pnnag(XmlReader reader, nhqkz request)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "MailboxSmtpAddress")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							request.mtwhh = value;
						}
					}
					else
					{
						baseSerializer.bfrjh(reader, request);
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
	/// Reads an emxhi request: a mixed list of folder ids, the entry text, a boolean, and two
	/// values converted from strings.
	/// </summary>
	internal class ResolveNamesRequestSerializer : dlzjm<emxhi>
	{
		private nphgb baseSerializer;
		/// <summary>
		/// Both folder id serializers are fetched again for each matching child, one per id kind.
		/// </summary>
		private zvhwo distinguishedFolderIdSerializer;
		private dxyhv folderIdSerializer;

		public static ResolveNamesRequestSerializer GetInstance(string elementName)
		{
			ResolveNamesRequestSerializer serializer = tjugs.dcvcu<ResolveNamesRequestSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new ResolveNamesRequestSerializer(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}

		public ResolveNamesRequestSerializer(string elementName) : base(elementName)
		{
			baseSerializer = nphgb.bewki(null);
		}

		public override void pnnag(XmlReader reader, emxhi request)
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
						case "ParentFolderIds":
						{
							XmlReader subtree = reader.ReadSubtree();
							List<htffo> list = new List<htffo>();
							while (rzhry(subtree))
							{
								// Inside ParentFolderIds only DistinguishedFolderId and FolderId
								// are recognised; any other child element adds nothing to the
								// list.
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (subtree.LocalName)
									{
										case "DistinguishedFolderId":
											distinguishedFolderIdSerializer = zvhwo.fwzyt("DistinguishedFolderId");
											// Both id kinds are cast to htffo so they share one
											// list in document order; for
											// <DistinguishedFolderId/><FolderId/>, acrfw holds two
											// entries with the distinguished one first. The cast
											// throws InvalidCastException if wfwje returns
											// anything that is not an htffo.
											list.Add((htffo)distinguishedFolderIdSerializer.wfwje(subtree.ReadSubtree()));
											bhzob(reader, "DistinguishedFolderId");
											break;
										case "FolderId":
											folderIdSerializer = dxyhv.mkjol("FolderId");
											list.Add((htffo)folderIdSerializer.wfwje(subtree.ReadSubtree()));
											bhzob(reader, "FolderId");
											break;
									}
								}
								kauyc(subtree);
							}
							request.acrfw = list.ToArray();
							break;
						}
						case "UnresolvedEntry":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								request.cfoll = value;
							}
							break;
						}
						case "ReturnFullContactData":
						{
							// Unlike the plain-text fields, this converts content at the current
							// position with ReadContentAsBoolean, which accepts the XML Schema
							// forms true, false, 1 and 0.
							request.ktgoy = reader.ReadContentAsBoolean();
							break;
						}
						case "SearchScope":
						{
							string s = reader.ReadContentAsString();
							// The raw string is mapped by hdvyr.zcgia, and only the result is kept
							// in zlvse.
							request.zlvse = hdvyr.zcgia(s);
							break;
						}
						case "ContactDataShape":
						{
							string s2 = reader.ReadContentAsString();
							request.gccsg = nenik.awamu(s2);
							// iqmhv is set only here and only to true, alongside gccsg; a request
							// without ContactDataShape leaves both untouched.
							request.iqmhv = true;
							break;
						}
						default:
							baseSerializer.bfrjh(reader, request);
							break;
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
	/// Reads an mgpux request whose TokenRequests list is gathered into uabpo.
	/// </summary>
	internal class ClientAccessTokenRequestSerializer : dlzjm<mgpux>
	{
		private nphgb baseSerializer;
		private aoler tokenRequestSerializer;

		public static ClientAccessTokenRequestSerializer GetInstance(string elementName)
		{
			ClientAccessTokenRequestSerializer serializer = tjugs.dcvcu<ClientAccessTokenRequestSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new ClientAccessTokenRequestSerializer(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}

		public ClientAccessTokenRequestSerializer(string elementName) : base(elementName)
		{
			baseSerializer = nphgb.bewki(null);
		}

		public override void pnnag(XmlReader reader, mgpux request)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "TokenRequests")
					{
						XmlReader subtree = reader.ReadSubtree();
						List<obatc> list = new List<obatc>();
						while (rzhry(subtree))
						{
							if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "TokenRequest")
							{
								tokenRequestSerializer = aoler.uunva("TokenRequest");
								// Each TokenRequest is parsed over its own subtree by the
								// serializer from aoler.uunva, so two children yield a two-element
								// uabpo.
								list.Add(tokenRequestSerializer.wfwje(subtree.ReadSubtree()));
								bhzob(reader, "TokenRequest");
							}
							kauyc(subtree);
						}
						// Assigned only when a TokenRequests element appears; without one, uabpo
						// keeps whatever value it had.
						request.uabpo = list.ToArray();
					}
					else
					{
						baseSerializer.bfrjh(reader, request);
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
	/// Reads an xjumj request: an AttachmentShape object into btqou and an AttachmentIds list into
	/// ciofz.
	/// </summary>
	internal class GetAttachmentRequestSerializer : dlzjm<xjumj>
	{
		private nphgb baseSerializer;
		private sprod attachmentShapeSerializer;
		private fcxdr attachmentIdSerializer;

		public static GetAttachmentRequestSerializer GetInstance(string elementName)
		{
			GetAttachmentRequestSerializer serializer = tjugs.dcvcu<GetAttachmentRequestSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new GetAttachmentRequestSerializer(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}

		public GetAttachmentRequestSerializer(string elementName) : base(elementName)
		{
			baseSerializer = nphgb.bewki(null);
		}

		public override void pnnag(XmlReader reader, xjumj request)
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
						case "AttachmentShape":
						{
							// Fetched from sprod.ebtyb each time AttachmentShape appears; its
							// result replaces any earlier btqou.
							attachmentShapeSerializer = sprod.ebtyb("AttachmentShape");
							request.btqou = attachmentShapeSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "AttachmentShape");
							break;
						}
						case "AttachmentIds":
						{
							XmlReader subtree = reader.ReadSubtree();
							List<fqxpc> list = new List<fqxpc>();
							while (rzhry(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "AttachmentId")
								{
									attachmentIdSerializer = fcxdr.mrdrs("AttachmentId");
									list.Add(attachmentIdSerializer.wfwje(subtree.ReadSubtree()));
									bhzob(reader, "AttachmentId");
								}
								kauyc(subtree);
							}
							// An AttachmentIds element with no AttachmentId children still sets
							// ciofz, to an empty array.
							request.ciofz = list.ToArray();
							break;
						}
						default:
							baseSerializer.bfrjh(reader, request);
							break;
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
	/// Reads a zmtkd request whose single named child, AttachmentIds, is collected into nbxmo the
	/// same way as in the get-attachment reader.
	/// </summary>
	internal class DeleteAttachmentRequestSerializer : dlzjm<zmtkd>
	{
		private nphgb baseSerializer;
		private fcxdr attachmentIdSerializer;

		public static DeleteAttachmentRequestSerializer GetInstance(string elementName)
		{
			DeleteAttachmentRequestSerializer serializer = tjugs.dcvcu<DeleteAttachmentRequestSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new DeleteAttachmentRequestSerializer(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}

		public DeleteAttachmentRequestSerializer(string elementName) : base(elementName)
		{
			baseSerializer = nphgb.bewki(null);
		}

		public override void pnnag(XmlReader reader, zmtkd request)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "AttachmentIds")
					{
						XmlReader subtree = reader.ReadSubtree();
						List<fqxpc> list = new List<fqxpc>();
						while (rzhry(subtree))
						{
							if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "AttachmentId")
							{
								// Each AttachmentId gets a serializer from fcxdr.mrdrs, and the
								// results keep their document order.
								attachmentIdSerializer = fcxdr.mrdrs("AttachmentId");
								list.Add(attachmentIdSerializer.wfwje(subtree.ReadSubtree()));
								bhzob(reader, "AttachmentId");
							}
							kauyc(subtree);
						}
						request.nbxmo = list.ToArray();
					}
					else
					{
						// An AttachmentId outside AttachmentIds is not collected here; like any
						// unknown name, it goes to bfrjh.
						baseSerializer.bfrjh(reader, request);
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
}
