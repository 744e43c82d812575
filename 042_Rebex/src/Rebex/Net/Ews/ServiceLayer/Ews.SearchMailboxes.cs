/*
 * Serializes a SearchMailboxes request to XML. It writes the base-request members, then the search
 * queries, result type, optional preview shape and sort order, language, and paging fields, in a
 * fixed order. Queries, preview shape and sort order are delegated to child serializers fetched
 * through their Create methods. Value-type options are emitted only when their Specified flag is
 * set, while ResultType and the string fields are always passed to XmlValueWriter.
 */
namespace Rebex.Net.Ews.ServiceLayer
{
	using System.Xml;

	/// <summary>
	/// XML serializer for the <b>SearchMailboxes</b> request.
	/// </summary>
	internal class SearchMailboxesSerializer : XmlObjectSerializer<SearchMailboxesType>
	{
		private const string MessagesNamespace = "http://schemas.microsoft.com/exchange/services/2006/messages";
		/// <summary>
		/// Namespace of the MailboxQuery items inside SearchQueries.
		/// </summary>
		private const string TypesNamespace = "http://schemas.microsoft.com/exchange/services/2006/types";

		/// <summary>
		/// Constructed with a null element name and used only for WriteMembers.
		/// </summary>
		private BaseRequestSerializer baseSerializer;
		private MailboxQuerySerializer mailboxQuerySerializer;
		private PreviewItemResponseShapeSerializer previewItemResponseShapeSerializer;
		/// <summary>
		/// A FieldOrderSerializer that Write fetches under the element name SortBy; like the other
		/// child fields, it is reassigned inside Write on each use.
		/// </summary>
		private FieldOrderSerializer sortBySerializer;

		/// <summary>
		/// Gets the cached serializer for the given element or creates a new one.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		/// <returns>XML serializer.</returns>
		public static SearchMailboxesSerializer Create(string elementName, string elementNamespace)
		{
			// Cache lookup key, e.g. "ns/SearchMailboxes" for element SearchMailboxes in namespace
			// ns.
			SearchMailboxesSerializer serializer = XmlSerializerCache.Get<SearchMailboxesSerializer>(elementNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new SearchMailboxesSerializer(elementName, elementNamespace);
				XmlSerializerCache.Add(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Initializes a new instance of the SearchMailboxesSerializer class.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		public SearchMailboxesSerializer(string elementName, string elementNamespace)
			: base(elementName, elementNamespace)
		{
			baseSerializer = BaseRequestSerializer.Create(null, elementNamespace);
		}

		/// <summary>
		/// Writes the request to the given XML writer.
		/// </summary>
		/// <param name="writer">XML writer.</param>
		/// <param name="value">Request to write.</param>
		public override void Write(XmlWriter writer, SearchMailboxesType value)
		{
			// With no element name, the fields go into the element the writer already has open.
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}

			// Base members come before every SearchMailboxes child.
			baseSerializer.WriteMembers(writer, value);

			// A null SearchQueries writes nothing; an empty one writes an empty wrapper; each
			// query is written as a MailboxQuery element in list order.
			if (value.SearchQueries != null)
			{
				writer.WriteStartElement("m", "SearchQueries", MessagesNamespace);
				foreach (MailboxQueryType query in value.SearchQueries)
				{
					mailboxQuerySerializer = MailboxQuerySerializer.Create("MailboxQuery", TypesNamespace);
					mailboxQuerySerializer.Write(writer, query);
				}
				writer.WriteEndElement();
			}

			// ResultType has no Specified flag, so it is always emitted.
			XmlValueWriter.WriteEnum(writer, value.ResultType, "ResultType", MessagesNamespace, XmlValueForm.Element);

			if (value.PreviewItemResponseShape != null)
			{
				// The preview shape is written in the messages namespace, not the types namespace.
				previewItemResponseShapeSerializer = PreviewItemResponseShapeSerializer.Create("PreviewItemResponseShape", MessagesNamespace);
				previewItemResponseShapeSerializer.Write(writer, value.PreviewItemResponseShape);
			}

			if (value.SortBy != null)
			{
				sortBySerializer = FieldOrderSerializer.Create("SortBy", MessagesNamespace);
				sortBySerializer.Write(writer, value.SortBy);
			}

			XmlValueWriter.WriteString(writer, value.Language, "Language", MessagesNamespace, XmlValueForm.Element);

			// Deduplication is emitted only when its flag is set; with the flag set, false is
			// written.
			if (value.DeduplicationSpecified)
			{
				XmlValueWriter.WriteBoolean(writer, value.Deduplication, "Deduplication", MessagesNamespace, XmlValueForm.Element);
			}

			// Paging fields: PageSize and PageDirection depend on their Specified flags, while
			// PageItemReference is always passed to WriteString.
			if (value.PageSizeSpecified)
			{
				XmlValueWriter.WriteInt32(writer, value.PageSize, "PageSize", MessagesNamespace, XmlValueForm.Element);
			}

			XmlValueWriter.WriteString(writer, value.PageItemReference, "PageItemReference", MessagesNamespace, XmlValueForm.Element);

			if (value.PageDirectionSpecified)
			{
				XmlValueWriter.WriteEnum(writer, value.PageDirection, "PageDirection", MessagesNamespace, XmlValueForm.Element);
			}

			// Balances the start element written at the top, if any.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
