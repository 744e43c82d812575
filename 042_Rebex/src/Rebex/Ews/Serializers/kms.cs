/*
 * Writes EWS response objects to XML through a family of serializers that are looked up in, and
 * added to, XmlSerializationFactory. Each serializer is reached through its static Get, which
 * builds and registers a new instance only when the factory lookup under requestNamespace + "/" +
 * requestName returns null. Each typed response serializer fetches a BaseResponseMessageSerializer
 * for its namespace with a null name when it is constructed, and hands the response to it. The
 * typed class contributes only an optional outer element, while the base serializer writes the
 * ResponseMessages child. The resulting order is the outer start tag, then the ResponseMessages
 * content, then the outer end tag.
 */
using System.Xml;

using Rebex;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

using Rebex.Mail;
using Rebex.Net;
using Rebex.Ews;
using Rebex.Ews.Serializers;

namespace Rebex.Ews.Serializers {
/// <summary>
/// Writes the part common to all responses: an optional wrapper element named XmlName and, inside
/// it, the ResponseMessages collection. The typed serializers below call it from inside their own
/// element, after opening their start tag and before writing their end tag.
/// </summary>
internal class BaseResponseMessageSerializer : EwsMessageSerializer<BaseResponseMessage> {
  /// <summary>
  /// Holds the collection serializer created during the most recent Serialize call that had
  /// messages. It is replaced on each such call and is not read anywhere else in this class, so its
  /// value between calls carries no meaning.
  /// </summary>
  private ArrayOfResponseMessagesSerializer ResponseMessageSerializer;
  /// <summary>
  /// Cache-or-create lookup keyed by requestNamespace + "/" + requestName. C# concatenation treats
  /// a null name as empty, so the typed serializers' Get(null, ns) call uses the key ns + "/", for
  /// example "urn:a/" for namespace "urn:a". On a miss, the new instance is passed to
  /// XmlSerializationFactory.Add and returned, so this method never returns null.
  /// </summary>
  public static BaseResponseMessageSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<BaseResponseMessageSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new BaseResponseMessageSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  /// <summary>
  /// Only forwards the name and namespace to EwsMessageSerializer; the collection serializer is
  /// built per Serialize call, not here.
  /// </summary>
  public BaseResponseMessageSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
  }
  /// <summary>
  /// The request must not be null, because its ResponseMessages property is read unconditionally
  /// and a null request throws NullReferenceException. If XmlName is set, the start tag has already
  /// been written at that point, which leaves the element open.
  /// </summary>
  public override void Serialize(XmlWriter writer, BaseResponseMessage request) {
    // Skipped when XmlName is null. Without a wrapper, the ResponseMessages element goes directly
    // into whatever element the caller has open, such as a typed response element below.
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    // A null collection writes nothing here, so the result is an empty wrapper element, or no
    // output at all when XmlName is also null.
    if (request.ResponseMessages != null) {
        // The element name and namespace are fixed literals that do not depend on XmlNamespace, so
        // ResponseMessages is written in the messages namespace even when this serializer was
        // created for another one.
        ResponseMessageSerializer = ArrayOfResponseMessagesSerializer.Create("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
      // Uses the same writer, so the collection is nested inside the wrapper opened above.
      ResponseMessageSerializer.Serialize(writer, request.ResponseMessages);
    }
    // Guarded by the same test as the start tag, so start and end stay paired; nothing in this
    // method changes XmlName between the two checks.
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
/// <summary>
/// Serializes a ConvertIdResponse by wrapping the base response content in an optional element
/// named by XmlName. Passing it to BaseSerializer.Serialize compiles only because ConvertIdResponse
/// converts to BaseResponseMessage, the type that method takes.
/// </summary>
internal class ConvertIdResponseSerializer : EwsMessageSerializer<ConvertIdResponse> {
  /// <summary>
  /// Assigned once in the constructor and used by every Serialize call. It is never null
  /// afterwards, because BaseResponseMessageSerializer.Get returns either the factory's instance or
  /// a newly built one.
  /// </summary>
  private BaseResponseMessageSerializer BaseSerializer;
  /// <summary>
  /// Example: Get("ConvertIdResponse", "urn:a") looks up the key "urn:a/ConvertIdResponse". On a
  /// miss, the constructor runs, and it calls BaseResponseMessageSerializer.Get itself before this
  /// new instance is added to the factory.
  /// </summary>
  public static ConvertIdResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<ConvertIdResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new ConvertIdResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public ConvertIdResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    // Because the name is null, the base lookup key is the namespace plus a trailing slash, so
    // every typed serializer built for one namespace asks the factory with the same key.
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  public override void Serialize(XmlWriter writer, ConvertIdResponse request) {
    // Opens the typed element first so that the base output, including ResponseMessages, lands
    // inside it.
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class CreateFolderResponseSerializer : EwsMessageSerializer<CreateFolderResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  /// <summary>
  /// Example key: "urn:a/CreateFolderResponse". A second call with the same arguments skips
  /// construction whenever the factory returns the instance registered by the first call.
  /// </summary>
  public static CreateFolderResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<CreateFolderResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new CreateFolderResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public CreateFolderResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  /// <summary>
  /// If BaseSerializer.Serialize throws, the end tag below is not written, and the writer is left
  /// with this element open.
  /// </summary>
  public override void Serialize(XmlWriter writer, CreateFolderResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class GetUserConfigurationResponseSerializer : EwsMessageSerializer<GetUserConfigurationResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  public static GetUserConfigurationResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<GetUserConfigurationResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new GetUserConfigurationResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  /// <summary>
  /// BaseSerializer is assigned after the EwsMessageSerializer constructor returns, and nothing in
  /// this class reassigns it later.
  /// </summary>
  public GetUserConfigurationResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  /// <summary>
  /// For a GetUserConfigurationResponse with null ResponseMessages, when XmlName is set, the output
  /// is this element's start and end tags, holding at most an empty base wrapper.
  /// </summary>
  public override void Serialize(XmlWriter writer, GetUserConfigurationResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class CreateAttachmentResponseSerializer : EwsMessageSerializer<CreateAttachmentResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  /// <summary>
  /// The static Get, not the constructor, is the entry point that consults the cache; an instance
  /// created with new directly is never passed to XmlSerializationFactory.Add.
  /// </summary>
  public static CreateAttachmentResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<CreateAttachmentResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new CreateAttachmentResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public CreateAttachmentResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  /// <summary>
  /// The override is bound to CreateAttachmentResponse, the type argument of EwsMessageSerializer,
  /// so at compile time it accepts only that response type.
  /// </summary>
  public override void Serialize(XmlWriter writer, CreateAttachmentResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class SuggestionsResponseSerializer : EwsMessageSerializer<SuggestionsResponse> {
  /// <summary>
  /// Not created per call: this one reference serves every response this instance writes.
  /// </summary>
  private BaseResponseMessageSerializer BaseSerializer;
  public static SuggestionsResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<SuggestionsResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new SuggestionsResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public SuggestionsResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  /// <summary>
  /// Of a SuggestionsResponse, only what the base serializer writes, namely its ResponseMessages
  /// collection, appears in the output; no member specific to this response type is read.
  /// </summary>
  public override void Serialize(XmlWriter writer, SuggestionsResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class AddDelegateResponseSerializer : EwsMessageSerializer<AddDelegateResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  /// <summary>
  /// Example keys: namespace "urn:a" with name "AddDelegateResponse" gives
  /// "urn:a/AddDelegateResponse", and a null namespace with that name gives "/AddDelegateResponse",
  /// again because null concatenates as empty.
  /// </summary>
  public static AddDelegateResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<AddDelegateResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new AddDelegateResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public AddDelegateResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  /// <summary>
  /// Writes nothing at all for a response with null ResponseMessages when neither this serializer
  /// nor its base has an XmlName, because every write in the chain is guarded.
  /// </summary>
  public override void Serialize(XmlWriter writer, AddDelegateResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class GetDelegateResponseSerializer : EwsMessageSerializer<GetDelegateResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  public static GetDelegateResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<GetDelegateResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new GetDelegateResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public GetDelegateResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    // Because the base serializer is fetched through Get, constructing many typed serializers for
    // one namespace can reuse a single base instance once the factory holds it.
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  public override void Serialize(XmlWriter writer, GetDelegateResponse request) {
    // The prefix comes from XmlUtil.NsPrefix applied to this serializer's own namespace. The outer
    // element and the ResponseMessages child can therefore carry different prefixes when the two
    // namespaces differ.
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class GetUserOofSettingsResponseSerializer : EwsMessageSerializer<GetUserOofSettingsResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  /// <summary>
  /// On a miss, the serializer is fully constructed before it is registered, so an exception thrown
  /// during construction leaves nothing added for this key.
  /// </summary>
  public static GetUserOofSettingsResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<GetUserOofSettingsResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new GetUserOofSettingsResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public GetUserOofSettingsResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  public override void Serialize(XmlWriter writer, GetUserOofSettingsResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class GetUserRetentionPolicyTagsResponseSerializer : EwsMessageSerializer<GetUserRetentionPolicyTagsResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  public static GetUserRetentionPolicyTagsResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<GetUserRetentionPolicyTagsResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new GetUserRetentionPolicyTagsResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public GetUserRetentionPolicyTagsResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    // Only requestNamespace is passed on to the base lookup; requestName affects just this
    // serializer's own element.
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  /// <summary>
  /// No exception is caught here; errors from the XmlWriter or from the base serializer reach the
  /// caller directly.
  /// </summary>
  public override void Serialize(XmlWriter writer, GetUserRetentionPolicyTagsResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class ExpandDLResponseSerializer : EwsMessageSerializer<ExpandDLResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  /// <summary>
  /// Example: Get("ExpandDLResponse", "urn:a") and Get("ExpandDLResponse", "urn:b") use different
  /// keys, so a separate serializer is created and registered for each namespace.
  /// </summary>
  public static ExpandDLResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<ExpandDLResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new ExpandDLResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public ExpandDLResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  /// <summary>
  /// No attributes are written here; any namespace declaration on this element comes from
  /// XmlWriter.WriteStartElement being given both a prefix and a namespace URI.
  /// </summary>
  public override void Serialize(XmlWriter writer, ExpandDLResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class CreateAttachmentFromDocumentIdResponseSerializer : EwsMessageSerializer<CreateAttachmentFromDocumentIdResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  /// <summary>
  /// Example key for name "CreateAttachmentFromDocumentIdResponse" in namespace "urn:a":
  /// "urn:a/CreateAttachmentFromDocumentIdResponse". Each distinct name or namespace string yields
  /// its own key.
  /// </summary>
  public static CreateAttachmentFromDocumentIdResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<CreateAttachmentFromDocumentIdResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new CreateAttachmentFromDocumentIdResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public CreateAttachmentFromDocumentIdResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  /// <summary>
  /// BaseSerializer is called exactly once per response, so at most one ResponseMessages element
  /// appears inside this element.
  /// </summary>
  public override void Serialize(XmlWriter writer, CreateAttachmentFromDocumentIdResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class GetUserPhotoResponseSerializer : EwsMessageSerializer<GetUserPhotoResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  public static GetUserPhotoResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<GetUserPhotoResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new GetUserPhotoResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  /// <summary>
  /// Building this serializer can change the factory: if no base serializer exists for the
  /// namespace yet, one is created and added before this constructor finishes.
  /// </summary>
  public GetUserPhotoResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  /// <summary>
  /// Members of GetUserPhotoResponse beyond ResponseMessages do not appear in the XML this method
  /// produces.
  /// </summary>
  public override void Serialize(XmlWriter writer, GetUserPhotoResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class CreateAttachmentFromUploadIdResponseSerializer : EwsMessageSerializer<CreateAttachmentFromUploadIdResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  /// <summary>
  /// On a cache hit the constructor does not run again, so the base serializer lookup happens once
  /// for each instance that is built.
  /// </summary>
  public static CreateAttachmentFromUploadIdResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<CreateAttachmentFromUploadIdResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new CreateAttachmentFromUploadIdResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public CreateAttachmentFromUploadIdResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  public override void Serialize(XmlWriter writer, CreateAttachmentFromUploadIdResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class GetServiceConfigurationResponseSerializer : EwsMessageSerializer<GetServiceConfigurationResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  /// <summary>
  /// Example: a call with name "GetServiceConfigurationResponse" in namespace "urn:a" returns the
  /// instance registered under "urn:a/GetServiceConfigurationResponse" if the factory finds one,
  /// and otherwise a new one that is then added.
  /// </summary>
  public static GetServiceConfigurationResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<GetServiceConfigurationResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new GetServiceConfigurationResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public GetServiceConfigurationResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  public override void Serialize(XmlWriter writer, GetServiceConfigurationResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class GetClientAccessTokenResponseSerializer : EwsMessageSerializer<GetClientAccessTokenResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  /// <summary>
  /// Get always yields a usable instance: either the non-null factory result or the freshly
  /// constructed serializer, never null.
  /// </summary>
  public static GetClientAccessTokenResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<GetClientAccessTokenResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new GetClientAccessTokenResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public GetClientAccessTokenResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  /// <summary>
  /// For XmlName "GetClientAccessTokenResponse", the output is that start tag, then whatever
  /// ArrayOfResponseMessagesSerializer writes for the ResponseMessages element, then the matching
  /// end tag.
  /// </summary>
  public override void Serialize(XmlWriter writer, GetClientAccessTokenResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class CreateItemResponseSerializer : EwsMessageSerializer<CreateItemResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  public static CreateItemResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<CreateItemResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new CreateItemResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public CreateItemResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    // If requestNamespace is null, the base lookup key is just "/".
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  /// <summary>
  /// The call order is what keeps the XML nested: moving the base call after WriteEndElement would
  /// place ResponseMessages outside this element.
  /// </summary>
  public override void Serialize(XmlWriter writer, CreateItemResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class GetItemResponseSerializer : EwsMessageSerializer<GetItemResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  /// <summary>
  /// Example key: "urn:a/GetItemResponse"; the same name in another namespace gets its own
  /// serializer.
  /// </summary>
  public static GetItemResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<GetItemResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new GetItemResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public GetItemResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  /// <summary>
  /// XmlName and XmlNamespace are inherited from EwsMessageSerializer; this class only reads them.
  /// </summary>
  public override void Serialize(XmlWriter writer, GetItemResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class UpdateItemResponseSerializer : EwsMessageSerializer<UpdateItemResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  public static UpdateItemResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<UpdateItemResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new UpdateItemResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public UpdateItemResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    // The base serializer obtained here has no knowledge of the UpdateItemResponse type; it sees
    // the response only as a BaseResponseMessage.
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  public override void Serialize(XmlWriter writer, UpdateItemResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class DeleteItemResponseSerializer : EwsMessageSerializer<DeleteItemResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  public static DeleteItemResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<DeleteItemResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new DeleteItemResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public DeleteItemResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    // Requests the base serializer for the same namespace as this one, so the base wrapper, when
    // it has a name, is written in that namespace.
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  /// <summary>
  /// A null response throws NullReferenceException inside the base serializer, after this element's
  /// start tag may already be open.
  /// </summary>
  public override void Serialize(XmlWriter writer, DeleteItemResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class MoveItemResponseSerializer : EwsMessageSerializer<MoveItemResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  /// <summary>
  /// Example: Get("MoveItemResponse", "urn:a") registers its serializer under
  /// "urn:a/MoveItemResponse" the first time, and later calls with the same strings look it up
  /// there.
  /// </summary>
  public static MoveItemResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<MoveItemResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new MoveItemResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public MoveItemResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  public override void Serialize(XmlWriter writer, MoveItemResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    // The base output sits between this element's tags, so the ResponseMessages of a
    // MoveItemResponse appear as its child.
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class CopyItemResponseSerializer : EwsMessageSerializer<CopyItemResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  public static CopyItemResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<CopyItemResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new CopyItemResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public CopyItemResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    // The base lookup runs on every construction of this class, but construction itself happens
    // only when Get misses or when the constructor is called directly.
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  public override void Serialize(XmlWriter writer, CopyItemResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class SendItemResponseSerializer : EwsMessageSerializer<SendItemResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  public static SendItemResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<SendItemResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new SendItemResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public SendItemResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  /// <summary>
  /// When XmlName is null, the SendItemResponse content is written without an enclosing element of
  /// its own, directly into the writer's current element.
  /// </summary>
  public override void Serialize(XmlWriter writer, SendItemResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class FindItemResponseSerializer : EwsMessageSerializer<FindItemResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  public static FindItemResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<FindItemResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new FindItemResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public FindItemResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    // Uses the same null-name base lookup as the other typed serializers, so FindItem responses
    // share the ResponseMessages writing path.
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  /// <summary>
  /// Output for XmlName "FindItemResponse" is the start tag, the base serializer's ResponseMessages
  /// output, and the end tag, in that order.
  /// </summary>
  public override void Serialize(XmlWriter writer, FindItemResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class GetFolderResponseSerializer : EwsMessageSerializer<GetFolderResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  /// <summary>
  /// Example key: "urn:a/GetFolderResponse".
  /// </summary>
  public static GetFolderResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<GetFolderResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new GetFolderResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public GetFolderResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  public override void Serialize(XmlWriter writer, GetFolderResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    // Only ResponseMessages from the GetFolderResponse is written; the folder response is not
    // inspected here beyond being handed to the base serializer.
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class UpdateFolderResponseSerializer : EwsMessageSerializer<UpdateFolderResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  public static UpdateFolderResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<UpdateFolderResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new UpdateFolderResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public UpdateFolderResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    // Constructor order: the inherited constructor first, then the base serializer lookup for
    // requestNamespace.
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  public override void Serialize(XmlWriter writer, UpdateFolderResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    // An empty but non-null ResponseMessages collection is still passed to the collection
    // serializer, so what appears inside this element then depends on
    // ArrayOfResponseMessagesSerializer.
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class DeleteFolderResponseSerializer : EwsMessageSerializer<DeleteFolderResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  public static DeleteFolderResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<DeleteFolderResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new DeleteFolderResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public DeleteFolderResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  /// <summary>
  /// The two XmlName checks must give the same result for the document to stay well formed; this
  /// method never changes XmlName between them.
  /// </summary>
  public override void Serialize(XmlWriter writer, DeleteFolderResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class MoveFolderResponseSerializer : EwsMessageSerializer<MoveFolderResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  /// <summary>
  /// Example: a Get call with a null name for this class uses the key "urn:a/" in namespace
  /// "urn:a", the same string the base serializer lookup uses.
  /// </summary>
  public static MoveFolderResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<MoveFolderResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new MoveFolderResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public MoveFolderResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  public override void Serialize(XmlWriter writer, MoveFolderResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class CopyFolderResponseSerializer : EwsMessageSerializer<CopyFolderResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  /// <summary>
  /// On a miss, creation and registration happen inside this single call, so the caller receives
  /// the same object that was just added.
  /// </summary>
  public static CopyFolderResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<CopyFolderResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new CopyFolderResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public CopyFolderResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  public override void Serialize(XmlWriter writer, CopyFolderResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    // Between the tags, the base serializer runs exactly once for each CopyFolderResponse.
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class EmptyFolderResponseSerializer : EwsMessageSerializer<EmptyFolderResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  public static EmptyFolderResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<EmptyFolderResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new EmptyFolderResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public EmptyFolderResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  /// <summary>
  /// With a null EmptyFolderResponse, a NullReferenceException is raised by the base serializer,
  /// not by this method.
  /// </summary>
  public override void Serialize(XmlWriter writer, EmptyFolderResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class FindFolderResponseSerializer : EwsMessageSerializer<FindFolderResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  public static FindFolderResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<FindFolderResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new FindFolderResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public FindFolderResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    // The base serializer is stored in a field rather than fetched during Serialize, so writing a
    // response performs no factory lookup.
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  public override void Serialize(XmlWriter writer, FindFolderResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class GetAttachmentResponseSerializer : EwsMessageSerializer<GetAttachmentResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  public static GetAttachmentResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<GetAttachmentResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new GetAttachmentResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public GetAttachmentResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  /// <summary>
  /// Output for XmlName "GetAttachmentResponse" nests the base content inside that element; the
  /// response object is passed on as is.
  /// </summary>
  public override void Serialize(XmlWriter writer, GetAttachmentResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class DeleteAttachmentResponseSerializer : EwsMessageSerializer<DeleteAttachmentResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  public static DeleteAttachmentResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<DeleteAttachmentResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new DeleteAttachmentResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public DeleteAttachmentResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    // Example: for namespace "urn:a", this constructor asks the factory for key "urn:a/".
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  public override void Serialize(XmlWriter writer, DeleteAttachmentResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class ResolveNamesResponseSerializer : EwsMessageSerializer<ResolveNamesResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  /// <summary>
  /// Example key: "urn:a/ResolveNamesResponse". A null name would give "urn:a/", a key this class's
  /// Get would share with the base serializer lookup.
  /// </summary>
  public static ResolveNamesResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<ResolveNamesResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new ResolveNamesResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public ResolveNamesResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  public override void Serialize(XmlWriter writer, ResolveNamesResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class SyncFolderItemsResponseSerializer : EwsMessageSerializer<SyncFolderItemsResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  /// <summary>
  /// Example: Get("SyncFolderItemsResponse", "urn:a") constructs a serializer only if
  /// "urn:a/SyncFolderItemsResponse" is not already found.
  /// </summary>
  public static SyncFolderItemsResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<SyncFolderItemsResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new SyncFolderItemsResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public SyncFolderItemsResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  public override void Serialize(XmlWriter writer, SyncFolderItemsResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    // The SyncFolderItemsResponse reaches the XML only through its ResponseMessages, written by
    // the base serializer.
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class SyncFolderHierarchyResponseSerializer : EwsMessageSerializer<SyncFolderHierarchyResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  public static SyncFolderHierarchyResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<SyncFolderHierarchyResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new SyncFolderHierarchyResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public SyncFolderHierarchyResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  /// <summary>
  /// When XmlName is set, this element encloses the base output; when it is null, the base output
  /// stands alone in the writer's current context.
  /// </summary>
  public override void Serialize(XmlWriter writer, SyncFolderHierarchyResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
internal class DeleteUserConfigurationResponseSerializer : EwsMessageSerializer<DeleteUserConfigurationResponse> {
  private BaseResponseMessageSerializer BaseSerializer;
  /// <summary>
  /// Example key: "urn:a/DeleteUserConfigurationResponse". On a miss, the new serializer is added
  /// to the factory and returned from this same call.
  /// </summary>
  public static DeleteUserConfigurationResponseSerializer Get(string requestName, string requestNamespace) { var serializer = XmlSerializationFactory.Get<DeleteUserConfigurationResponseSerializer>(requestNamespace + "/" + requestName); if (serializer == null) { serializer = new DeleteUserConfigurationResponseSerializer(requestName, requestNamespace); XmlSerializationFactory.Add(serializer); } return serializer; }
  public DeleteUserConfigurationResponseSerializer(string requestName, string requestNamespace) : base(requestName, requestNamespace) {
    BaseSerializer = BaseResponseMessageSerializer.Get(null, requestNamespace);
  }
  public override void Serialize(XmlWriter writer, DeleteUserConfigurationResponse request) {
    if (this.XmlName != null) writer.WriteStartElement(XmlUtil.NsPrefix(XmlNamespace), this.XmlName, XmlNamespace);
    // Same nesting rule as the other typed serializers: start tag first, base content next, end
    // tag last, each tag only when XmlName is not null.
    BaseSerializer.Serialize(writer, request);
    if (this.XmlName != null) writer.WriteEndElement();
  }
}
}
