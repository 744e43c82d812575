/*
 * Writes request objects as XML elements in the Exchange Web Services messages and types
 * namespaces, one serializer class per request kind. Each class follows the same pattern. A static
 * GetInstance looks up an existing instance through cilai by a namespace-plus-element-name key and
 * creates one on a miss. The constructor fetches a serializer for the part common to all requests.
 * The jsriw override optionally opens a wrapper element, writes the common part first, then writes
 * this request's own children in a fixed order before closing the wrapper. Move and copy requests
 * write nothing of their own and pass their whole body to BaseMoveCopyItemRequestSerializer.
 */
using Rebex.Mail.Ews;
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// Writes a request with an optional parent item id and an optional list of attachments, where
	/// each attachment becomes a FileAttachment or an ItemAttachment element depending on its exact
	/// runtime type.
	/// </summary>
	internal class CreateAttachmentRequestSerializer : nchqh<zlmrc>
	{
		/// <summary>
		/// Serializer for the common request part, fetched once in the constructor with a null
		/// element name, so its output goes inside this serializer's element rather than into a
		/// wrapper of its own.
		/// </summary>
		private ibnmu baseSerializer;

		/// <summary>
		/// This and the other child serializer fields are reassigned inside jsriw each time the
		/// matching value is present, so after a call they hold whichever instance was fetched
		/// last.
		/// </summary>
		private iiudt parentItemIdSerializer;

		private xiqtf fileAttachmentSerializer;

		private kifet itemAttachmentSerializer;

		/// <summary>
		/// Returns an instance for the given element name and namespace, reusing one found by
		/// cilai.uohqr and creating one only when the lookup yields null; for elementName
		/// "CreateAttachment" and namespaceUri "urn:a" the lookup key is "urn:a/CreateAttachment".
		/// </summary>
		public static CreateAttachmentRequestSerializer GetInstance(string elementName, string namespaceUri)
		{
			CreateAttachmentRequestSerializer serializer = cilai.uohqr<CreateAttachmentRequestSerializer>(namespaceUri + "/" + elementName);
			// On a miss the new instance is handed to cilai.mmgtf and then returned, so the caller
			// gets a usable serializer on both paths.
			if (serializer == null)
			{
				serializer = new CreateAttachmentRequestSerializer(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// The element name and namespace go to the base class; the common-part serializer is
		/// requested with a null element name, which C# string concatenation turns into an empty
		/// segment, so its GetInstance-style key for namespace "urn:a" would be "urn:a/".
		/// </summary>
		public CreateAttachmentRequestSerializer(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		/// <summary>
		/// The order of the write calls below is the order of the child elements in the output, so
		/// moving a block changes the XML produced; each optional value is skipped entirely when it
		/// is null.
		/// </summary>
		public override void jsriw(XmlWriter writer, zlmrc request)
		{
			// When uhbjz is null no wrapper is opened and every child is written directly into
			// whatever element the caller already has open on the writer.
			if (uhbjz != null)
			{
				// The prefix comes from ugqqb.kaynr applied to the namespace in tjnea, and the
				// element is opened with local name uhbjz in that namespace.
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			// The common part is written before any of this request's own elements.
			baseSerializer.gryin(writer, request);
			// A null parent item id writes nothing; otherwise it becomes a ParentItemId element in
			// the messages namespace.
			if (request.xldbg != null)
			{
				parentItemIdSerializer = iiudt.zoecq("ParentItemId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				parentItemIdSerializer.jsriw(writer, request.xldbg);
			}
			if (request.lknnz != null)
			{
				// A non-null but empty attachment list still produces an empty Attachments
				// element; only a null list omits it.
				writer.WriteStartElement("m", "Attachments", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (nzpsk item in request.lknnz)
				{
					// Matching uses the exact runtime type, so an object of a type derived from
					// nsakp or sufwq matches neither branch and writes nothing, and a null entry
					// throws when GetType is called on it.
					if (item.GetType() == typeof(nsakp))
					{
						fileAttachmentSerializer = xiqtf.debbd("FileAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
						fileAttachmentSerializer.jsriw(writer, (nsakp)item);
					}
					if (item.GetType() == typeof(sufwq))
					{
						itemAttachmentSerializer = kifet.jqdzl("ItemAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
						itemAttachmentSerializer.jsriw(writer, (sufwq)item);
					}
				}
				// Closes Attachments; it must come before the wrapper is closed because
				// WriteEndElement always closes the innermost open element.
				writer.WriteEndElement();
			}
			// Uses the same test as the opening call, so a wrapper is closed only when one was
			// opened and the writer's element nesting stays balanced.
			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a request with an optional list of property names followed by an identity value.
	/// </summary>
	internal class IdentityPropertiesRequestSerializer : nchqh<dplnm>
	{
		private ibnmu baseSerializer;

		public static IdentityPropertiesRequestSerializer GetInstance(string elementName, string namespaceUri)
		{
			IdentityPropertiesRequestSerializer serializer = cilai.uohqr<IdentityPropertiesRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new IdentityPropertiesRequestSerializer(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public IdentityPropertiesRequestSerializer(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(XmlWriter writer, dplnm request)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			baseSerializer.gryin(writer, request);
			// Each string in the list becomes its own String element in the types namespace inside
			// a Properties container; for two entries that gives one Properties element holding
			// two String children.
			if (request.owimh != null)
			{
				writer.WriteStartElement("m", "Properties", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (string item in request.owimh)
				{
					nvzew.ahnxp(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
				}
				writer.WriteEndElement();
			}
			// Identity is passed to nvzew.ahnxp whether or not request.wtxah is null; what appears
			// in the output for a null value depends on that helper, not on this method.
			nvzew.ahnxp(writer, request.wtxah, "Identity", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a request whose only own child is an ExternalDirectoryObjectId element, placed after
	/// the common part.
	/// </summary>
	internal class ExternalDirectoryObjectIdRequestSerializer : nchqh<lvnpv>
	{
		private ibnmu baseSerializer;

		public static ExternalDirectoryObjectIdRequestSerializer GetInstance(string elementName, string namespaceUri)
		{
			ExternalDirectoryObjectIdRequestSerializer serializer = cilai.uohqr<ExternalDirectoryObjectIdRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new ExternalDirectoryObjectIdRequestSerializer(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public ExternalDirectoryObjectIdRequestSerializer(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(XmlWriter writer, lvnpv request)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			baseSerializer.gryin(writer, request);
			// Called unconditionally, like Identity above, so whether a null value is emitted is
			// up to nvzew.ahnxp.
			nvzew.ahnxp(writer, request.wzbqg, "ExternalDirectoryObjectId", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a request with two optional children, Association and then Master, each through its
	/// own serializer.
	/// </summary>
	internal class AssociationRequestSerializer : nchqh<rmbow>
	{
		private ibnmu baseSerializer;

		private lapbc associationSerializer;

		private xqyvv masterSerializer;

		public static AssociationRequestSerializer GetInstance(string elementName, string namespaceUri)
		{
			AssociationRequestSerializer serializer = cilai.uohqr<AssociationRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new AssociationRequestSerializer(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public AssociationRequestSerializer(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(XmlWriter writer, rmbow request)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			baseSerializer.gryin(writer, request);
			// Association is written before Master; each is omitted on its own when null, so a
			// request may carry either, both or neither.
			if (request.qchdm != null)
			{
				associationSerializer = lapbc.lghod("Association", "http://schemas.microsoft.com/exchange/services/2006/messages");
				associationSerializer.jsriw(writer, request.qchdm);
			}
			if (request.csesj != null)
			{
				masterSerializer = xqyvv.mdjpc("Master", "http://schemas.microsoft.com/exchange/services/2006/messages");
				masterSerializer.jsriw(writer, request.csesj);
			}
			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a request identified by an optional persona id and an optional email address.
	/// </summary>
	internal class GetPersonaRequestSerializer : nchqh<obwvf>
	{
		private ibnmu baseSerializer;

		private iiudt personaIdSerializer;

		private awaij emailAddressSerializer;

		public static GetPersonaRequestSerializer GetInstance(string elementName, string namespaceUri)
		{
			GetPersonaRequestSerializer serializer = cilai.uohqr<GetPersonaRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new GetPersonaRequestSerializer(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public GetPersonaRequestSerializer(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(XmlWriter writer, obwvf request)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			baseSerializer.gryin(writer, request);
			// The persona id reuses the iiudt serializer type that other requests use for item
			// ids, under the element name PersonaId.
			if (request.ixmuy != null)
			{
				personaIdSerializer = iiudt.zoecq("PersonaId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				personaIdSerializer.jsriw(writer, request.ixmuy);
			}
			// The email address is written after the persona id when both are set.
			if (request.ljnvx != null)
			{
				emailAddressSerializer = awaij.umwlp("EmailAddress", "http://schemas.microsoft.com/exchange/services/2006/messages");
				emailAddressSerializer.jsriw(writer, request.ljnvx);
			}
			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a people search: optional shape, paging view, two restrictions, sort order and parent
	/// folder, then a query string.
	/// </summary>
	internal class FindPeopleRequestSerializer : nchqh<zofhx>
	{
		private ibnmu baseSerializer;

		private xvzad personaShapeSerializer;

		private gunve indexedPageItemViewSerializer;

		private ocact restrictionSerializer;

		private npcof fieldOrderSerializer;

		private wpust parentFolderIdSerializer;

		public static FindPeopleRequestSerializer GetInstance(string elementName, string namespaceUri)
		{
			FindPeopleRequestSerializer serializer = cilai.uohqr<FindPeopleRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new FindPeopleRequestSerializer(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public FindPeopleRequestSerializer(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(XmlWriter writer, zofhx request)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			baseSerializer.gryin(writer, request);
			if (request.njumj != null)
			{
				personaShapeSerializer = xvzad.rxuoe("PersonaShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				personaShapeSerializer.jsriw(writer, request.njumj);
			}
			if (request.hwhhe != null)
			{
				indexedPageItemViewSerializer = gunve.snwlf("IndexedPageItemView", "http://schemas.microsoft.com/exchange/services/2006/messages");
				indexedPageItemViewSerializer.jsriw(writer, request.hwhhe);
			}
			if (request.ojzlo != null)
			{
				restrictionSerializer = ocact.rlrwg("Restriction", "http://schemas.microsoft.com/exchange/services/2006/messages");
				restrictionSerializer.jsriw(writer, request.ojzlo);
			}
			// The restriction serializer field is reused for AggregationRestriction under a
			// different element name; after this call the field holds the AggregationRestriction
			// instance.
			if (request.dtbik != null)
			{
				restrictionSerializer = ocact.rlrwg("AggregationRestriction", "http://schemas.microsoft.com/exchange/services/2006/messages");
				restrictionSerializer.jsriw(writer, request.dtbik);
			}
			// Sort entries are written in list order as FieldOrder elements in the types
			// namespace, so the list order is the sort priority in the output.
			if (request.dzxrw != null)
			{
				writer.WriteStartElement("m", "SortOrder", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (rdkhw item in request.dzxrw)
				{
					fieldOrderSerializer = npcof.gcyoo("FieldOrder", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldOrderSerializer.jsriw(writer, item);
				}
				writer.WriteEndElement();
			}
			if (request.lusvr != null)
			{
				parentFolderIdSerializer = wpust.zxgep("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				parentFolderIdSerializer.jsriw(writer, request.lusvr);
			}
			// QueryString is the last child and, unlike the others, is always passed to the
			// helper, even when request.djbdt is null.
			nvzew.ahnxp(writer, request.djbdt, "QueryString", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a list of conversation actions, each as a ConversationAction element, inside a
	/// ConversationActions container.
	/// </summary>
	internal class ApplyConversationActionRequestSerializer : nchqh<ltcwl>
	{
		private ibnmu baseSerializer;

		private mnwtm conversationActionSerializer;

		public static ApplyConversationActionRequestSerializer GetInstance(string elementName, string namespaceUri)
		{
			ApplyConversationActionRequestSerializer serializer = cilai.uohqr<ApplyConversationActionRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new ApplyConversationActionRequestSerializer(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public ApplyConversationActionRequestSerializer(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(XmlWriter writer, ltcwl request)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			baseSerializer.gryin(writer, request);
			// A null action list omits the container; an empty list writes an empty
			// ConversationActions element.
			if (request.mbtat != null)
			{
				writer.WriteStartElement("m", "ConversationActions", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (newps item in request.mbtat)
				{
					conversationActionSerializer = mnwtm.phxti("ConversationAction", "http://schemas.microsoft.com/exchange/services/2006/types");
					conversationActionSerializer.jsriw(writer, item);
				}
				writer.WriteEndElement();
			}
			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a conversation search with optional traversal and view filter, a paging view chosen
	/// by runtime type, sort order, parent folder, mailbox scope, query string and shape.
	/// </summary>
	internal class FindConversationRequestSerializer : nchqh<ocmur>
	{
		private ibnmu baseSerializer;

		private gunve indexedPageItemViewSerializer;

		private epurs seekToConditionPageItemViewSerializer;

		private npcof fieldOrderSerializer;

		private wpust parentFolderIdSerializer;

		private iyewg queryStringSerializer;

		private dmvnx conversationShapeSerializer;

		public static FindConversationRequestSerializer GetInstance(string elementName, string namespaceUri)
		{
			FindConversationRequestSerializer serializer = cilai.uohqr<FindConversationRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new FindConversationRequestSerializer(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public FindConversationRequestSerializer(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(XmlWriter writer, ocmur request)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			baseSerializer.gryin(writer, request);
			// Traversal is emitted only when the flag request.vnphj is true; when it is false,
			// request.alyjh is ignored.
			if (request.vnphj)
			{
				nvzew.cnbca(writer, request.alyjh, "Traversal", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
			}
			// ViewFilter follows the same flag pattern, gated by request.mhbng.
			if (request.mhbng)
			{
				nvzew.cnbca(writer, request.wvvtu, "ViewFilter", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
			}
			// The paging view is written as IndexedPageItemView for qfdqm or
			// SeekToConditionPageItemView for ktunq; any other runtime type, including a derived
			// one, writes no view element.
			if (request.ocufk != null)
			{
				if (request.ocufk != null && request.ocufk.GetType() == typeof(qfdqm))
				{
					indexedPageItemViewSerializer = gunve.snwlf("IndexedPageItemView", "http://schemas.microsoft.com/exchange/services/2006/messages");
					indexedPageItemViewSerializer.jsriw(writer, (qfdqm)request.ocufk);
				}
				if (request.ocufk != null && request.ocufk.GetType() == typeof(ktunq))
				{
					seekToConditionPageItemViewSerializer = epurs.lakdz("SeekToConditionPageItemView", "http://schemas.microsoft.com/exchange/services/2006/messages");
					seekToConditionPageItemViewSerializer.jsriw(writer, (ktunq)request.ocufk);
				}
			}
			if (request.nyrmc != null)
			{
				writer.WriteStartElement("m", "SortOrder", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (rdkhw item in request.nyrmc)
				{
					fieldOrderSerializer = npcof.gcyoo("FieldOrder", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldOrderSerializer.jsriw(writer, item);
				}
				writer.WriteEndElement();
			}
			if (request.enclr != null)
			{
				parentFolderIdSerializer = wpust.zxgep("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				parentFolderIdSerializer.jsriw(writer, request.enclr);
			}
			// MailboxScope is gated by request.cztbg in the same way as the two flags above.
			if (request.cztbg)
			{
				nvzew.cnbca(writer, request.kihul, "MailboxScope", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			}
			// The query string goes through its own iyewg serializer here, whereas FindPeople
			// writes its query string through nvzew.ahnxp.
			if (request.cvktf != null)
			{
				queryStringSerializer = iyewg.xzmri("QueryString", "http://schemas.microsoft.com/exchange/services/2006/messages");
				queryStringSerializer.jsriw(writer, request.cvktf);
			}
			if (request.dyjnh != null)
			{
				conversationShapeSerializer = dmvnx.lovcq("ConversationShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				conversationShapeSerializer.jsriw(writer, request.dyjnh);
			}
			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes an item search: traversal, shape, one of several paging views, one of two grouping
	/// forms, restriction, sort order, parent folders and query string.
	/// </summary>
	internal class FindItemRequestSerializer : nchqh<fhexd>
	{
		private ibnmu baseSerializer;

		private bbvpn itemShapeSerializer;

		private cqzwd fractionalPageItemViewSerializer;

		private gunve indexedPageItemViewSerializer;

		private vsavp contactsViewSerializer;

		private upbtx calendarViewSerializer;

		private epurs seekToConditionPageItemViewSerializer;

		private etdaf groupBySerializer;

		private cfval distinguishedGroupBySerializer;

		private ocact restrictionSerializer;

		private npcof fieldOrderSerializer;

		private bniss distinguishedFolderIdSerializer;

		private objhy folderIdSerializer;

		private iyewg queryStringSerializer;

		public static FindItemRequestSerializer GetInstance(string elementName, string namespaceUri)
		{
			FindItemRequestSerializer serializer = cilai.uohqr<FindItemRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new FindItemRequestSerializer(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public FindItemRequestSerializer(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(XmlWriter writer, fhexd request)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			baseSerializer.gryin(writer, request);
			// Traversal is always written here, with no flag check, unlike in the conversation
			// search.
			nvzew.cnbca(writer, request.vjjyq, "Traversal", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
			if (request.ykrtc != null)
			{
				itemShapeSerializer = bbvpn.bivhc("ItemShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				itemShapeSerializer.jsriw(writer, request.ykrtc);
			}
			// The view is dispatched on exact runtime type across five types; since one object has
			// one runtime type, at most one view element is written, and none for an unlisted
			// type.
			if (request.arrzm != null)
			{
				if (request.arrzm != null && request.arrzm.GetType() == typeof(fmlzo))
				{
					fractionalPageItemViewSerializer = cqzwd.geaga("FractionalPageItemView", "http://schemas.microsoft.com/exchange/services/2006/messages");
					fractionalPageItemViewSerializer.jsriw(writer, (fmlzo)request.arrzm);
				}
				if (request.arrzm != null && request.arrzm.GetType() == typeof(qfdqm))
				{
					indexedPageItemViewSerializer = gunve.snwlf("IndexedPageItemView", "http://schemas.microsoft.com/exchange/services/2006/messages");
					indexedPageItemViewSerializer.jsriw(writer, (qfdqm)request.arrzm);
				}
				if (request.arrzm != null && request.arrzm.GetType() == typeof(tglgx))
				{
					contactsViewSerializer = vsavp.rfmxm("ContactsView", "http://schemas.microsoft.com/exchange/services/2006/messages");
					contactsViewSerializer.jsriw(writer, (tglgx)request.arrzm);
				}
				if (request.arrzm != null && request.arrzm.GetType() == typeof(gvoua))
				{
					calendarViewSerializer = upbtx.vsosp("CalendarView", "http://schemas.microsoft.com/exchange/services/2006/messages");
					calendarViewSerializer.jsriw(writer, (gvoua)request.arrzm);
				}
				if (request.arrzm != null && request.arrzm.GetType() == typeof(ktunq))
				{
					seekToConditionPageItemViewSerializer = epurs.lakdz("SeekToConditionPageItemView", "http://schemas.microsoft.com/exchange/services/2006/messages");
					seekToConditionPageItemViewSerializer.jsriw(writer, (ktunq)request.arrzm);
				}
			}
			// Grouping works the same way: bjwcx yields GroupBy and aguhd yields
			// DistinguishedGroupBy, with any other type writing nothing.
			if (request.hivxu != null)
			{
				if (request.hivxu != null && request.hivxu.GetType() == typeof(bjwcx))
				{
					groupBySerializer = etdaf.dkhqg("GroupBy", "http://schemas.microsoft.com/exchange/services/2006/messages");
					groupBySerializer.jsriw(writer, (bjwcx)request.hivxu);
				}
				if (request.hivxu != null && request.hivxu.GetType() == typeof(aguhd))
				{
					distinguishedGroupBySerializer = cfval.iiwza("DistinguishedGroupBy", "http://schemas.microsoft.com/exchange/services/2006/messages");
					distinguishedGroupBySerializer.jsriw(writer, (aguhd)request.hivxu);
				}
			}
			if (request.orohk != null)
			{
				restrictionSerializer = ocact.rlrwg("Restriction", "http://schemas.microsoft.com/exchange/services/2006/messages");
				restrictionSerializer.jsriw(writer, request.orohk);
			}
			if (request.gtpgp != null)
			{
				writer.WriteStartElement("m", "SortOrder", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (rdkhw item in request.gtpgp)
				{
					fieldOrderSerializer = npcof.gcyoo("FieldOrder", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldOrderSerializer.jsriw(writer, item);
				}
				writer.WriteEndElement();
			}
			// Each parent folder id is written as DistinguishedFolderId for ewkjg or FolderId for
			// jjddm, so one ParentFolderIds container can mix both kinds in list order.
			if (request.sqabp != null)
			{
				writer.WriteStartElement("m", "ParentFolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (ulacp folderId in request.sqabp)
				{
					if (folderId.GetType() == typeof(ewkjg))
					{
						distinguishedFolderIdSerializer = bniss.pucrm("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						distinguishedFolderIdSerializer.jsriw(writer, (ewkjg)folderId);
					}
					if (folderId.GetType() == typeof(jjddm))
					{
						folderIdSerializer = objhy.vinwc("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						folderIdSerializer.jsriw(writer, (jjddm)folderId);
					}
				}
				writer.WriteEndElement();
			}
			// The query string is written last, after the parent folders.
			if (request.fddii != null)
			{
				queryStringSerializer = iyewg.xzmri("QueryString", "http://schemas.microsoft.com/exchange/services/2006/messages");
				queryStringSerializer.jsriw(writer, request.fddii);
			}
			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a send request: the save-to-folder value, the item ids to send, and an optional
	/// folder for the saved copy.
	/// </summary>
	internal class SendItemRequestSerializer : nchqh<iialg>
	{
		private ibnmu baseSerializer;

		private zriba recurringMasterItemIdSerializer;

		private lnkee recurringMasterItemIdRangesSerializer;

		private iiudt itemIdSerializer;

		private tviaf occurrenceItemIdSerializer;

		private wpust savedItemFolderIdSerializer;

		public static SendItemRequestSerializer GetInstance(string elementName, string namespaceUri)
		{
			SendItemRequestSerializer serializer = cilai.uohqr<SendItemRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new SendItemRequestSerializer(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public SendItemRequestSerializer(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(XmlWriter writer, iialg request)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			baseSerializer.gryin(writer, request);
			// SaveItemToFolder is always passed to nvzew.faipr, ahead of the item ids, regardless
			// of whether a saved-item folder is given below.
			nvzew.faipr(writer, request.oryls, "SaveItemToFolder", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
			if (request.hhzxx != null)
			{
				writer.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (zzmzq item in request.hhzxx)
				{
					// Each id is matched against four exact types, recurring master, master
					// ranges, plain item and occurrence; an id of any other type is skipped
					// without error.
					if (item.GetType() == typeof(xidxz))
					{
						recurringMasterItemIdSerializer = zriba.eodhh("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						recurringMasterItemIdSerializer.jsriw(writer, (xidxz)item);
					}
					if (item.GetType() == typeof(jokjl))
					{
						recurringMasterItemIdRangesSerializer = lnkee.upqlp("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
						recurringMasterItemIdRangesSerializer.jsriw(writer, (jokjl)item);
					}
					if (item.GetType() == typeof(ioliu))
					{
						itemIdSerializer = iiudt.zoecq("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						itemIdSerializer.jsriw(writer, (ioliu)item);
					}
					if (item.GetType() == typeof(wvfed))
					{
						occurrenceItemIdSerializer = tviaf.qohoy("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						occurrenceItemIdSerializer.jsriw(writer, (wvfed)item);
					}
				}
				writer.WriteEndElement();
			}
			// SavedItemFolderId is written after the ItemIds container and only when request.cmvec
			// is set.
			if (request.cmvec != null)
			{
				savedItemFolderIdSerializer = wpust.zxgep("SavedItemFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				savedItemFolderIdSerializer.jsriw(writer, request.cmvec);
			}
			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes an archive request with an optional source folder followed by the item ids to
	/// archive.
	/// </summary>
	internal class ArchiveItemRequestSerializer : nchqh<xhiye>
	{
		private ibnmu baseSerializer;

		private wpust archiveSourceFolderIdSerializer;

		private iiudt itemIdSerializer;

		private tviaf occurrenceItemIdSerializer;

		private zriba recurringMasterItemIdSerializer;

		private lnkee recurringMasterItemIdRangesSerializer;

		public static ArchiveItemRequestSerializer GetInstance(string elementName, string namespaceUri)
		{
			ArchiveItemRequestSerializer serializer = cilai.uohqr<ArchiveItemRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new ArchiveItemRequestSerializer(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public ArchiveItemRequestSerializer(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(XmlWriter writer, xhiye request)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			baseSerializer.gryin(writer, request);
			// The source folder comes before the ItemIds container in the output.
			if (request.pmbum != null)
			{
				archiveSourceFolderIdSerializer = wpust.zxgep("ArchiveSourceFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				archiveSourceFolderIdSerializer.jsriw(writer, request.pmbum);
			}
			if (request.eokse != null)
			{
				writer.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				// The same four id kinds are recognised as in the send request, checked in a
				// different order; since only one exact type can match, the check order does not
				// change the output.
				foreach (zzmzq item in request.eokse)
				{
					if (item.GetType() == typeof(ioliu))
					{
						itemIdSerializer = iiudt.zoecq("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						itemIdSerializer.jsriw(writer, (ioliu)item);
					}
					if (item.GetType() == typeof(wvfed))
					{
						occurrenceItemIdSerializer = tviaf.qohoy("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						occurrenceItemIdSerializer.jsriw(writer, (wvfed)item);
					}
					if (item.GetType() == typeof(xidxz))
					{
						recurringMasterItemIdSerializer = zriba.eodhh("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						recurringMasterItemIdSerializer.jsriw(writer, (xidxz)item);
					}
					if (item.GetType() == typeof(jokjl))
					{
						recurringMasterItemIdRangesSerializer = lnkee.upqlp("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
						recurringMasterItemIdRangesSerializer.jsriw(writer, (jokjl)item);
					}
				}
				writer.WriteEndElement();
			}
			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes the body shared by move and copy requests: destination folder, item ids and, when
	/// flagged, ReturnNewItemIds.
	/// </summary>
	internal class BaseMoveCopyItemRequestSerializer : nchqh<reseh>
	{
		private ibnmu baseSerializer;

		private wpust toFolderIdSerializer;

		private tviaf occurrenceItemIdSerializer;

		private zriba recurringMasterItemIdSerializer;

		private iiudt itemIdSerializer;

		private lnkee recurringMasterItemIdRangesSerializer;

		public static BaseMoveCopyItemRequestSerializer GetInstance(string elementName, string namespaceUri)
		{
			BaseMoveCopyItemRequestSerializer serializer = cilai.uohqr<BaseMoveCopyItemRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new BaseMoveCopyItemRequestSerializer(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public BaseMoveCopyItemRequestSerializer(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(XmlWriter writer, reseh request)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			baseSerializer.gryin(writer, request);
			// A null destination folder omits ToFolderId, and the item ids are still written.
			if (request.boekp != null)
			{
				toFolderIdSerializer = wpust.zxgep("ToFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				toFolderIdSerializer.jsriw(writer, request.boekp);
			}
			if (request.xrlot != null)
			{
				writer.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				// Ids are dispatched by exact runtime type over the same four id kinds as the send
				// and archive requests.
				foreach (zzmzq item in request.xrlot)
				{
					if (item.GetType() == typeof(wvfed))
					{
						occurrenceItemIdSerializer = tviaf.qohoy("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						occurrenceItemIdSerializer.jsriw(writer, (wvfed)item);
					}
					if (item.GetType() == typeof(xidxz))
					{
						recurringMasterItemIdSerializer = zriba.eodhh("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						recurringMasterItemIdSerializer.jsriw(writer, (xidxz)item);
					}
					if (item.GetType() == typeof(ioliu))
					{
						itemIdSerializer = iiudt.zoecq("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						itemIdSerializer.jsriw(writer, (ioliu)item);
					}
					if (item.GetType() == typeof(jokjl))
					{
						recurringMasterItemIdRangesSerializer = lnkee.upqlp("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
						recurringMasterItemIdRangesSerializer.jsriw(writer, (jokjl)item);
					}
				}
				writer.WriteEndElement();
			}
			// ReturnNewItemIds is emitted only when request.btahn is true, and then carries the
			// value from request.pdtsw.
			if (request.btahn)
			{
				nvzew.faipr(writer, request.pdtsw, "ReturnNewItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			}
			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a move request by wrapping the shared move/copy body, adding no elements of its own.
	/// </summary>
	internal class MoveItemRequestSerializer : nchqh<vapzo>
	{
		private BaseMoveCopyItemRequestSerializer baseSerializer;

		public static MoveItemRequestSerializer GetInstance(string elementName, string namespaceUri)
		{
			MoveItemRequestSerializer serializer = cilai.uohqr<MoveItemRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new MoveItemRequestSerializer(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public MoveItemRequestSerializer(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			// The shared serializer is obtained through its own GetInstance with a null element
			// name, so it reuses any instance already created for key namespaceUri + "/".
			baseSerializer = BaseMoveCopyItemRequestSerializer.GetInstance(null, namespaceUri);
		}

		public override void jsriw(XmlWriter writer, vapzo request)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			// The request is passed as the reseh the shared serializer expects, which compiles
			// only because vapzo is accepted where reseh is required. That serializer then writes
			// the common part followed by the move fields inside this wrapper.
			baseSerializer.jsriw(writer, request);
			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a copy request exactly as the move request does, differing only in the request type
	/// and the wrapper element name supplied by the caller.
	/// </summary>
	internal class CopyItemRequestSerializer : nchqh<hswpo>
	{
		private BaseMoveCopyItemRequestSerializer baseSerializer;

		public static CopyItemRequestSerializer GetInstance(string elementName, string namespaceUri)
		{
			CopyItemRequestSerializer serializer = cilai.uohqr<CopyItemRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new CopyItemRequestSerializer(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public CopyItemRequestSerializer(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			// Shares the same move/copy serializer lookup as the move request, so both can end up
			// using one instance for a given namespace.
			baseSerializer = BaseMoveCopyItemRequestSerializer.GetInstance(null, namespaceUri);
		}

		public override void jsriw(XmlWriter writer, hswpo request)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			// hswpo must likewise be usable as a reseh for this call to compile.
			baseSerializer.jsriw(writer, request);
			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
