/*
 * Serializes response objects to XML through a family of small writer classes, one per operation,
 * each built on BasicRequest<T> and reused through RequestCache. Each class's static GetInstance
 * looks for an instance under the key namespaceUri + "/" + name, and creates and registers one
 * only when that lookup returns null. Every operation class holds a ResponseMessagesRequest
 * fetched with a null name. Its WriteContent opens its own element when ElementName is set, hands
 * the whole value to that inner writer, then closes the element. ResponseMessagesRequest writes
 * only the Errors collection, passing it to a ResponseMessageArrayClient requested under the
 * ResponseMessages name.
 */
using System.Xml;

namespace Rebex.Ews
{
	#region System.Xml.Serialization Friendly Request Classes

	namespace XmlSerializationModel
	{
		#region Common

		/// <summary>
		/// Writes the part shared by every operation response: an optional wrapping element and,
		/// inside it, the Errors collection. Each operation class below delegates to this writer
		/// instead of writing errors itself.
		/// </summary>
		internal class ResponseMessagesRequest : BasicRequest<ResponseMessages>
		{
			/// <summary>
			/// Holds the writer for the Errors array. WriteContent fetches it again from the cache
			/// on every call that has errors, and uses it only within that call.
			/// </summary>
			ResponseMessageArrayClient m_responseMessages;

			/// <summary>
			/// Returns the cached writer for this name and namespace, building it on first use.
			/// Operation classes call it with a null name. C# string concatenation treats null as
			/// empty, so the key becomes the namespace plus a trailing slash: namespace N gives key
			/// "N/".
			/// </summary>
			public static ResponseMessagesRequest GetInstance (string name, string namespaceUri)
			{
				ResponseMessagesRequest request = RequestCache.Get<ResponseMessagesRequest>(namespaceUri + "/" + name);
				// A null result means nothing is registered under the key yet. Only then is a new
				// writer built, so later callers with the same key get the same instance.
				if (request == null)
				{
					request = new ResponseMessagesRequest(name, namespaceUri);
					// Registering right after construction lets the next GetInstance call with
					// this key find this instance instead of building another.
					RequestCache.Add(request);
				}
				return request;
			}

			/// <summary>
			/// Adds no state of its own; ElementName and Namespace, which WriteContent relies on,
			/// are not declared in this class.
			/// </summary>
			public ResponseMessagesRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
			}

			/// <summary>
			/// value must not be null, because its Errors property is read unconditionally. With a
			/// null ElementName nothing wraps the output, so the errors land directly inside
			/// whatever element the caller has open.
			/// </summary>
			public override void WriteContent (XmlWriter writer, ResponseMessages value)
			{
				// The prefix for the start tag is obtained from NamespaceUri.GetPrefix for this
				// writer's Namespace rather than left to the XmlWriter.
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// When Errors is null no child content is written. With ElementName set this
				// leaves an empty wrapping element; without it the call writes nothing at all.
				if (value.Errors != null)
				{
					// The array writer is requested with the fixed name ResponseMessages and the
					// messages namespace, whatever this writer's own name and namespace are.
					m_responseMessages = ResponseMessageArrayClient.GetInstance("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
					m_responseMessages.WriteContent(writer, value.Errors);
				}
				// Closing is guarded by the same test as opening, so start and end tags always
				// pair up and the writer's nesting stays balanced.
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region GetUserPhoto

		/// <summary>
		/// Writes a GetUserPhotoResponse. The class adds only an optional wrapping element; all
		/// body content comes from the inner ResponseMessagesRequest.
		/// </summary>
		internal sealed class GetUserPhotoRequest : BasicRequest<GetUserPhotoResponse>
		{
			ResponseMessagesRequest m_response;

			/// <summary>
			/// Example: name GetUserPhoto and namespace N give cache key "N/GetUserPhoto", so a
			/// second call with the same pair returns the instance built by the first.
			/// </summary>
			public static GetUserPhotoRequest GetInstance (string name, string namespaceUri)
			{
				GetUserPhotoRequest request = RequestCache.Get<GetUserPhotoRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new GetUserPhotoRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public GetUserPhotoRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				// The inner writer is requested with a null name and this class's namespace.
				// Constructing this instance can therefore create and register that inner writer
				// before this one is itself added to the cache.
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, GetUserPhotoResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// value is passed where a ResponseMessages is expected. This compiles only because
				// GetUserPhotoResponse converts to that type, and only what the inner writer reads
				// from it, the Errors collection, reaches the XML.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region GetUserOofSettings

		/// <summary>
		/// Serializes a GetUserOofSettingsResponse as its error collection, optionally wrapped in
		/// this writer's element.
		/// </summary>
		internal sealed class GetUserOofSettingsRequest : BasicRequest<GetUserOofSettingsResponse>
		{
			/// <summary>
			/// Set once in the constructor and never reassigned, unlike the array-writer field in
			/// ResponseMessagesRequest, which is refetched on each write.
			/// </summary>
			ResponseMessagesRequest m_response;

			public static GetUserOofSettingsRequest GetInstance (string name, string namespaceUri)
			{
				// Name OofGet under namespace N would be stored as "N/OofGet"; a null name gives
				// "N/", the same key string the constructor uses when it asks
				// ResponseMessagesRequest for its inner writer.
				GetUserOofSettingsRequest request = RequestCache.Get<GetUserOofSettingsRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new GetUserOofSettingsRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public GetUserOofSettingsRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, GetUserOofSettingsResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// The start tag must be written before delegating and the end tag after it, so the
				// errors nest inside this element rather than beside it.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region SetUserOofSettings

		/// <summary>
		/// Writes a SetUserOofSettingsResponse by delegating everything except the wrapping
		/// element.
		/// </summary>
		internal sealed class SetUserOofSettingsRequest : BasicRequest<SetUserOofSettingsResponse>
		{
			ResponseMessagesRequest m_response;

			/// <summary>
			/// The lookup returns null only the first time this key is asked for; the instance
			/// built then is added and shared by every later caller.
			/// </summary>
			public static SetUserOofSettingsRequest GetInstance (string name, string namespaceUri)
			{
				SetUserOofSettingsRequest request = RequestCache.Get<SetUserOofSettingsRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new SetUserOofSettingsRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public SetUserOofSettingsRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				// m_response is assigned after the base constructor has run, so it is ready before
				// any WriteContent call can reach it.
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, SetUserOofSettingsResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// A null value reaches ResponseMessagesRequest, which throws when it reads Errors;
				// callers must pass a response object.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region ConvertId

		/// <summary>
		/// Serializes a ConvertIdResponse through its ResponseMessages part; nothing specific to
		/// the conversion itself is written here.
		/// </summary>
		internal sealed class ConvertIdRequest : BasicRequest<ConvertIdResponse>
		{
			ResponseMessagesRequest m_response;

			/// <summary>
			/// The constructor is public, so a direct new bypasses the cache; only this method
			/// registers the instance for reuse.
			/// </summary>
			public static ConvertIdRequest GetInstance (string name, string namespaceUri)
			{
				ConvertIdRequest request = RequestCache.Get<ConvertIdRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new ConvertIdRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public ConvertIdRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, ConvertIdResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// With ElementName null neither tag is written, and the output is exactly what the
				// inner writer produces for the Errors collection.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region CreateItem

		/// <summary>
		/// Writes a CreateItemResponse. Its body is the error array written by the shared
		/// ResponseMessagesRequest.
		/// </summary>
		internal sealed class CreateItemRequest : BasicRequest<CreateItemResponse>
		{
			ResponseMessagesRequest m_response;

			/// <summary>
			/// Key example: namespace N and name CreateItem give "N/CreateItem"; a different name
			/// in the same namespace gets its own cached instance.
			/// </summary>
			public static CreateItemRequest GetInstance (string name, string namespaceUri)
			{
				CreateItemRequest request = RequestCache.Get<CreateItemRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new CreateItemRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public CreateItemRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, CreateItemResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// If Errors is null and ElementName is set, the result is an empty element with
				// only the start and end tags.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region CreateAttachment

		/// <summary>
		/// Serializes a CreateAttachmentResponse as an optional element wrapping its errors.
		/// </summary>
		internal sealed class CreateAttachmentRequest : BasicRequest<CreateAttachmentResponse>
		{
			ResponseMessagesRequest m_response;

			public static CreateAttachmentRequest GetInstance (string name, string namespaceUri)
			{
				CreateAttachmentRequest request = RequestCache.Get<CreateAttachmentRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new CreateAttachmentRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public CreateAttachmentRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				// Fetching through GetInstance rather than new means this writer reuses an inner
				// writer already cached under the namespace-plus-slash key, when RequestCache
				// returns one.
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, CreateAttachmentResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// The wrapping start tag, if any, is already open here, so everything the inner
				// writer emits becomes its content.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}
		#endregion

		#region UpdateItem

		/// <summary>
		/// Writes an UpdateItemResponse by the same three steps as the other operation writers:
		/// open, delegate, close.
		/// </summary>
		internal sealed class UpdateItemRequest : BasicRequest<UpdateItemResponse>
		{
			ResponseMessagesRequest m_response;

			/// <summary>
			/// Build-on-miss: construction, and with it the inner writer lookup, happens only when
			/// no instance is registered for "namespace/name".
			/// </summary>
			public static UpdateItemRequest GetInstance (string name, string namespaceUri)
			{
				UpdateItemRequest request = RequestCache.Get<UpdateItemRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new UpdateItemRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public UpdateItemRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, UpdateItemResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// Only the Errors collection of the UpdateItemResponse is serialized; any other
				// data it carries is not written by this path.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region FindItem

		/// <summary>
		/// Serializes a FindItemResponse; the search results are not written here, only the error
		/// array via the inner writer.
		/// </summary>
		internal sealed class FindItemRequest : BasicRequest<FindItemResponse>
		{
			ResponseMessagesRequest m_response;

			/// <summary>
			/// Example: FindItem in namespace N maps to "N/FindItem"; passing a null name instead
			/// would map to "N/".
			/// </summary>
			public static FindItemRequest GetInstance (string name, string namespaceUri)
			{
				FindItemRequest request = RequestCache.Get<FindItemRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new FindItemRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public FindItemRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, FindItemResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// Requires a non-null value, because the delegated call dereferences it to read
				// Errors.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region ResolveNames

		/// <summary>
		/// Writes a ResolveNamesResponse as its optionally wrapped error collection.
		/// </summary>
		internal sealed class ResolveNamesRequest : BasicRequest<ResolveNamesResponse>
		{
			ResponseMessagesRequest m_response;

			public static ResolveNamesRequest GetInstance (string name, string namespaceUri)
			{
				ResolveNamesRequest request = RequestCache.Get<ResolveNamesRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new ResolveNamesRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public ResolveNamesRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				// The inner writer shares this class's namespace but not its name. Any element it
				// would open is decided by its own null name, not by ResolveNames.
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, ResolveNamesResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// Because opening and closing test the same ElementName, a writer built with a
				// null name leaves the caller's element structure untouched.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region FindPeople

		/// <summary>
		/// Serializes a FindPeopleResponse through its ResponseMessages part.
		/// </summary>
		internal sealed class FindPeopleRequest : BasicRequest<FindPeopleResponse>
		{
			ResponseMessagesRequest m_response;

			/// <summary>
			/// Cache hit or miss, the returned writer has this exact name and namespace, since the
			/// key string embeds both.
			/// </summary>
			public static FindPeopleRequest GetInstance (string name, string namespaceUri)
			{
				FindPeopleRequest request = RequestCache.Get<FindPeopleRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new FindPeopleRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public FindPeopleRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, FindPeopleResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// The start tag carries the prefix from NamespaceUri.GetPrefix(Namespace); the
				// delegated content follows it before the matching end tag.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region FindConversation

		/// <summary>
		/// Writes a FindConversationResponse; only the error array is produced, inside an optional
		/// wrapping element.
		/// </summary>
		internal sealed class FindConversationRequest : BasicRequest<FindConversationResponse>
		{
			ResponseMessagesRequest m_response;

			/// <summary>
			/// Key example: namespace N, name FindConversation gives "N/FindConversation".
			/// </summary>
			public static FindConversationRequest GetInstance (string name, string namespaceUri)
			{
				FindConversationRequest request = RequestCache.Get<FindConversationRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new FindConversationRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public FindConversationRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, FindConversationResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// Delegation passes the whole response object; the inner writer picks out Errors
				// and ignores the rest.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region ExpandDL

		/// <summary>
		/// Serializes an ExpandDLResponse as its optionally wrapped error collection.
		/// </summary>
		internal sealed class ExpandDLRequest : BasicRequest<ExpandDLResponse>
		{
			ResponseMessagesRequest m_response;

			public static ExpandDLRequest GetInstance (string name, string namespaceUri)
			{
				ExpandDLRequest request = RequestCache.Get<ExpandDLRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new ExpandDLRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public ExpandDLRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				// Runs once per cached ExpandDLRequest, so the inner writer lookup is paid only
				// when this class is first built for a key.
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, ExpandDLResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// When Errors is null, nothing appears between the tags written here.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region GetFolder

		/// <summary>
		/// Writes a GetFolderResponse using the shared ResponseMessagesRequest for all content
		/// below its own element.
		/// </summary>
		internal sealed class GetFolderRequest : BasicRequest<GetFolderResponse>
		{
			ResponseMessagesRequest m_response;

			/// <summary>
			/// A null lookup result is the only trigger for construction and registration; an
			/// existing instance is returned unchanged.
			/// </summary>
			public static GetFolderRequest GetInstance (string name, string namespaceUri)
			{
				GetFolderRequest request = RequestCache.Get<GetFolderRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new GetFolderRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public GetFolderRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, GetFolderResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// The end tag must follow the delegated call; writing it earlier would place the
				// errors outside this element.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region GetPasswordExpirationDate

		/// <summary>
		/// Serializes a GetPasswordExpirationDateResponse; the returned date itself is not written
		/// by this path, only the errors.
		/// </summary>
		internal sealed class GetPasswordExpirationDateRequest : BasicRequest<GetPasswordExpirationDateResponse>
		{
			ResponseMessagesRequest m_response;

			/// <summary>
			/// Example: namespace N and name GetPasswordExpirationDate give key
			/// "N/GetPasswordExpirationDate".
			/// </summary>
			public static GetPasswordExpirationDateRequest GetInstance (string name, string namespaceUri)
			{
				GetPasswordExpirationDateRequest request = RequestCache.Get<GetPasswordExpirationDateRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new GetPasswordExpirationDateRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public GetPasswordExpirationDateRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, GetPasswordExpirationDateResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// A null value makes the inner writer throw when it reads Errors.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region GetAttachment

		/// <summary>
		/// Writes a GetAttachmentResponse as an optional element around the error array.
		/// </summary>
		internal sealed class GetAttachmentRequest : BasicRequest<GetAttachmentResponse>
		{
			ResponseMessagesRequest m_response;

			public static GetAttachmentRequest GetInstance (string name, string namespaceUri)
			{
				GetAttachmentRequest request = RequestCache.Get<GetAttachmentRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new GetAttachmentRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public GetAttachmentRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				// The inner writer is fetched here rather than per write, so WriteContent does no
				// cache lookups of its own.
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, GetAttachmentResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// Without an ElementName the errors are written straight into the caller's current
				// element.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region GetItem

		/// <summary>
		/// Serializes a GetItemResponse through its ResponseMessages part.
		/// </summary>
		internal sealed class GetItemRequest : BasicRequest<GetItemResponse>
		{
			ResponseMessagesRequest m_response;

			/// <summary>
			/// Callers with equal name and namespace strings receive one shared instance, because
			/// the key is their concatenation.
			/// </summary>
			public static GetItemRequest GetInstance (string name, string namespaceUri)
			{
				GetItemRequest request = RequestCache.Get<GetItemRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new GetItemRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public GetItemRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, GetItemResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// Output is start tag, error array, end tag when ElementName is set; otherwise
				// just the error array.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region GetClientAccessToken

		/// <summary>
		/// Writes a GetClientAccessTokenResponse; any token data is not written here, only the
		/// errors the inner writer finds.
		/// </summary>
		internal sealed class GetClientAccessTokenRequest : BasicRequest<GetClientAccessTokenResponse>
		{
			ResponseMessagesRequest m_response;

			/// <summary>
			/// Example: namespace N and name GetClientAccessToken give "N/GetClientAccessToken"; a
			/// null namespace would make the key "/GetClientAccessToken".
			/// </summary>
			public static GetClientAccessTokenRequest GetInstance (string name, string namespaceUri)
			{
				GetClientAccessTokenRequest request = RequestCache.Get<GetClientAccessTokenRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new GetClientAccessTokenRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public GetClientAccessTokenRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, GetClientAccessTokenResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// Only Errors from the response reach the XML, through the conversion to
				// ResponseMessages.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region GetInboxRules

		/// <summary>
		/// Serializes a GetInboxRulesResponse as its optionally wrapped error collection.
		/// </summary>
		internal sealed class GetInboxRulesRequest : BasicRequest<GetInboxRulesResponse>
		{
			ResponseMessagesRequest m_response;

			public static GetInboxRulesRequest GetInstance (string name, string namespaceUri)
			{
				GetInboxRulesRequest request = RequestCache.Get<GetInboxRulesRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new GetInboxRulesRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public GetInboxRulesRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				// The inner writer is requested under the namespace-plus-slash key, the same key
				// every operation writer in this namespace asks for.
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, GetInboxRulesResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// The tags written here are balanced by the paired ElementName tests around the
				// delegated call.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region SetInboxRule

		/// <summary>
		/// Writes a SetInboxRuleResponse by delegating all content except the wrapping element.
		/// </summary>
		internal sealed class SetInboxRuleRequest : BasicRequest<SetInboxRuleResponse>
		{
			ResponseMessagesRequest m_response;

			/// <summary>
			/// Only this factory adds to RequestCache; instances built with the public constructor
			/// are not shared.
			/// </summary>
			public static SetInboxRuleRequest GetInstance (string name, string namespaceUri)
			{
				SetInboxRuleRequest request = RequestCache.Get<SetInboxRuleRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new SetInboxRuleRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public SetInboxRuleRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, SetInboxRuleResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// With Errors null and ElementName set, an empty element is written; with both
				// null, nothing is written.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}
		#endregion

		#region UpdateInboxRules

		/// <summary>
		/// Serializes an UpdateInboxRulesResponse; its body is the error array from the inner
		/// writer.
		/// </summary>
		internal sealed class UpdateInboxRulesRequest : BasicRequest<UpdateInboxRulesResponse>
		{
			ResponseMessagesRequest m_response;

			/// <summary>
			/// Example: namespace N with name UpdateInboxRules gives "N/UpdateInboxRules".
			/// </summary>
			public static UpdateInboxRulesRequest GetInstance (string name, string namespaceUri)
			{
				UpdateInboxRulesRequest request = RequestCache.Get<UpdateInboxRulesRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new UpdateInboxRulesRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public UpdateInboxRulesRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, UpdateInboxRulesResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// The response object must be non-null, since the inner writer reads its Errors
				// property.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region FindFolder

		/// <summary>
		/// Writes a FindFolderResponse as an optional element around the error collection.
		/// </summary>
		internal sealed class FindFolderRequest : BasicRequest<FindFolderResponse>
		{
			ResponseMessagesRequest m_response;

			public static FindFolderRequest GetInstance (string name, string namespaceUri)
			{
				FindFolderRequest request = RequestCache.Get<FindFolderRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new FindFolderRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public FindFolderRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				// When this runs, the base constructor has already stored the name and namespace,
				// so the inner writer uses the same namespace string.
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, FindFolderResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// Delegation happens between the tag writes so the error array is nested inside
				// this writer's element.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region GetStreamingEvents

		/// <summary>
		/// Serializes a GetStreamingEventsResponse; event data is not written by this path, only
		/// the errors.
		/// </summary>
		internal sealed class GetStreamingEventsRequest : BasicRequest<GetStreamingEventsResponse>
		{
			ResponseMessagesRequest m_response;

			/// <summary>
			/// A repeated call with the same key skips construction entirely and returns the
			/// registered writer.
			/// </summary>
			public static GetStreamingEventsRequest GetInstance (string name, string namespaceUri)
			{
				GetStreamingEventsRequest request = RequestCache.Get<GetStreamingEventsRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new GetStreamingEventsRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public GetStreamingEventsRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, GetStreamingEventsResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// With a null ElementName the output is only what ResponseMessagesRequest writes,
				// with no element from this class.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region GetRoomLists

		/// <summary>
		/// Writes a GetRoomListsResponse through the shared ResponseMessagesRequest.
		/// </summary>
		internal sealed class GetRoomListsRequest : BasicRequest<GetRoomListsResponse>
		{
			ResponseMessagesRequest m_response;

			/// <summary>
			/// Example: namespace N and name GetRoomLists give key "N/GetRoomLists".
			/// </summary>
			public static GetRoomListsRequest GetInstance (string name, string namespaceUri)
			{
				GetRoomListsRequest request = RequestCache.Get<GetRoomListsRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new GetRoomListsRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public GetRoomListsRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, GetRoomListsResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// Only the Errors collection of the response becomes XML content here.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region GetRooms

		/// <summary>
		/// Serializes a GetRoomsResponse as an optionally wrapped error array.
		/// </summary>
		internal sealed class GetRoomsRequest : BasicRequest<GetRoomsResponse>
		{
			ResponseMessagesRequest m_response;

			public static GetRoomsRequest GetInstance (string name, string namespaceUri)
			{
				GetRoomsRequest request = RequestCache.Get<GetRoomsRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new GetRoomsRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public GetRoomsRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				// Assigned once and never changed, so every WriteContent call on this instance
				// goes through the same inner writer.
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, GetRoomsResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// The start tag, when present, uses the prefix obtained for Namespace, and the end
				// tag closes it after the delegated content.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region GetDelegate

		/// <summary>
		/// Writes a GetDelegateResponse. Delegate details are not written by this path, only the
		/// errors.
		/// </summary>
		internal sealed class GetDelegateRequest : BasicRequest<GetDelegateResponse>
		{
			ResponseMessagesRequest m_response;

			/// <summary>
			/// Example: namespace N and name GetDelegate give "N/GetDelegate"; an instance for
			/// another namespace is cached separately.
			/// </summary>
			public static GetDelegateRequest GetInstance (string name, string namespaceUri)
			{
				GetDelegateRequest request = RequestCache.Get<GetDelegateRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new GetDelegateRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public GetDelegateRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, GetDelegateResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// A null value makes the inner writer throw when it reads Errors.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region AddDelegate

		/// <summary>
		/// Serializes an AddDelegateResponse through its ResponseMessages part.
		/// </summary>
		internal sealed class AddDelegateRequest : BasicRequest<AddDelegateResponse>
		{
			ResponseMessagesRequest m_response;

			public static AddDelegateRequest GetInstance (string name, string namespaceUri)
			{
				AddDelegateRequest request = RequestCache.Get<AddDelegateRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new AddDelegateRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public AddDelegateRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				// Constructing this class can trigger the first creation of the inner writer for
				// its namespace, which is then cached before this instance is.
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, AddDelegateResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// The same ElementName test guards both tags, so the writer's element nesting
				// stays balanced.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region RemoveDelegate

		/// <summary>
		/// Writes a RemoveDelegateResponse as its error collection inside an optional element.
		/// </summary>
		internal sealed class RemoveDelegateRequest : BasicRequest<RemoveDelegateResponse>
		{
			ResponseMessagesRequest m_response;

			/// <summary>
			/// The key combines namespace and name with a slash, so name RemoveDelegate in
			/// namespace N is stored as "N/RemoveDelegate".
			/// </summary>
			public static RemoveDelegateRequest GetInstance (string name, string namespaceUri)
			{
				RemoveDelegateRequest request = RequestCache.Get<RemoveDelegateRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new RemoveDelegateRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public RemoveDelegateRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, RemoveDelegateResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// When Errors is null nothing is placed between the tags written here.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region UpdateDelegate

		/// <summary>
		/// Serializes an UpdateDelegateResponse by delegating all body content to the inner writer.
		/// </summary>
		internal sealed class UpdateDelegateRequest : BasicRequest<UpdateDelegateResponse>
		{
			ResponseMessagesRequest m_response;

			public static UpdateDelegateRequest GetInstance (string name, string namespaceUri)
			{
				UpdateDelegateRequest request = RequestCache.Get<UpdateDelegateRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new UpdateDelegateRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public UpdateDelegateRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				// The inner writer's name is null, so its cache key depends only on the namespace.
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, UpdateDelegateResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// Only the response's Errors collection is serialized, because that is all
				// ResponseMessagesRequest writes.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region DeleteItem

		/// <summary>
		/// Writes a DeleteItemResponse as an optionally wrapped error array.
		/// </summary>
		internal sealed class DeleteItemRequest : BasicRequest<DeleteItemResponse>
		{
			ResponseMessagesRequest m_response;

			/// <summary>
			/// Example: namespace N and name DeleteItem give "N/DeleteItem"; asking again returns
			/// the same object.
			/// </summary>
			public static DeleteItemRequest GetInstance (string name, string namespaceUri)
			{
				DeleteItemRequest request = RequestCache.Get<DeleteItemRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new DeleteItemRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public DeleteItemRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, DeleteItemResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// Without an ElementName this call adds no element of its own and writes only the
				// inner writer's output.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region DeleteAttachment

		/// <summary>
		/// Serializes a DeleteAttachmentResponse through the shared ResponseMessagesRequest.
		/// </summary>
		internal sealed class DeleteAttachmentRequest : BasicRequest<DeleteAttachmentResponse>
		{
			ResponseMessagesRequest m_response;

			public static DeleteAttachmentRequest GetInstance (string name, string namespaceUri)
			{
				DeleteAttachmentRequest request = RequestCache.Get<DeleteAttachmentRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new DeleteAttachmentRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public DeleteAttachmentRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				// Set here and used on every write, so the inner writer lookup happens once per
				// cached DeleteAttachmentRequest.
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, DeleteAttachmentResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// The response must be non-null, because the inner writer reads its Errors
				// property.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region MoveItem

		/// <summary>
		/// Writes a MoveItemResponse. Its body is the error array, inside this writer's element if
		/// it has one.
		/// </summary>
		internal sealed class MoveItemRequest : BasicRequest<MoveItemResponse>
		{
			ResponseMessagesRequest m_response;

			/// <summary>
			/// Construction and registration happen only on a cache miss for
			/// "namespace/MoveItem"-style keys.
			/// </summary>
			public static MoveItemRequest GetInstance (string name, string namespaceUri)
			{
				MoveItemRequest request = RequestCache.Get<MoveItemRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new MoveItemRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public MoveItemRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, MoveItemResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// The start tag is written before this call and the end tag after it, so the
				// errors are this element's content.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region MoveFolder

		/// <summary>
		/// Serializes a MoveFolderResponse as an optionally wrapped error collection.
		/// </summary>
		internal sealed class MoveFolderRequest : BasicRequest<MoveFolderResponse>
		{
			ResponseMessagesRequest m_response;

			/// <summary>
			/// Example: name MoveFolder under namespace N yields key "N/MoveFolder".
			/// </summary>
			public static MoveFolderRequest GetInstance (string name, string namespaceUri)
			{
				MoveFolderRequest request = RequestCache.Get<MoveFolderRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new MoveFolderRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public MoveFolderRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, MoveFolderResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// Only Errors reach the output; the rest of the MoveFolderResponse is not read on
				// this path.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region SendItem

		/// <summary>
		/// Writes a SendItemResponse by delegating its error collection to the inner writer.
		/// </summary>
		internal sealed class SendItemRequest : BasicRequest<SendItemResponse>
		{
			ResponseMessagesRequest m_response;

			public static SendItemRequest GetInstance (string name, string namespaceUri)
			{
				SendItemRequest request = RequestCache.Get<SendItemRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new SendItemRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public SendItemRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				// The inner writer is requested with the same namespace as this class and a null
				// name.
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, SendItemResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// With Errors null and ElementName set, the result is an empty element.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region CopyItem

		/// <summary>
		/// Serializes a CopyItemResponse through its ResponseMessages part.
		/// </summary>
		internal sealed class CopyItemRequest : BasicRequest<CopyItemResponse>
		{
			ResponseMessagesRequest m_response;

			/// <summary>
			/// Returns the instance registered for this exact name and namespace when there is one;
			/// otherwise builds and registers it.
			/// </summary>
			public static CopyItemRequest GetInstance (string name, string namespaceUri)
			{
				CopyItemRequest request = RequestCache.Get<CopyItemRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new CopyItemRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public CopyItemRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, CopyItemResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// A null value makes the inner writer throw when it reads Errors.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region CopyFolder

		/// <summary>
		/// Writes a CopyFolderResponse as its error array inside an optional element.
		/// </summary>
		internal sealed class CopyFolderRequest : BasicRequest<CopyFolderResponse>
		{
			ResponseMessagesRequest m_response;

			public static CopyFolderRequest GetInstance (string name, string namespaceUri)
			{
				CopyFolderRequest request = RequestCache.Get<CopyFolderRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new CopyFolderRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public CopyFolderRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				// Runs after the base constructor, so the shared inner writer is in place before
				// the instance is returned and cached.
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, CopyFolderResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// The paired ElementName checks keep the start and end tags balanced around the
				// delegated output.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion

		#region CreateFolder

		/// <summary>
		/// Serializes a CreateFolderResponse; only the error collection is written, through the
		/// shared ResponseMessagesRequest.
		/// </summary>
		internal sealed class CreateFolderRequest : BasicRequest<CreateFolderResponse>
		{
			ResponseMessagesRequest m_response;

			/// <summary>
			/// Example: namespace N and name CreateFolder give "N/CreateFolder"; a null name would
			/// give "N/".
			/// </summary>
			public static CreateFolderRequest GetInstance (string name, string namespaceUri)
			{
				CreateFolderRequest request = RequestCache.Get<CreateFolderRequest>(namespaceUri + "/" + name);
				if (request == null)
				{
					request = new CreateFolderRequest(name, namespaceUri);
					RequestCache.Add(request);
				}
				return request;
			}

			public CreateFolderRequest (string name, string namespaceUri) : base(name, namespaceUri)
			{
				m_response = ResponseMessagesRequest.GetInstance(null, namespaceUri);
			}

			public override void WriteContent (XmlWriter writer, CreateFolderResponse value)
			{
				if (ElementName != null)
					writer.WriteStartElement(NamespaceUri.GetPrefix(Namespace), ElementName, Namespace);
				// With ElementName null the output is just the inner writer's content, placed
				// inside whatever element the caller has open.
				m_response.WriteContent(writer, value);
				if (ElementName != null)
					writer.WriteEndElement();
			}
		}

		#endregion
	}

	#endregion
}
