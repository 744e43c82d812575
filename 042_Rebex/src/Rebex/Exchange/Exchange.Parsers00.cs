/*
 * Fills request objects from their XML elements, with one parser class per request type that
 * writes into an object supplied by the caller. Each parser is obtained through its static Get,
 * which reuses an instance from ElementParserCache or builds and registers a new one. Parse steps
 * through the element in a do/while loop driven by ReadUntilEndElement and switches on the local
 * name of each element or attribute node. Recognised children go to a child parser through
 * ReadSubtree, followed by ReadToEndElement. Any other name goes to a shared BaseRequestParser
 * with the same reader and object, and list containers are gathered into a List that is stored as
 * an array.
 */
using System.Collections.Generic;
using System.Resources;
using System.Xml;
using Rebex;
using Rebex.Exchange;

namespace Rebex.Exchange {
	/// <summary>
	/// Element Parser: GetPhoneCallInformationRequest
	/// </summary>
	internal class GetPhoneCallInformationRequestParser: ElementParser<GetPhoneCallInformationRequest> {

		/// <summary>
		/// Fallback for child nodes this class does not name; it gets the same reader and target
		/// object, so it can set members this request shares with the other request types.
		/// </summary>
		private BaseRequestParser _rootParser;

		/// <summary>
		/// Holds the PhoneCallId parser fetched most recently; it is reassigned from
		/// PhoneCallIdParser.Get right before each use, so nothing here depends on its value from
		/// an earlier Parse call.
		/// </summary>
		private PhoneCallIdParser _elementIdParser;

		/// <summary>
		/// Creates new empty parser
		/// </summary>
		public GetPhoneCallInformationRequestParser(string localName) : base(localName) {
			// The base request parser is fetched with a null local name, so a single cached
			// instance serves any element name; it is set once here and used by every later Parse
			// call.
			this._rootParser = BaseRequestParser.Get(null);
		}

		/// <summary>
		/// Returns singleton parser
		/// </summary>
		public static GetPhoneCallInformationRequestParser Get(string localName) {
			// Looks up an already built parser of this type for the given local name; a null
			// result means none has been cached yet.
			GetPhoneCallInformationRequestParser value = ElementParserCache.GetCachedElementParserByType<GetPhoneCallInformationRequestParser>(localName);
			if (value == null) {
				// On a cache miss a new parser is built and registered, so the next Get with the
				// same name finds it instead of creating another instance.
				value = new GetPhoneCallInformationRequestParser(localName);
				ElementParserCache.CacheElementParser(value);
			}
			return value;
		}

		/// <summary>
		/// Parses the XmlReader to the object of class GetPhoneCallInformationRequest.
		/// </summary>
		public override void Parse(XmlReader Reader, GetPhoneCallInformationRequest obj) {
			// The start check runs on the reader positioned at the request element; leading
			// comments are read only when it returns true.
			if (this.StartAndCheckElement(Reader)) {
				this.ReadComments(Reader);
			}

			// The body runs at least once, so the node the reader is on after the start check is
			// examined before ReadUntilEndElement advances; the loop stops when that call returns
			// false.
			do {
				// element
				if ((((Reader.NodeType==XmlNodeType.Element) || (Reader.NodeType==XmlNodeType.Attribute)))) {
					switch (Reader.LocalName) {
					case "PhoneCallId":
						this._elementIdParser = PhoneCallIdParser.Get("PhoneCallId");
						// ReadSubtree gives the child parser a reader bounded by the PhoneCallId
						// element, and the result overwrites the property, so if the element is
						// repeated the last one wins.
						obj.PhoneCallId = this._elementIdParser.Parse(Reader.ReadSubtree());
						// Brings the outer reader to the PhoneCallId end tag once the subtree is
						// parsed, so the next ReadUntilEndElement continues after this child
						// rather than inside it.
						this.ReadToEndElement(Reader, "PhoneCallId");
						break;
					default:
						// Unknown names are not skipped here; the base request parser receives the
						// same reader and object, and however far it reads decides where this loop
						// resumes.
						this._rootParser.Parse(Reader, obj);
						break;
					}
				}

				// Comments between children are consumed only when IsReadElementComments is set;
				// otherwise they are left for the next read.
				if (this.IsReadElementComments) {
					this.ReadComments(Reader);
				}

				// read element
			} while (this.ReadUntilEndElement(Reader));
		}
	}

	/// <summary>
	/// Element Parser: DisconnectPhoneCallRequest
	/// </summary>
	internal class DisconnectPhoneCallRequestParser: ElementParser<DisconnectPhoneCallRequest> {

		private BaseRequestParser _rootParser;

		private PhoneCallIdParser _elementIdParser;

		/// <summary>
		/// Creates new empty parser
		/// </summary>
		public DisconnectPhoneCallRequestParser(string localName) : base(localName) {
			// As in the other request parsers, the shared base parser is resolved once per
			// instance with a null name and reused by each Parse call.
			this._rootParser = BaseRequestParser.Get(null);
		}

		/// <summary>
		/// Returns singleton parser
		/// </summary>
		public static DisconnectPhoneCallRequestParser Get(string localName) {
			// The lookup is by parser type and local name, so the instance is reused when Get is
			// called again with the same name.
			DisconnectPhoneCallRequestParser value = ElementParserCache.GetCachedElementParserByType<DisconnectPhoneCallRequestParser>(localName);
			if (value == null) {
				value = new DisconnectPhoneCallRequestParser(localName);
				ElementParserCache.CacheElementParser(value);
			}
			return value;
		}

		/// <summary>
		/// Parses the XmlReader to the object of class DisconnectPhoneCallRequest.
		/// </summary>
		public override void Parse(XmlReader Reader, DisconnectPhoneCallRequest obj) {
			// Leading comments are read only when the start check succeeds; the loop below runs
			// regardless of its result.
			if (this.StartAndCheckElement(Reader)) {
				this.ReadComments(Reader);
			}

			do {
				// element
				if ((((Reader.NodeType==XmlNodeType.Element) || (Reader.NodeType==XmlNodeType.Attribute)))) {
					switch (Reader.LocalName) {
					case "PhoneCallId":
						this._elementIdParser = PhoneCallIdParser.Get("PhoneCallId");
						// The phone call id is parsed from a reader limited to its own element and
						// replaces any earlier value on the request.
						obj.PhoneCallId = this._elementIdParser.Parse(Reader.ReadSubtree());
						this.ReadToEndElement(Reader, "PhoneCallId");
						break;
					default:
						// Unknown children go to the base request parser, which can fill the
						// members this request shares with other request types.
						this._rootParser.Parse(Reader, obj);
						break;
					}
				}

				if (this.IsReadElementComments) {
					this.ReadComments(Reader);
				}

				// read element
			} while (this.ReadUntilEndElement(Reader));
		}
	}

	/// <summary>
	/// Element Parser: PlayOnPhoneRequest
	/// </summary>
	internal class PlayOnPhoneRequestParser: ElementParser<PlayOnPhoneRequest> {

		private BaseRequestParser _rootParser;

		/// <summary>
		/// Cached ItemId parser, reassigned from ItemIdParser.Get before it parses each ItemId
		/// element.
		/// </summary>
		private ItemIdParser _elementItemIdParser;

		/// <summary>
		/// Creates new empty parser
		/// </summary>
		public PlayOnPhoneRequestParser(string localName) : base(localName) {
			this._rootParser = BaseRequestParser.Get(null);
		}

		/// <summary>
		/// Returns singleton parser
		/// </summary>
		public static PlayOnPhoneRequestParser Get(string localName) {
			PlayOnPhoneRequestParser value = ElementParserCache.GetCachedElementParserByType<PlayOnPhoneRequestParser>(localName);
			if (value == null) {
				value = new PlayOnPhoneRequestParser(localName);
				ElementParserCache.CacheElementParser(value);
			}
			return value;
		}

		/// <summary>
		/// Parses the XmlReader to the object of class PlayOnPhoneRequest.
		/// </summary>
		public override void Parse(XmlReader Reader, PlayOnPhoneRequest obj) {
			if (this.StartAndCheckElement(Reader)) {
				this.ReadComments(Reader);
			}

			do {
				// element
				if ((((Reader.NodeType==XmlNodeType.Element) || (Reader.NodeType==XmlNodeType.Attribute)))) {
					switch (Reader.LocalName) {
					case "ItemId":
						this._elementItemIdParser = ItemIdParser.Get("ItemId");
						// The item to be played is parsed from the ItemId subtree into an item id
						// object on the request.
						obj.ItemId = this._elementItemIdParser.Parse(Reader.ReadSubtree());
						this.ReadToEndElement(Reader, "ItemId");
						break;
					case "DialString":
						// For a self-closing DialString element the property keeps its previous
						// value; otherwise Read moves onto the first child node and its Value is
						// stored as-is, with no trimming or conversion.
						if (!Reader.IsEmptyElement) {
							Reader.Read();
							string value = Reader.Value;
							obj.DialString = value;
						}
						break;
					default:
						// Names other than ItemId and DialString are handed to the shared base
						// parser rather than dropped.
						this._rootParser.Parse(Reader, obj);
						break;
					}
				}

				if (this.IsReadElementComments) {
					this.ReadComments(Reader);
				}

				// read element
			} while (this.ReadUntilEndElement(Reader));
		}
	}

	/// <summary>
	/// Element Parser: GetMailTipsRequest
	/// </summary>
	internal class GetMailTipsRequestParser: ElementParser<GetMailTipsRequest> {

		private BaseRequestParser _rootParser;

		/// <summary>
		/// One email address parser field serves both SendingAs and each Mailbox; it is refetched
		/// under the matching local name before each use.
		/// </summary>
		private EmailAddressParser _elementEmailAddressParser;

		/// <summary>
		/// Creates new empty parser
		/// </summary>
		public GetMailTipsRequestParser(string localName) : base(localName) {
			this._rootParser = BaseRequestParser.Get(null);
		}

		/// <summary>
		/// Returns singleton parser
		/// </summary>
		public static GetMailTipsRequestParser Get(string localName) {
			GetMailTipsRequestParser value = ElementParserCache.GetCachedElementParserByType<GetMailTipsRequestParser>(localName);
			if (value == null) {
				value = new GetMailTipsRequestParser(localName);
				ElementParserCache.CacheElementParser(value);
			}
			return value;
		}

		/// <summary>
		/// Parses the XmlReader to the object of class GetMailTipsRequest.
		/// </summary>
		public override void Parse(XmlReader Reader, GetMailTipsRequest obj) {
			if (this.StartAndCheckElement(Reader)) {
				this.ReadComments(Reader);
			}

			do {
				// element
				if ((((Reader.NodeType==XmlNodeType.Element) || (Reader.NodeType==XmlNodeType.Attribute)))) {
					// These locals are used only by the Recipients case and are declared before
					// the switch, so every case section shares them.
					XmlReader localReader;
					List<EmailAddressType> addresses;
					switch (Reader.LocalName) {
					case "SendingAs":
						this._elementEmailAddressParser = EmailAddressParser.Get("SendingAs");
						// SendingAs is parsed with the email address parser from a reader bounded
						// by that element and replaces any earlier SendingAs value.
						obj.SendingAs = this._elementEmailAddressParser.Parse(Reader.ReadSubtree());
						this.ReadToEndElement(Reader, "SendingAs");
						break;
					case "Recipients":
						// Recipients is read through its own subtree reader; ReadNextSubtreeNode
						// advances that reader until it returns false at the end of the container.
						localReader = Reader.ReadSubtree();
						addresses = new List<EmailAddressType>();
						while (this.ReadNextSubtreeNode(localReader)) {
							if (Reader.NodeType == XmlNodeType.Element) {
								switch (localReader.LocalName) {
								case "Mailbox":
									this._elementEmailAddressParser = EmailAddressParser.Get("Mailbox");
									// Each Mailbox child is parsed as an EmailAddressType and
									// appended, so the recipient order follows document order.
									addresses.Add(this._elementEmailAddressParser.Parse(localReader.ReadSubtree()));
									this.ReadToEndElement(Reader, "Mailbox");
									break;
								}
							}
							// Comments are read from the subtree reader after each node, whatever
							// the IsReadElementComments setting.
							this.ReadComments(localReader);
						}

						// The array is assigned even when no Mailbox was found: an empty
						// Recipients element gives a zero-length array, while an absent Recipients
						// element leaves the property untouched.
						obj.Recipients = addresses.ToArray();
						break;
					case "MailTipsRequested":
						if (!Reader.IsEmptyElement) {
							Reader.Read();
							string value = Reader.Value;
							// The element's text is converted by MailTipTypesParser.Parse; for a
							// self-closing MailTipsRequested element no conversion runs and the
							// property keeps its earlier value.
							obj.MailTipsRequested = MailTipTypesParser.Parse(value);
						}
						break;
					default:
						this._rootParser.Parse(Reader, obj);
						break;
					}
				}

				if (this.IsReadElementComments) {
					this.ReadComments(Reader);
				}

				// read element
			} while (this.ReadUntilEndElement(Reader));
		}
	}

	/// <summary>
	/// Element Parser: request carrying a MailboxSmtpAddress element
	/// </summary>
	internal class MailboxAddressRequestParser: ElementParser<MailboxAddressRequest> {

		/// <summary>
		/// Only the base parser is needed here, because the single request-specific child is plain
		/// text.
		/// </summary>
		private BaseRequestParser _rootParser;

		/// <summary>
		/// Creates new empty parser
		/// </summary>
		public MailboxAddressRequestParser(string localName) : base(localName) {
			this._rootParser = BaseRequestParser.Get(null);
		}

		/// <summary>
		/// Returns singleton parser
		/// </summary>
		public static MailboxAddressRequestParser Get(string localName) {
			MailboxAddressRequestParser value = ElementParserCache.GetCachedElementParserByType<MailboxAddressRequestParser>(localName);
			if (value == null) {
				value = new MailboxAddressRequestParser(localName);
				ElementParserCache.CacheElementParser(value);
			}
			return value;
		}

		/// <summary>
		/// Parses the XmlReader to the object of class MailboxAddressRequest.
		/// </summary>
		public override void Parse(XmlReader Reader, MailboxAddressRequest obj) {
			// The start check and optional comment read work the same way as in the other request
			// parsers in this document.
			if (this.StartAndCheckElement(Reader)) {
				this.ReadComments(Reader);
			}

			do {
				// element
				if ((((Reader.NodeType==XmlNodeType.Element) || (Reader.NodeType==XmlNodeType.Attribute)))) {
					switch (Reader.LocalName) {
					case "MailboxSmtpAddress":
						// A self-closing MailboxSmtpAddress leaves the property unchanged;
						// otherwise the value of the node after the start tag is stored as the
						// address string without validation.
						if (!Reader.IsEmptyElement) {
							Reader.Read();
							string value = Reader.Value;
							obj.MailboxSmtpAddress = value;
						}
						break;
					default:
						// Every other child is delegated to the base request parser with the same
						// target object.
						this._rootParser.Parse(Reader, obj);
						break;
					}
				}

				if (this.IsReadElementComments) {
					this.ReadComments(Reader);
				}

				// read element
			} while (this.ReadUntilEndElement(Reader));
		}
	}

	/// <summary>
	/// Element Parser: ResolveNamesRequest
	/// </summary>
	internal class ResolveNamesRequestParser: ElementParser<ResolveNamesRequest> {

		private BaseRequestParser _rootParser;

		/// <summary>
		/// Two folder id parsers are kept because ParentFolderIds may contain distinguished folder
		/// ids and plain folder ids side by side.
		/// </summary>
		private DistinguishedFolderIdParser _elementDistinguishedFolderIdParser;

		private FolderIdParser _elementFolderIdParser;

		/// <summary>
		/// Creates new empty parser
		/// </summary>
		public ResolveNamesRequestParser(string localName) : base(localName) {
			// The base parser is fetched once in the constructor so the Parse loop does not look
			// it up for every unknown node.
			this._rootParser = BaseRequestParser.Get(null);
		}

		/// <summary>
		/// Returns singleton parser
		/// </summary>
		public static ResolveNamesRequestParser Get(string localName) {
			ResolveNamesRequestParser value = ElementParserCache.GetCachedElementParserByType<ResolveNamesRequestParser>(localName);
			if (value == null) {
				value = new ResolveNamesRequestParser(localName);
				ElementParserCache.CacheElementParser(value);
			}
			return value;
		}

		/// <summary>
		/// Parses the XmlReader to the object of class ResolveNamesRequest.
		/// </summary>
		public override void Parse(XmlReader Reader, ResolveNamesRequest obj) {
			if (this.StartAndCheckElement(Reader)) {
				this.ReadComments(Reader);
			}

			{
				do {
					// element
					if ((((Reader.NodeType==XmlNodeType.Element) || (Reader.NodeType==XmlNodeType.Attribute)))) {
						switch (Reader.LocalName) {
						case "ParentFolderIds":
							// ParentFolderIds is read through a separate subtree reader, and both
							// kinds of id are gathered into one list of the common base type.
							XmlReader locReader = Reader.ReadSubtree();
							List<BaseFolderIdType> folderIds = new List<BaseFolderIdType>();
							while (this.ReadNextSubtreeNode(locReader)) {
								if (Reader.NodeType == XmlNodeType.Element) {
									switch (locReader.LocalName) {
									case "DistinguishedFolderId":
										this._elementDistinguishedFolderIdParser = DistinguishedFolderIdParser.Get("DistinguishedFolderId");
										// The distinguished id result is converted with as to
										// BaseFolderIdType so it fits the shared list, keeping its
										// position among the other ids.
										folderIds.Add(this._elementDistinguishedFolderIdParser.Parse(locReader.ReadSubtree()) as BaseFolderIdType);
										this.ReadToEndElement(Reader, "DistinguishedFolderId");
										break;
									case "FolderId":
										this._elementFolderIdParser = FolderIdParser.Get("FolderId");
										// Plain FolderId entries go into the same list, so a mix
										// such as distinguished, plain, distinguished keeps that
										// order in the final array.
										folderIds.Add(this._elementFolderIdParser.Parse(locReader.ReadSubtree()) as BaseFolderIdType);
										this.ReadToEndElement(Reader, "FolderId");
										break;
									}
								}
								this.ReadComments(locReader);
							}

							// Stored as an array after the subtree is consumed; a ParentFolderIds
							// element without recognised children gives an empty array.
							obj.ParentFolderIds = folderIds.ToArray();
							break;
						case "UnresolvedEntry":
							// UnresolvedEntry is taken as raw text from the node after its start
							// tag; a self-closing element leaves the previous value in place.
							if (!Reader.IsEmptyElement) {
								Reader.Read();
								string valueUnreolvedEntry = Reader.Value;
								obj.UnresolvedEntry = valueUnreolvedEntry;
							}
							break;
						case "ReturnFullContactData":
							// ReturnFullContactData is read from the reader's current content as a
							// boolean and assigned directly, with no Specified flag.
							obj.ReturnFullContactData = Reader.ReadContentAsBoolean();
							break;
						case "SearchScope":
							string valueSearchScope = Reader.ReadContentAsString();
							// The SearchScope text is mapped by SearchScopeParser.Parse; unlike
							// ContactDataShape, no Specified flag is set for it.
							obj.SearchScope = SearchScopeParser.Parse(valueSearchScope);
							break;
						case "ContactDataShape":
							string valueContactDataShape = Reader.ReadContentAsString();
							obj.ContactDataShape = ContactDataShapeParser.Parse(valueContactDataShape);
							// The flag is set only here, together with the value, so it is true
							// only when a ContactDataShape element was handled.
							obj.ContactDataShapeSpecified = true;
							break;
						default:
							this._rootParser.Parse(Reader, obj);
							break;
						}
					}

					if (this.IsReadElementComments) {
						this.ReadComments(Reader);
					}

					// read element
				}
				while (this.ReadUntilEndElement(Reader));
			}
		}
	}

	/// <summary>
	/// Element Parser: GetClientAccessTokenRequest
	/// </summary>
	internal class GetClientAccessTokenRequestParser: ElementParser<GetClientAccessTokenRequest> {

		private BaseRequestParser _rootParser;

		/// <summary>
		/// Cached TokenRequest parser, refetched by name for each TokenRequest child.
		/// </summary>
		private TokenRequestParser _elementTokenRequestParser;

		/// <summary>
		/// Creates new empty parser
		/// </summary>
		public GetClientAccessTokenRequestParser(string localName) : base(localName) {
			this._rootParser = BaseRequestParser.Get(null);
		}

		/// <summary>
		/// Returns singleton parser
		/// </summary>
		public static GetClientAccessTokenRequestParser Get(string localName) {
			GetClientAccessTokenRequestParser value = ElementParserCache.GetCachedElementParserByType<GetClientAccessTokenRequestParser>(localName);
			if (value == null) {
				value = new GetClientAccessTokenRequestParser(localName);
				ElementParserCache.CacheElementParser(value);
			}
			return value;
		}

		/// <summary>
		/// Parses the XmlReader to the object of class GetClientAccessTokenRequest.
		/// </summary>
		public override void Parse(XmlReader Reader, GetClientAccessTokenRequest obj) {
			if (this.StartAndCheckElement(Reader)) {
				this.ReadComments(Reader);
			}

			do {
				// element
				if ((((Reader.NodeType==XmlNodeType.Element) || (Reader.NodeType==XmlNodeType.Attribute)))) {
					switch (Reader.LocalName) {
					case "TokenRequests":
						// TokenRequests is a container whose TokenRequest children are read
						// through a subtree reader and parsed one by one.
						XmlReader locReader = Reader.ReadSubtree();
						List<TokenRequestType> validationTokens = new List<TokenRequestType>();
						while (this.ReadNextSubtreeNode(locReader)) {
							if (Reader.NodeType == XmlNodeType.Element) {
								switch (locReader.LocalName) {
								case "TokenRequest":
									this._elementTokenRequestParser = TokenRequestParser.Get("TokenRequest");
									// Each TokenRequest child becomes one TokenRequestType in the
									// list, in document order.
									validationTokens.Add(this._elementTokenRequestParser.Parse(locReader.ReadSubtree()));
									this.ReadToEndElement(Reader, "TokenRequest");
									break;
								}
							}
							this.ReadComments(locReader);
						}

						// The collected tokens replace the property as an array; an empty
						// container gives a zero-length array.
						obj.TokenRequests = validationTokens.ToArray();
						break;
					default:
						this._rootParser.Parse(Reader, obj);
						break;
					}
				}

				if (this.IsReadElementComments) {
					this.ReadComments(Reader);
				}

				// read element
			} while (this.ReadUntilEndElement(Reader));
		}
	}

	/// <summary>
	/// Element Parser: GetAttachment
	/// </summary>
	internal class GetAttachmentRequestParser: ElementParser<GetAttachmentRequest> {

		private BaseRequestParser _rootParser;

		/// <summary>
		/// The attachment shape and the attachment ids use separate cached parsers, each fetched by
		/// its element name.
		/// </summary>
		private AttachmentShapeParser _elementAttachmentShapeParser;

		private AttachmentIdParser _elementAttachmentIdParser;

		/// <summary>
		/// Creates new empty parser
		/// </summary>
		public GetAttachmentRequestParser(string localName) : base(localName) {
			this._rootParser = BaseRequestParser.Get(null);
		}

		/// <summary>
		/// Returns singleton parser
		/// </summary>
		public static GetAttachmentRequestParser Get(string localName) {
			GetAttachmentRequestParser value = ElementParserCache.GetCachedElementParserByType<GetAttachmentRequestParser>(localName);
			if (value == null) {
				value = new GetAttachmentRequestParser(localName);
				ElementParserCache.CacheElementParser(value);
			}
			return value;
		}

		/// <summary>
		/// Parses the XmlReader to the object of class GetAttachmentRequest.
		/// </summary>
		public override void Parse(XmlReader Reader, GetAttachmentRequest obj) {
			if (this.StartAndCheckElement(Reader)) {
				this.ReadComments(Reader);
			}

			do {
				// element
				if ((((Reader.NodeType==XmlNodeType.Element) || (Reader.NodeType==XmlNodeType.Attribute)))) {
					switch (Reader.LocalName) {
					case "AttachmentShape":
						this._elementAttachmentShapeParser = AttachmentShapeParser.Get("AttachmentShape");
						// AttachmentShape is parsed as a structured element from its own subtree
						// and overwrites any earlier shape.
						obj.AttachmentShape = this._elementAttachmentShapeParser.Parse(Reader.ReadSubtree());
						this.ReadToEndElement(Reader, "AttachmentShape");
						break;
					case "AttachmentIds":
						// AttachmentIds is walked through a subtree reader, and only AttachmentId
						// children add entries.
						XmlReader locReader = Reader.ReadSubtree();
						List<AttachmentIdType> attachmentIDs = new List<AttachmentIdType>();
						while (this.ReadNextSubtreeNode(locReader)) {
							if (Reader.NodeType == XmlNodeType.Element) {
								switch (locReader.LocalName) {
								case "AttachmentId":
									this._elementAttachmentIdParser = AttachmentIdParser.Get("AttachmentId");
									// Each AttachmentId child is parsed into an AttachmentIdType
									// and appended, so the array order matches the document.
									attachmentIDs.Add(this._elementAttachmentIdParser.Parse(locReader.ReadSubtree()));
									this.ReadToEndElement(Reader, "AttachmentId");
									break;
								}
							}
							this.ReadComments(locReader);
						}

						// The id list is stored as an array; three AttachmentId children, for
						// example, give a three-element array in the same order.
						obj.AttachmentIds = attachmentIDs.ToArray();
						break;
					default:
						this._rootParser.Parse(Reader, obj);
						break;
					}
				}

				if (this.IsReadElementComments) {
					this.ReadComments(Reader);
				}

				// read element
			} while (this.ReadUntilEndElement(Reader));
		}
	}

	/// <summary>
	/// Element Parser: DeleteAttachment
	/// </summary>
	internal class DeleteAttachmentRequestParser: ElementParser<DeleteAttachmentRequest> {

		private BaseRequestParser _rootParser;

		/// <summary>
		/// Only attachment ids are request-specific here; all other children fall through to the
		/// base parser.
		/// </summary>
		private AttachmentIdParser _elementAttachmentIdParser;

		/// <summary>
		/// Creates new empty parser
		/// </summary>
		public DeleteAttachmentRequestParser(string localName) : base(localName) {
			this._rootParser = BaseRequestParser.Get(null);
		}

		/// <summary>
		/// Returns singleton parser
		/// </summary>
		public static DeleteAttachmentRequestParser Get(string localName) {
			DeleteAttachmentRequestParser value = ElementParserCache.GetCachedElementParserByType<DeleteAttachmentRequestParser>(localName);
			if (value == null) {
				value = new DeleteAttachmentRequestParser(localName);
				ElementParserCache.CacheElementParser(value);
			}
			return value;
		}

		/// <summary>
		/// Parses the XmlReader to the object of class DeleteAttachmentRequest.
		/// </summary>
		public override void Parse(XmlReader Reader, DeleteAttachmentRequest obj) {
			if (this.StartAndCheckElement(Reader)) {
				this.ReadComments(Reader);
			}

			do {
				// element
				if ((((Reader.NodeType==XmlNodeType.Element) || (Reader.NodeType==XmlNodeType.Attribute)))) {
					switch (Reader.LocalName) {
					case "AttachmentIds":
						// The AttachmentIds container is handled the same way as in the
						// get-attachment parser: a subtree reader feeds AttachmentId children to
						// the cached id parser.
						XmlReader locReader = Reader.ReadSubtree();
						List<AttachmentIdType> attachmentIDs = new List<AttachmentIdType>();
						while (this.ReadNextSubtreeNode(locReader)) {
							if (Reader.NodeType == XmlNodeType.Element) {
								switch (locReader.LocalName) {
								case "AttachmentId":
									this._elementAttachmentIdParser = AttachmentIdParser.Get("AttachmentId");
									attachmentIDs.Add(this._elementAttachmentIdParser.Parse(locReader.ReadSubtree()));
									this.ReadToEndElement(Reader, "AttachmentId");
									break;
								}
							}
							this.ReadComments(locReader);
						}

						// An empty container gives a zero-length array; without the container the
						// property keeps its previous value.
						obj.AttachmentIds = attachmentIDs.ToArray();
						break;
					default:
						this._rootParser.Parse(Reader, obj);
						break;
					}
				}

				if (this.IsReadElementComments) {
					this.ReadComments(Reader);
				}

				// read element
			} while (this.ReadUntilEndElement(Reader));
		}
	}

	/// <summary>
	/// Element Parser: CreateAttachmentRequest
	/// </summary>
	internal class CreateAttachmentRequestParser: ElementParser<CreateAttachmentRequest> {

		private BaseRequestParser _rootParser;

		private ItemIdParser _elementItemIdParser;

		/// <summary>
		/// File and item attachments have separate parsers because the Attachments container can
		/// hold both kinds.
		/// </summary>
		private FileAttachmentParser _elementFileAttachmentParser;

		private ItemAttachmentParser _elementItemAttachmentParser;

		/// <summary>
		/// Creates new empty parser
		/// </summary>
		public CreateAttachmentRequestParser(string localName) : base(localName) {
			this._rootParser = BaseRequestParser.Get(null);
		}

		/// <summary>
		/// Returns singleton parser
		/// </summary>
		public static CreateAttachmentRequestParser Get(string localName) {
			CreateAttachmentRequestParser value = ElementParserCache.GetCachedElementParserByType<CreateAttachmentRequestParser>(localName);
			if (value == null) {
				value = new CreateAttachmentRequestParser(localName);
				ElementParserCache.CacheElementParser(value);
			}
			return value;
		}

		/// <summary>
		/// Parses the XmlReader to the object of class CreateAttachmentRequest.
		/// </summary>
		public override void Parse(XmlReader Reader, CreateAttachmentRequest obj) {
			if (this.StartAndCheckElement(Reader)) {
				this.ReadComments(Reader);
			}

			do {
				// element
				if ((((Reader.NodeType==XmlNodeType.Element) || (Reader.NodeType==XmlNodeType.Attribute)))) {
					XmlReader locReader;
					List<AttachmentType> attachments;
					switch (Reader.LocalName) {
					case "ParentItemId":
						// The parent item is parsed by the ItemId parser fetched under the
						// ParentItemId name, since the element shares the item id structure.
						this._elementItemIdParser = ItemIdParser.Get("ParentItemId");
						obj.ParentItemId = this._elementItemIdParser.Parse(Reader.ReadSubtree());
						this.ReadToEndElement(Reader, "ParentItemId");
						break;
					case "Attachments":
						// Attachments is walked through a subtree reader, and both attachment
						// kinds are gathered into one list of AttachmentType.
						locReader = Reader.ReadSubtree();
						attachments = new List<AttachmentType>();
						while (this.ReadNextSubtreeNode(locReader)) {
							if (Reader.NodeType == XmlNodeType.Element) {
								switch (locReader.LocalName) {
								case "FileAttachment":
									this._elementFileAttachmentParser = FileAttachmentParser.Get("FileAttachment");
									// File attachments are converted with as to the common
									// AttachmentType so they share the list with item attachments.
									attachments.Add(this._elementFileAttachmentParser.Parse(locReader.ReadSubtree()) as AttachmentType);
									this.ReadToEndElement(Reader, "FileAttachment");
									break;
								case "ItemAttachment":
									this._elementItemAttachmentParser = ItemAttachmentParser.Get("ItemAttachment");
									// Item attachments go into the same list, so FileAttachment,
									// ItemAttachment, FileAttachment gives a three-element array
									// in that order.
									attachments.Add(this._elementItemAttachmentParser.Parse(locReader.ReadSubtree()) as AttachmentType);
									this.ReadToEndElement(Reader, "ItemAttachment");
									break;
								}
							}
							this.ReadComments(locReader);
						}

						// The mixed list is stored as one array once the container's subtree is
						// consumed.
						obj.Attachments = attachments.ToArray();
						break;
					default:
						this._rootParser.Parse(Reader, obj);
						break;
					}
				}

				if (this.IsReadElementComments) {
					this.ReadComments(Reader);
				}

				// read element
			} while (this.ReadUntilEndElement(Reader));
		}
	}

	/// <summary>
	/// Element Parser: request carrying an Identity and a list of Properties
	/// </summary>
	internal class IdentityPropertiesRequestParser: ElementParser<IdentityPropertiesRequest> {

		private BaseRequestParser _rootParser;

		/// <summary>
		/// Creates new empty parser
		/// </summary>
		public IdentityPropertiesRequestParser(string localName) : base(localName) {
			this._rootParser = BaseRequestParser.Get(null);
		}

		/// <summary>
		/// Returns singleton parser
		/// </summary>
		public static IdentityPropertiesRequestParser Get(string localName) {
			IdentityPropertiesRequestParser value = ElementParserCache.GetCachedElementParserByType<IdentityPropertiesRequestParser>(localName);
			if (value == null) {
				value = new IdentityPropertiesRequestParser(localName);
				ElementParserCache.CacheElementParser(value);
			}
			return value;
		}

		/// <summary>
		/// Parses the XmlReader to the object of class IdentityPropertiesRequest.
		/// </summary>
		public override void Parse(XmlReader Reader, IdentityPropertiesRequest obj) {
			if (this.StartAndCheckElement(Reader)) {
				this.ReadComments(Reader);
			}

			do {
				// element
				if ((((Reader.NodeType==XmlNodeType.Element) || (Reader.NodeType==XmlNodeType.Attribute)))) {
					XmlReader locReader;
					// The property list is built only in the Properties case; the locals are
					// declared before the switch so that case can use them.
					List<string> arrayOfProperties;
					switch (Reader.LocalName) {
					case "Properties":
						// Properties holds String children; each is read as text through the
						// subtree reader.
						locReader = Reader.ReadSubtree();
						arrayOfProperties = new List<string>();
						while (this.ReadNextSubtreeNode(locReader)) {
							if (Reader.NodeType == XmlNodeType.Element) {
								switch (locReader.LocalName) {
								case "String":
									// A self-closing String adds nothing, so String elements a,
									// empty and b give the two-element list a, b.
									if (!locReader.IsEmptyElement) {
										// Read moves the subtree reader onto the String's first
										// child node, whose Value is added unchanged.
										locReader.Read();
										string stringValue = locReader.Value;
										arrayOfProperties.Add(stringValue);
									}
									break;
								}
							}
							this.ReadComments(locReader);
						}

						// The collected strings replace Properties as an array, empty when no
						// String child had content.
						obj.Properties = arrayOfProperties.ToArray();
						break;
					case "Identity":
						// Identity is plain text read from the node after its start tag; a
						// self-closing Identity leaves the property unchanged.
						if (!Reader.IsEmptyElement) {
							Reader.Read();
							string valueIdentity = Reader.Value;
							obj.Identity = valueIdentity;
						}
						break;
					default:
						this._rootParser.Parse(Reader, obj);
						break;
					}
				}

				if (this.IsReadElementComments) {
					this.ReadComments(Reader);
				}

				// read element
			} while (this.ReadUntilEndElement(Reader));
		}
	}

	/// <summary>
	/// Element Parser: request carrying an ExternalDirectoryObjectId element
	/// </summary>
	internal class DirectoryObjectRequestParser: ElementParser<DirectoryObjectRequest> {

		private BaseRequestParser _rootParser;

		/// <summary>
		/// Creates new empty parser
		/// </summary>
		public DirectoryObjectRequestParser(string localName) : base(localName) {
			// The base parser is the only helper needed, because the single request-specific child
			// is a plain string.
			this._rootParser = BaseRequestParser.Get(null);
		}

		/// <summary>
		/// Returns singleton parser
		/// </summary>
		public static DirectoryObjectRequestParser Get(string localName) {
			DirectoryObjectRequestParser value = ElementParserCache.GetCachedElementParserByType<DirectoryObjectRequestParser>(localName);
			if (value == null) {
				value = new DirectoryObjectRequestParser(localName);
				ElementParserCache.CacheElementParser(value);
			}
			return value;
		}

		/// <summary>
		/// Parses the XmlReader to the object of class DirectoryObjectRequest.
		/// </summary>
		public override void Parse(XmlReader Reader, DirectoryObjectRequest obj) {
			if (this.StartAndCheckElement(Reader)) {
				this.ReadComments(Reader);
			}

			do {
				// element
				if ((((Reader.NodeType==XmlNodeType.Element) || (Reader.NodeType==XmlNodeType.Attribute)))) {
					switch (Reader.LocalName) {
					case "ExternalDirectoryObjectId":
						// A self-closing ExternalDirectoryObjectId element leaves the property
						// unchanged; otherwise the text is stored without conversion.
						if (!Reader.IsEmptyElement) {
							Reader.Read();
							string externalDirectoryObjectId = Reader.Value;
							obj.ExternalDirectoryObjectId = externalDirectoryObjectId;
						}
						break;
					default:
						this._rootParser.Parse(Reader, obj);
						break;
					}
				}

				if (this.IsReadElementComments) {
					this.ReadComments(Reader);
				}

				// read element
			} while (this.ReadUntilEndElement(Reader));
		}
	}

	/// <summary>
	/// Element Parser: request carrying Association and Master elements
	/// </summary>
	internal class AssociationRequestParser: ElementParser<AssociationRequest> {

		private BaseRequestParser _rootParser;

		/// <summary>
		/// The Association and Master elements each have their own cached parser field.
		/// </summary>
		private AssociationParser _elementAssociationParser;

		private MasterParser _elementMasterParser;

		/// <summary>
		/// Creates new empty parser
		/// </summary>
		public AssociationRequestParser(string localName) : base(localName) {
			this._rootParser = BaseRequestParser.Get(null);
		}

		/// <summary>
		/// Returns singleton parser
		/// </summary>
		public static AssociationRequestParser Get(string localName) {
			AssociationRequestParser value = ElementParserCache.GetCachedElementParserByType<AssociationRequestParser>(localName);
			if (value == null) {
				value = new AssociationRequestParser(localName);
				ElementParserCache.CacheElementParser(value);
			}
			return value;
		}

		/// <summary>
		/// Parses the XmlReader to the object of class AssociationRequest.
		/// </summary>
		public override void Parse(XmlReader Reader, AssociationRequest obj) {
			if (this.StartAndCheckElement(Reader)) {
				this.ReadComments(Reader);
			}

			do {
				// element
				if ((((Reader.NodeType==XmlNodeType.Element) || (Reader.NodeType==XmlNodeType.Attribute)))) {
					switch (Reader.LocalName) {
					case "Association":
						this._elementAssociationParser = AssociationParser.Get("Association");
						// Association is parsed from a reader bounded by its element and
						// overwrites any earlier value.
						obj.Association = this._elementAssociationParser.Parse(Reader.ReadSubtree());
						this.ReadToEndElement(Reader, "Association");
						break;
					case "Master":
						this._elementMasterParser = MasterParser.Get("Master");
						// Master is handled the same way; the two children may appear in either
						// order because each is dispatched by name.
						obj.Master = this._elementMasterParser.Parse(Reader.ReadSubtree());
						this.ReadToEndElement(Reader, "Master");
						break;
					default:
						this._rootParser.Parse(Reader, obj);
						break;
					}
				}

				if (this.IsReadElementComments) {
					this.ReadComments(Reader);
				}

				// read element
			} while (this.ReadUntilEndElement(Reader));
		}
	}

	/// <summary>
	/// Element Parser: GetPersonaRequest
	/// </summary>
	internal class GetPersonaRequestParser: ElementParser<GetPersonaRequest> {

		private BaseRequestParser _rootParser;

		/// <summary>
		/// An ItemId parser is used for PersonaId, because that element is parsed with the item id
		/// structure.
		/// </summary>
		private ItemIdParser _elementItemIdParser;

		private EmailAddressParser _elementEmailAddressParser;

		/// <summary>
		/// Creates new empty parser
		/// </summary>
		public GetPersonaRequestParser(string localName) : base(localName) {
			this._rootParser = BaseRequestParser.Get(null);
		}

		/// <summary>
		/// Returns singleton parser
		/// </summary>
		public static GetPersonaRequestParser Get(string localName) {
			GetPersonaRequestParser value = ElementParserCache.GetCachedElementParserByType<GetPersonaRequestParser>(localName);
			if (value == null) {
				value = new GetPersonaRequestParser(localName);
				ElementParserCache.CacheElementParser(value);
			}
			return value;
		}

		/// <summary>
		/// Parses the XmlReader to the object of class GetPersonaRequest.
		/// </summary>
		public override void Parse(XmlReader Reader, GetPersonaRequest obj) {
			if (this.StartAndCheckElement(Reader)) {
				this.ReadComments(Reader);
			}

			do {
				// element
				if ((((Reader.NodeType==XmlNodeType.Element) || (Reader.NodeType==XmlNodeType.Attribute)))) {
					switch (Reader.LocalName) {
					case "PersonaId":
						this._elementItemIdParser = ItemIdParser.Get("PersonaId");
						// PersonaId is parsed by the ItemId parser fetched under the PersonaId
						// name and stored as the persona id.
						obj.PersonaId = this._elementItemIdParser.Parse(Reader.ReadSubtree());
						this.ReadToEndElement(Reader, "PersonaId");
						break;
					case "EmailAddress":
						this._elementEmailAddressParser = EmailAddressParser.Get("EmailAddress");
						// EmailAddress is parsed by the email address parser; if both it and
						// PersonaId are present, both properties are set.
						obj.EmailAddress = this._elementEmailAddressParser.Parse(Reader.ReadSubtree());
						this.ReadToEndElement(Reader, "EmailAddress");
						break;
					default:
						this._rootParser.Parse(Reader, obj);
						break;
					}
				}

				if (this.IsReadElementComments) {
					this.ReadComments(Reader);
				}

				// read element
			} while (this.ReadUntilEndElement(Reader));
		}
	}

	/// <summary>
	/// Element Parser: FindPeopleRequest
	/// </summary>
	internal class FindPeopleRequestParser: ElementParser<FindPeopleRequest> {

		private BaseRequestParser _rootParser;

		private PersonaShapeParser _elementPersonaShapeParser;

		private IndexedPageItemViewParser _elementIndexedPageItemViewParser;

		/// <summary>
		/// One restriction parser type serves both Restriction and AggregationRestriction, fetched
		/// under the matching name each time.
		/// </summary>
		private RestrictionParser _elementRestrictionParser;

		private FieldOrderParser _elementFieldOrderParser;

		/// <summary>
		/// A TargetFolderId parser is used for the ParentFolderId element.
		/// </summary>
		private TargetFolderIdParser _elementParentFolderIdParser;

		/// <summary>
		/// Creates new empty parser
		/// </summary>
		public FindPeopleRequestParser(string localName) : base(localName) {
			this._rootParser = BaseRequestParser.Get(null);
		}

		/// <summary>
		/// Returns singleton parser
		/// </summary>
		public static FindPeopleRequestParser Get(string localName) {
			FindPeopleRequestParser value = ElementParserCache.GetCachedElementParserByType<FindPeopleRequestParser>(localName);
			if (value == null) {
				value = new FindPeopleRequestParser(localName);
				ElementParserCache.CacheElementParser(value);
			}
			return value;
		}

		/// <summary>
		/// Parses the XmlReader to the object of class FindPeopleRequest.
		/// </summary>
		public override void Parse(XmlReader Reader, FindPeopleRequest obj) {
			if (this.StartAndCheckElement(Reader)) {
				this.ReadComments(Reader);
			}

			do {
				// element
				if ((((Reader.NodeType==XmlNodeType.Element) || (Reader.NodeType==XmlNodeType.Attribute)))) {
					switch (Reader.LocalName) {
					case "PersonaShape":
						this._elementPersonaShapeParser = PersonaShapeParser.Get("PersonaShape");
						// PersonaShape is parsed from its own subtree and replaces any earlier
						// shape.
						obj.PersonaShape = this._elementPersonaShapeParser.Parse(Reader.ReadSubtree());
						this.ReadToEndElement(Reader, "PersonaShape");
						break;
					case "IndexedPageItemView":
						this._elementIndexedPageItemViewParser = IndexedPageItemViewParser.Get("IndexedPageItemView");
						// The paging view is parsed as an indexed page item view and stored in
						// IndexedPageItemView.
						obj.IndexedPageItemView = this._elementIndexedPageItemViewParser.Parse(Reader.ReadSubtree());
						this.ReadToEndElement(Reader, "IndexedPageItemView");
						break;
					case "Restriction":
						this._elementRestrictionParser = RestrictionParser.Get("Restriction");
						// Restriction is parsed with the restriction parser fetched under the
						// Restriction name.
						obj.Restriction = this._elementRestrictionParser.Parse(Reader.ReadSubtree());
						this.ReadToEndElement(Reader, "Restriction");
						break;
					case "AggregationRestriction":
						this._elementRestrictionParser = RestrictionParser.Get("AggregationRestriction");
						// The same parser type is requested under the AggregationRestriction name,
						// and the result goes to the separate AggregationRestriction property.
						obj.AggregationRestriction = this._elementRestrictionParser.Parse(Reader.ReadSubtree());
						this.ReadToEndElement(Reader, "AggregationRestriction");
						break;
					case "SortOrder":
						// SortOrder holds FieldOrder children, walked through a subtree reader and
						// collected in document order.
						XmlReader locReader = Reader.ReadSubtree();
						List<FieldOrderType> sortResults = new List<FieldOrderType>();
						while (this.ReadNextSubtreeNode(locReader)) {
							if (Reader.NodeType == XmlNodeType.Element) {
								switch (locReader.LocalName) {
								case "FieldOrder":
									this._elementFieldOrderParser = FieldOrderParser.Get("FieldOrder");
									// Each FieldOrder child becomes one FieldOrderType, so the
									// first FieldOrder in the document is the first array entry.
									sortResults.Add(this._elementFieldOrderParser.Parse(locReader.ReadSubtree()));
									this.ReadToEndElement(Reader, "FieldOrder");
									break;
								}
							}
							this.ReadComments(locReader);
						}

						// The sort fields are stored as an array, empty when the SortOrder element
						// has no FieldOrder children.
						obj.SortOrder = sortResults.ToArray();
						break;
					case "ParentFolderId":
						this._elementParentFolderIdParser = TargetFolderIdParser.Get("ParentFolderId");
						// ParentFolderId is parsed by the TargetFolderId parser fetched under the
						// ParentFolderId name.
						obj.ParentFolderId = this._elementParentFolderIdParser.Parse(Reader.ReadSubtree());
						this.ReadToEndElement(Reader, "ParentFolderId");
						break;
					case "QueryString":
						// QueryString is read here as plain text from the node after its start
						// tag, whereas the conversation parser below hands it to a QueryString
						// element parser.
						if (!Reader.IsEmptyElement) {
							Reader.Read();
							string valueQueryString = Reader.Value;
							obj.QueryString = valueQueryString;
						}
						break;
					default:
						this._rootParser.Parse(Reader, obj);
						break;
					}
				}

				if (this.IsReadElementComments) {
					this.ReadComments(Reader);
				}

				// read element
			} while (this.ReadUntilEndElement(Reader));
		}
	}

	/// <summary>
	/// Element Parser: ApplyConversationAction
	/// </summary>
	internal class ApplyConversationActionRequestParser: ElementParser<ApplyConversationActionRequest> {

		private BaseRequestParser _rootParser;

		/// <summary>
		/// Cached ConversationAction parser, refetched for each action in the container.
		/// </summary>
		private ConversationActionParser _elementConversationActionParser;

		/// <summary>
		/// Creates new empty parser
		/// </summary>
		public ApplyConversationActionRequestParser(string localName) : base(localName) {
			this._rootParser = BaseRequestParser.Get(null);
		}

		/// <summary>
		/// Returns singleton parser
		/// </summary>
		public static ApplyConversationActionRequestParser Get(string localName) {
			ApplyConversationActionRequestParser value = ElementParserCache.GetCachedElementParserByType<ApplyConversationActionRequestParser>(localName);
			if (value == null) {
				value = new ApplyConversationActionRequestParser(localName);
				ElementParserCache.CacheElementParser(value);
			}
			return value;
		}

		/// <summary>
		/// Parses the XmlReader to the object of class ApplyConversationActionRequest.
		/// </summary>
		public override void Parse(XmlReader Reader, ApplyConversationActionRequest obj) {
			if (this.StartAndCheckElement(Reader)) {
				this.ReadComments(Reader);
			}

			do {
				// element
				if ((((Reader.NodeType==XmlNodeType.Element) || (Reader.NodeType==XmlNodeType.Attribute)))) {
					switch (Reader.LocalName) {
					case "ConversationActions":
						// ConversationActions is walked through a subtree reader, and each
						// ConversationAction child adds one entry.
						XmlReader locReader = Reader.ReadSubtree();
						List<ConversationActionType> actions = new List<ConversationActionType>();
						while (this.ReadNextSubtreeNode(locReader)) {
							if (Reader.NodeType == XmlNodeType.Element) {
								switch (locReader.LocalName) {
								case "ConversationAction":
									this._elementConversationActionParser = ConversationActionParser.Get("ConversationAction");
									// Each action is parsed into a ConversationActionType and
									// appended in document order.
									actions.Add(this._elementConversationActionParser.Parse(locReader.ReadSubtree()));
									this.ReadToEndElement(Reader, "ConversationAction");
									break;
								}
							}
							this.ReadComments(locReader);
						}

						// The actions are stored as an array; an empty container gives a
						// zero-length array.
						obj.ConversationActions = actions.ToArray();
						break;
					default:
						this._rootParser.Parse(Reader, obj);
						break;
					}
				}

				if (this.IsReadElementComments) {
					this.ReadComments(Reader);
				}

				// read element
			} while (this.ReadUntilEndElement(Reader));
		}
	}

	/// <summary>
	/// Element Parser: FindConversation
	/// </summary>
	internal class FindConversationRequestParser: ElementParser<FindConversationRequest> {

		private BaseRequestParser _rootParser;

		/// <summary>
		/// Indexed and seek-to-condition views have separate parsers but fill one PageItemView
		/// property.
		/// </summary>
		private IndexedPageItemViewParser _elementIndexedPageItemViewParser;

		private SeekToConditionPageItemViewParser _elementSeekToConditionPageItemViewParser;

		private FieldOrderParser _elementFieldOrderParser;

		private TargetFolderIdParser _elementParentFolderIdParser;

		/// <summary>
		/// A structured QueryString parser is used here, unlike the plain text handling in the
		/// people search parser.
		/// </summary>
		private QueryStringParser _elementQueryStringParser;

		private ConversationShapeParser _elementConversationShapeParser;

		/// <summary>
		/// Creates new empty parser
		/// </summary>
		public FindConversationRequestParser(string localName) : base(localName) {
			this._rootParser = BaseRequestParser.Get(null);
		}

		/// <summary>
		/// Returns singleton parser
		/// </summary>
		public static FindConversationRequestParser Get(string localName) {
			FindConversationRequestParser value = ElementParserCache.GetCachedElementParserByType<FindConversationRequestParser>(localName);
			if (value == null) {
				value = new FindConversationRequestParser(localName);
				ElementParserCache.CacheElementParser(value);
			}
			return value;
		}

		/// <summary>
		/// Parses the XmlReader to the object of class FindConversationRequest.
		/// </summary>
		public override void Parse(XmlReader Reader, FindConversationRequest obj) {
			if (this.StartAndCheckElement(Reader)) {
				this.ReadComments(Reader);
			}

			do {
				// element
				if ((((Reader.NodeType==XmlNodeType.Element) || (Reader.NodeType==XmlNodeType.Attribute)))) {
					switch (Reader.LocalName) {
					case "IndexedPageItemView":
						this._elementIndexedPageItemViewParser = IndexedPageItemViewParser.Get("IndexedPageItemView");
						// An indexed view is stored in PageItemView; a seek-to-condition view
						// later in the element would replace it.
						obj.PageItemView = this._elementIndexedPageItemViewParser.Parse(Reader.ReadSubtree());
						this.ReadToEndElement(Reader, "IndexedPageItemView");
						break;
					case "SeekToConditionPageItemView":
						this._elementSeekToConditionPageItemViewParser = SeekToConditionPageItemViewParser.Get("SeekToConditionPageItemView");
						// Both view kinds write PageItemView, so when both are present the one
						// that comes later in the document wins.
						obj.PageItemView = this._elementSeekToConditionPageItemViewParser.Parse(Reader.ReadSubtree());
						this.ReadToEndElement(Reader, "SeekToConditionPageItemView");
						break;
					case "SortOrder":
						// SortOrder is collected exactly as in the people search parser:
						// FieldOrder children in document order, stored as an array.
						XmlReader locReader = Reader.ReadSubtree();
						List<FieldOrderType> sortResults = new List<FieldOrderType>();
						while (this.ReadNextSubtreeNode(locReader)) {
							if (Reader.NodeType == XmlNodeType.Element) {
								switch (locReader.LocalName) {
								case "FieldOrder":
									this._elementFieldOrderParser = FieldOrderParser.Get("FieldOrder");
									sortResults.Add(this._elementFieldOrderParser.Parse(locReader.ReadSubtree()));
									this.ReadToEndElement(Reader, "FieldOrder");
									break;
								}
							}
							this.ReadComments(locReader);
						}

						obj.SortOrder = sortResults.ToArray();
						break;
					case "ParentFolderId":
						this._elementParentFolderIdParser = TargetFolderIdParser.Get("ParentFolderId");
						// ParentFolderId is parsed with the TargetFolderId parser and replaces any
						// earlier value.
						obj.ParentFolderId = this._elementParentFolderIdParser.Parse(Reader.ReadSubtree());
						this.ReadToEndElement(Reader, "ParentFolderId");
						break;
					case "MailboxScope":
						// MailboxScope and its Specified flag are set only when the element has
						// content; a self-closing MailboxScope leaves both unchanged.
						if (!Reader.IsEmptyElement) {
							Reader.Read();
							string valueMailboxScope = Reader.Value;
							// The scope text is mapped by MailboxSearchLocationParser.Parse before
							// the flag is raised, so the flag is not set if the mapping throws.
							obj.MailboxScope = MailboxSearchLocationParser.Parse(valueMailboxScope);
							obj.MailboxScopeSpecified = true;
						}
						break;
					case "QueryString":
						this._elementQueryStringParser = QueryStringParser.Get("QueryString");
						// QueryString is parsed as a structured element from its own subtree
						// rather than taken as text.
						obj.QueryString = this._elementQueryStringParser.Parse(Reader.ReadSubtree());
						this.ReadToEndElement(Reader, "QueryString");
						break;
					case "ConversationShape":
						this._elementConversationShapeParser = ConversationShapeParser.Get("ConversationShape");
						// ConversationShape is parsed from its own subtree and overwrites any
						// earlier shape.
						obj.ConversationShape = this._elementConversationShapeParser.Parse(Reader.ReadSubtree());
						this.ReadToEndElement(Reader, "ConversationShape");
						break;
					case "Traversal":
						string valueTraversal = Reader.ReadContentAsString();
						// Traversal text is mapped by ConversationQueryTraversalParser.Parse, and
						// the Specified flag is set right after it.
						obj.Traversal = ConversationQueryTraversalParser.Parse(valueTraversal);
						obj.TraversalSpecified = true;
						break;
					case "ViewFilter":
						string valueViewFilter = Reader.ReadContentAsString();
						// ViewFilter follows the same pattern: the text is mapped by
						// ViewFilterParser.Parse, then ViewFilterSpecified marks it as present.
						obj.ViewFilter = ViewFilterParser.Parse(valueViewFilter);
						obj.ViewFilterSpecified = true;
						break;
					default:
						// Unrecognised children go to the base request parser, so members this
						// request shares with other requests are still filled.
						this._rootParser.Parse(Reader, obj);
						break;
					}
				}

				if (this.IsReadElementComments) {
					this.ReadComments(Reader);
				}

				// read element
			} while (this.ReadUntilEndElement(Reader));
		}
	}
}
