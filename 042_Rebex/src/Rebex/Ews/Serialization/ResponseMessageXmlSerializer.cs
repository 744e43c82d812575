/*
 * Writes response objects to XML through one serializer class per response type. Each class wraps
 * its output in an optional element and hands the body to a shared BaseResponseSerializer, which
 * writes only the ResponseMessages list through ResponseMessageListSerializer. Instances come from
 * static GetInstance methods: each looks up SerializerCache under the key namespace + "/" + name,
 * and on a miss it constructs and registers a new serializer. Each derived constructor resolves
 * its BaseResponseSerializer through the same cache with a null name. So on a miss, the base
 * instance for a namespace can be registered before the outer serializer is added.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization {
/// <summary>
/// Writes the part common to all response types: an optional wrapper element around the serialized
/// ResponseMessages list. The other serializers in this file pass their own value to it and rely on
/// it for their whole body, so anything it omits is absent from every response they write.
/// </summary>
internal class BaseResponseSerializer: XmlElementSerializer<BaseResponse> {

    /// <summary>
    /// Holds the list serializer fetched by the most recent Serialize call that had messages. It is
    /// assigned there rather than in the constructor, so it stays null until such a call and is
    /// overwritten on each later one.
    /// </summary>
    private ResponseMessageListSerializer responseMessagesSerializer;

    /// <summary>
    /// Returns the cached serializer for name p0 in namespace p1, creating and registering one on a
    /// miss. Later calls with the same pair get the found instance back rather than a new one.
    /// </summary>
    public static BaseResponseSerializer GetInstance(string p0, string p1) {
        // The key puts the namespace first: p0 = "ResponseX" and p1 = "ns" give "ns/ResponseX". A
        // null p0, as the derived constructors pass, concatenates as empty and gives "ns/".
        BaseResponseSerializer @as = SerializerCache.Find<BaseResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new BaseResponseSerializer(p0, p1);
            // Registration happens only after construction succeeds. A serializer made by calling
            // the public constructor directly is not added here and will not be found by later
            // lookups through this method.
            SerializerCache.Add(@as);
        }
        return @as;
    }

    /// <summary>
    /// Passes the name and namespace straight to XmlElementSerializer and sets up nothing else,
    /// since the list serializer is resolved in Serialize.
    /// </summary>
    public BaseResponseSerializer(string p0, string p1) : base(p0, p1) {
    }

    /// <summary>
    /// Expects a non-null value. ResponseMessages is read without a check, so a null value throws
    /// NullReferenceException, after the start element has already been written if ElementName is
    /// set.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, BaseResponse value) {
        // With a null ElementName no wrapper is emitted, and the messages are written directly
        // inside whatever element the caller has open.
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        // A null list writes nothing here, leaving an empty wrapper element, or no output at all
        // when ElementName is also null.
        if (value.ResponseMessages != null) {
            // The list element's name and namespace are fixed literals and do not follow this
            // serializer's own namespace. A BaseResponseSerializer registered under any namespace
            // therefore writes the same list element.
            responseMessagesSerializer = ResponseMessageListSerializer.GetInstance("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
            responseMessagesSerializer.Serialize(writer, value.ResponseMessages);
        }

        // Closes the element opened above. The same ElementName test guards both ends, so start
        // and end stay paired as long as the list serializer returns normally.
        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes a CreateItemResponse by writing its own optional wrapper and delegating the content
/// to BaseResponseSerializer. Nothing specific to CreateItemResponse is written, so the output is
/// the wrapper plus the ResponseMessages list.
/// </summary>
internal class CreateItemResponseSerializer: XmlElementSerializer<CreateItemResponse> {

    /// <summary>
    /// Resolved once in the constructor and reused for every Serialize call on this instance. It
    /// shares this serializer's namespace but is cached under the name-less key.
    /// </summary>
    private BaseResponseSerializer baseSerializer;

    /// <summary>
    /// Cached lookup keyed by p1 + "/" + p0, for example "ns/CreateItemX" for p0 = "CreateItemX"
    /// and p1 = "ns". A miss constructs and registers a new instance.
    /// </summary>
    public static CreateItemResponseSerializer GetInstance(string p0, string p1) {
        CreateItemResponseSerializer @as = SerializerCache.Find<CreateItemResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new CreateItemResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public CreateItemResponseSerializer(string p0, string p1) : base(p0, p1) {
        // Runs after the XmlElementSerializer constructor and before GetInstance adds this object.
        // So the BaseResponseSerializer for namespace p1 is in the cache under p1 + "/" by the
        // time this serializer is registered.
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// Passing value to the base serializer requires CreateItemResponse to convert implicitly to
    /// BaseResponse; the base then reads its ResponseMessages.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, CreateItemResponse value) {
        // The outer element is written here, so when this serializer has an element name, the
        // messages end up nested inside it.
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        // If the base serializer throws, this end element is skipped and the writer is left with
        // the element still open.
        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Follows the same shape as the other response serializers here for UpdateItemResponse values: the
/// wrapper element comes from this instance and the body comes entirely from the shared
/// BaseResponseSerializer.
/// </summary>
internal class UpdateItemResponseSerializer: XmlElementSerializer<UpdateItemResponse> {

    private BaseResponseSerializer baseSerializer;

    public static UpdateItemResponseSerializer GetInstance(string p0, string p1) {
        UpdateItemResponseSerializer @as = SerializerCache.Find<UpdateItemResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new UpdateItemResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public UpdateItemResponseSerializer(string p0, string p1) : base(p0, p1) {
        // Two UpdateItemResponseSerializer instances created with the same p1 but different p0
        // both receive the base serializer registered under p1 + "/". A different p1 yields a
        // separate one.
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// An UpdateItemResponse whose ResponseMessages is null produces just the empty outer element,
    /// or nothing when ElementName is null.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, UpdateItemResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Writes a DeleteItemResponse. Its output differs from the other response serializers only in the
/// wrapper element name and namespace this instance was created with.
/// </summary>
internal class DeleteItemResponseSerializer: XmlElementSerializer<DeleteItemResponse> {

    private BaseResponseSerializer baseSerializer;

    public static DeleteItemResponseSerializer GetInstance(string p0, string p1) {
        // Key example: p0 = "DelX" and p1 = "ns" look up "ns/DelX". A null p1 gives "/DelX", since
        // a null string concatenates as empty.
        DeleteItemResponseSerializer @as = SerializerCache.Find<DeleteItemResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new DeleteItemResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public DeleteItemResponseSerializer(string p0, string p1) : base(p0, p1) {
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// A null DeleteItemResponse passes the wrapper check and opens the element before the base
    /// serializer throws on the null.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, DeleteItemResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes GetItemResponse values using the same wrapper-plus-base pattern; only the response
/// messages reach the XML.
/// </summary>
internal class GetItemResponseSerializer: XmlElementSerializer<GetItemResponse> {

    private BaseResponseSerializer baseSerializer;

    public static GetItemResponseSerializer GetInstance(string p0, string p1) {
        // Both p0 and p1 take part in the key, so the same name under two namespaces yields two
        // cached instances.
        GetItemResponseSerializer @as = SerializerCache.Find<GetItemResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new GetItemResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public GetItemResponseSerializer(string p0, string p1) : base(p0, p1) {
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// Writes the start element, then the base content, then the end element, strictly in that
    /// order so the messages fall between the two tags.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, GetItemResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Writes ConvertIdResponse values as an optional element holding the ResponseMessages list.
/// </summary>
internal class ConvertIdResponseSerializer: XmlElementSerializer<ConvertIdResponse> {

    private BaseResponseSerializer baseSerializer;

    public static ConvertIdResponseSerializer GetInstance(string p0, string p1) {
        ConvertIdResponseSerializer @as = SerializerCache.Find<ConvertIdResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new ConvertIdResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public ConvertIdResponseSerializer(string p0, string p1) : base(p0, p1) {
        // Calling BaseResponseSerializer.GetInstance with "" instead of null would build the same
        // key, "ns/" for p1 = "ns", as the null name used here.
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// ElementName is read twice, before and after the base call, and must not change in between
    /// for the tags to match.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, ConvertIdResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes MoveItemResponse values: an optional wrapper, with the content written by
/// BaseResponseSerializer.
/// </summary>
internal class MoveItemResponseSerializer: XmlElementSerializer<MoveItemResponse> {

    private BaseResponseSerializer baseSerializer;

    public static MoveItemResponseSerializer GetInstance(string p0, string p1) {
        // On a cache miss, the new instance's constructor also resolves the namespace's base
        // serializer, so one call here can add up to two cache entries.
        MoveItemResponseSerializer @as = SerializerCache.Find<MoveItemResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new MoveItemResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public MoveItemResponseSerializer(string p0, string p1) : base(p0, p1) {
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// No attributes are written on the wrapper; its only child content is whatever the base
    /// serializer produces.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, MoveItemResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Handles CopyItemResponse with the same delegation as MoveItemResponseSerializer; the two differ
/// only in the value type they accept.
/// </summary>
internal class CopyItemResponseSerializer: XmlElementSerializer<CopyItemResponse> {

    private BaseResponseSerializer baseSerializer;

    public static CopyItemResponseSerializer GetInstance(string p0, string p1) {
        CopyItemResponseSerializer @as = SerializerCache.Find<CopyItemResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new CopyItemResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public CopyItemResponseSerializer(string p0, string p1) : base(p0, p1) {
        // The base instance is fetched rather than created when another serializer with namespace
        // p1 has already registered it.
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// With ElementName null, this method adds no XML of its own and has the same effect as calling
    /// the base serializer directly.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, CopyItemResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Writes CreateFolderResponse values. Nothing specific to CreateFolderResponse is emitted, only
/// the wrapper and the messages list.
/// </summary>
internal class CreateFolderResponseSerializer: XmlElementSerializer<CreateFolderResponse> {

    private BaseResponseSerializer baseSerializer;

    public static CreateFolderResponseSerializer GetInstance(string p0, string p1) {
        // Example: GetInstance("CfX", "ns") returns the instance stored under "ns/CfX" if present.
        // Otherwise it builds one, whose constructor also resolves "ns/" for the base serializer.
        CreateFolderResponseSerializer @as = SerializerCache.Find<CreateFolderResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new CreateFolderResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public CreateFolderResponseSerializer(string p0, string p1) : base(p0, p1) {
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// The value is forwarded as a BaseResponse, so only its ResponseMessages member is read.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, CreateFolderResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes UpdateFolderResponse values, following the wrapper-and-delegate pattern used by every
/// class after BaseResponseSerializer in this file.
/// </summary>
internal class UpdateFolderResponseSerializer: XmlElementSerializer<UpdateFolderResponse> {

    private BaseResponseSerializer baseSerializer;

    public static UpdateFolderResponseSerializer GetInstance(string p0, string p1) {
        UpdateFolderResponseSerializer @as = SerializerCache.Find<UpdateFolderResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new UpdateFolderResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public UpdateFolderResponseSerializer(string p0, string p1) : base(p0, p1) {
        // The base serializer reference is set before this constructor returns, so Serialize can
        // use it without a null check.
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// For a value with messages, the output is the start tag named by ElementName, then the list
    /// element written by ResponseMessageListSerializer, then the end tag.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, UpdateFolderResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Writes SendItemResponse values. Like the rest, it holds no state of its own beyond the name, the
/// namespace and the base serializer reference.
/// </summary>
internal class SendItemResponseSerializer: XmlElementSerializer<SendItemResponse> {

    private BaseResponseSerializer baseSerializer;

    public static SendItemResponseSerializer GetInstance(string p0, string p1) {
        // Repeated calls with identical arguments return one shared instance, so the instance must
        // not hold per-call data; this class keeps none of its own.
        SendItemResponseSerializer @as = SerializerCache.Find<SendItemResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new SendItemResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public SendItemResponseSerializer(string p0, string p1) : base(p0, p1) {
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// Exceptions from the writer or from the list serializer propagate unchanged; nothing here
    /// catches or wraps them.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, SendItemResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes MoveFolderResponse values; the body is written by BaseResponseSerializer.
/// </summary>
internal class MoveFolderResponseSerializer: XmlElementSerializer<MoveFolderResponse> {

    private BaseResponseSerializer baseSerializer;

    public static MoveFolderResponseSerializer GetInstance(string p0, string p1) {
        MoveFolderResponseSerializer @as = SerializerCache.Find<MoveFolderResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new MoveFolderResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public MoveFolderResponseSerializer(string p0, string p1) : base(p0, p1) {
        // Uses p1, not p0, for the base lookup, so the base serializer depends only on this
        // serializer's namespace.
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// When both ElementName and ResponseMessages are null, nothing at all is written for the
    /// value.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, MoveFolderResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes CopyFolderResponse values, built the same way as MoveFolderResponseSerializer.
/// </summary>
internal class CopyFolderResponseSerializer: XmlElementSerializer<CopyFolderResponse> {

    private BaseResponseSerializer baseSerializer;

    public static CopyFolderResponseSerializer GetInstance(string p0, string p1) {
        // Find is called with CopyFolderResponseSerializer as its type argument, so the result is
        // returned without a cast.
        CopyFolderResponseSerializer @as = SerializerCache.Find<CopyFolderResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new CopyFolderResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public CopyFolderResponseSerializer(string p0, string p1) : base(p0, p1) {
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// An empty but non-null message list is still handed to ResponseMessageListSerializer by the
    /// base; only null skips it.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, CopyFolderResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes DeleteFolderResponse values: the wrapper is written here and the messages come from
/// the base.
/// </summary>
internal class DeleteFolderResponseSerializer: XmlElementSerializer<DeleteFolderResponse> {

    private BaseResponseSerializer baseSerializer;

    public static DeleteFolderResponseSerializer GetInstance(string p0, string p1) {
        // A cache hit skips the constructor entirely, so the base serializer is not looked up
        // again on later calls.
        DeleteFolderResponseSerializer @as = SerializerCache.Find<DeleteFolderResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new DeleteFolderResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public DeleteFolderResponseSerializer(string p0, string p1) : base(p0, p1) {
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// The value must be non-null, because BaseResponseSerializer reads ResponseMessages from it
    /// without a check.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, DeleteFolderResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes EmptyFolderResponse values, delegating the body to BaseResponseSerializer.
/// </summary>
internal class EmptyFolderResponseSerializer: XmlElementSerializer<EmptyFolderResponse> {

    private BaseResponseSerializer baseSerializer;

    public static EmptyFolderResponseSerializer GetInstance(string p0, string p1) {
        EmptyFolderResponseSerializer @as = SerializerCache.Find<EmptyFolderResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new EmptyFolderResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public EmptyFolderResponseSerializer(string p0, string p1) : base(p0, p1) {
        // If another type's constructor has already added the base serializer for p1, this call
        // reuses it unchanged.
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// The three steps must stay in this order. Moving the base call outside the start and end
    /// calls would put the messages beside the wrapper instead of inside it.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, EmptyFolderResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes FindFolderResponse values. Only the response messages are written; nothing specific
/// to FindFolderResponse is emitted here.
/// </summary>
internal class FindFolderResponseSerializer: XmlElementSerializer<FindFolderResponse> {

    private BaseResponseSerializer baseSerializer;

    public static FindFolderResponseSerializer GetInstance(string p0, string p1) {
        // The lookup runs on every call; only construction and registration are skipped on a hit.
        FindFolderResponseSerializer @as = SerializerCache.Find<FindFolderResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new FindFolderResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public FindFolderResponseSerializer(string p0, string p1) : base(p0, p1) {
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// Writes into the caller's writer at its current position; the caller owns the writer and any
    /// enclosing elements.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, FindFolderResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes FindItemResponse values following the shared wrapper-and-delegate pattern.
/// </summary>
internal class FindItemResponseSerializer: XmlElementSerializer<FindItemResponse> {

    private BaseResponseSerializer baseSerializer;

    public static FindItemResponseSerializer GetInstance(string p0, string p1) {
        FindItemResponseSerializer @as = SerializerCache.Find<FindItemResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new FindItemResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public FindItemResponseSerializer(string p0, string p1) : base(p0, p1) {
        // The XmlElementSerializer constructor runs before this line, ahead of the base serializer
        // lookup.
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// This method checks only for a null ElementName; empty names are passed on to XmlWriter as
    /// they are.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, FindItemResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Writes FindPeopleResponse values as an optional wrapper around the messages list.
/// </summary>
internal class FindPeopleResponseSerializer: XmlElementSerializer<FindPeopleResponse> {

    private BaseResponseSerializer baseSerializer;

    public static FindPeopleResponseSerializer GetInstance(string p0, string p1) {
        // Null p0 and p1 give the key "/", built the same way as any other key.
        FindPeopleResponseSerializer @as = SerializerCache.Find<FindPeopleResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new FindPeopleResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public FindPeopleResponseSerializer(string p0, string p1) : base(p0, p1) {
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// Serializing the same value twice writes the same elements twice; this method keeps no record
    /// of earlier calls.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, FindPeopleResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes GetFolderResponse values; the body comes from BaseResponseSerializer.
/// </summary>
internal class GetFolderResponseSerializer: XmlElementSerializer<GetFolderResponse> {

    private BaseResponseSerializer baseSerializer;

    public static GetFolderResponseSerializer GetInstance(string p0, string p1) {
        GetFolderResponseSerializer @as = SerializerCache.Find<GetFolderResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new GetFolderResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public GetFolderResponseSerializer(string p0, string p1) : base(p0, p1) {
        // Every response serializer constructor in this file makes this same call. So all of them
        // created with namespace p1 share one base instance once it is cached.
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// The wrapper's prefix is passed explicitly, taken from XmlPrefixes.GetPrefix for
    /// ElementNamespace.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, GetFolderResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes CreateManagedFolderResponse values, with the same structure as the folder serializers
/// above.
/// </summary>
internal class CreateManagedFolderResponseSerializer: XmlElementSerializer<CreateManagedFolderResponse> {

    private BaseResponseSerializer baseSerializer;

    public static CreateManagedFolderResponseSerializer GetInstance(string p0, string p1) {
        // Returns the found instance without checking that its name and namespace match p0 and p1;
        // the key alone decides.
        CreateManagedFolderResponseSerializer @as = SerializerCache.Find<CreateManagedFolderResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new CreateManagedFolderResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public CreateManagedFolderResponseSerializer(string p0, string p1) : base(p0, p1) {
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// Nothing is written for the value beyond what BaseResponseSerializer writes inside the
    /// optional wrapper.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, CreateManagedFolderResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes UpdateInboxRulesResponse values; nothing specific to that type is written here.
/// </summary>
internal class UpdateInboxRulesResponseSerializer: XmlElementSerializer<UpdateInboxRulesResponse> {

    private BaseResponseSerializer baseSerializer;

    public static UpdateInboxRulesResponseSerializer GetInstance(string p0, string p1) {
        UpdateInboxRulesResponseSerializer @as = SerializerCache.Find<UpdateInboxRulesResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new UpdateInboxRulesResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public UpdateInboxRulesResponseSerializer(string p0, string p1) : base(p0, p1) {
        // The dependency is fixed at construction, so a later change to the cache does not affect
        // this instance.
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// The start and end tags bracket the base output, giving one complete element when the base
    /// call finishes.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, UpdateInboxRulesResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Writes GetUserOofSettingsResponse values. Nothing specific to that type is emitted by this
/// class, only the message list.
/// </summary>
internal class GetUserOofSettingsResponseSerializer: XmlElementSerializer<GetUserOofSettingsResponse> {

    private BaseResponseSerializer baseSerializer;

    public static GetUserOofSettingsResponseSerializer GetInstance(string p0, string p1) {
        // Keyed as p1 + "/" + p0 like the rest: p0 = "OofX" and p1 = "ns" look up "ns/OofX".
        GetUserOofSettingsResponseSerializer @as = SerializerCache.Find<GetUserOofSettingsResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new GetUserOofSettingsResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public GetUserOofSettingsResponseSerializer(string p0, string p1) : base(p0, p1) {
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// Delegates with the value typed as BaseResponse, so the base reads only ResponseMessages from
    /// it.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, GetUserOofSettingsResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes SetUserOofSettingsResponse values, mirroring GetUserOofSettingsResponseSerializer.
/// </summary>
internal class SetUserOofSettingsResponseSerializer: XmlElementSerializer<SetUserOofSettingsResponse> {

    private BaseResponseSerializer baseSerializer;

    public static SetUserOofSettingsResponseSerializer GetInstance(string p0, string p1) {
        SetUserOofSettingsResponseSerializer @as = SerializerCache.Find<SetUserOofSettingsResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new SetUserOofSettingsResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public SetUserOofSettingsResponseSerializer(string p0, string p1) : base(p0, p1) {
        // Shares the base serializer with the Get variant when both are created with the same
        // namespace.
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// When ElementName is null there is no wrapper, and the base content is written straight into
    /// the caller's open element.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, SetUserOofSettingsResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes GetMailTipsResponse values. Nothing specific to that type is written here, only the
/// messages list.
/// </summary>
internal class GetMailTipsResponseSerializer: XmlElementSerializer<GetMailTipsResponse> {

    private BaseResponseSerializer baseSerializer;

    public static GetMailTipsResponseSerializer GetInstance(string p0, string p1) {
        // A hit returns the stored object as it is; its name and namespace come from whichever
        // call first created it.
        GetMailTipsResponseSerializer @as = SerializerCache.Find<GetMailTipsResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new GetMailTipsResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public GetMailTipsResponseSerializer(string p0, string p1) : base(p0, p1) {
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// A null value causes a NullReferenceException, thrown when the base serializer reads
    /// ResponseMessages.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, GetMailTipsResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes GetRoomsResponse values; nothing specific to that type is emitted by this class.
/// </summary>
internal class GetRoomsResponseSerializer: XmlElementSerializer<GetRoomsResponse> {

    private BaseResponseSerializer baseSerializer;

    public static GetRoomsResponseSerializer GetInstance(string p0, string p1) {
        GetRoomsResponseSerializer @as = SerializerCache.Find<GetRoomsResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new GetRoomsResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public GetRoomsResponseSerializer(string p0, string p1) : base(p0, p1) {
        // The base lookup is keyed "ns/" when p1 is "ns", whatever p0 is.
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// Writes at most one wrapper element per call, with the messages list as its only content.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, GetRoomsResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes GetRoomListsResponse values using the common delegation.
/// </summary>
internal class GetRoomListsResponseSerializer: XmlElementSerializer<GetRoomListsResponse> {

    private BaseResponseSerializer baseSerializer;

    public static GetRoomListsResponseSerializer GetInstance(string p0, string p1) {
        // A different p0 under the same p1 creates a separate instance of this type while still
        // sharing the base serializer.
        GetRoomListsResponseSerializer @as = SerializerCache.Find<GetRoomListsResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new GetRoomListsResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public GetRoomListsResponseSerializer(string p0, string p1) : base(p0, p1) {
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// The base call writes its list element under its own fixed namespace, which can differ from
    /// this wrapper's ElementNamespace.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, GetRoomListsResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes ExpandDLResponse values; the output is the optional wrapper with the messages list
/// inside.
/// </summary>
internal class ExpandDLResponseSerializer: XmlElementSerializer<ExpandDLResponse> {

    private BaseResponseSerializer baseSerializer;

    public static ExpandDLResponseSerializer GetInstance(string p0, string p1) {
        // Follows the same cache protocol: find by key, otherwise construct, add and return the
        // new object.
        ExpandDLResponseSerializer @as = SerializerCache.Find<ExpandDLResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new ExpandDLResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public ExpandDLResponseSerializer(string p0, string p1) : base(p0, p1) {
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// Only the BaseResponse view of the ExpandDLResponse reaches the writer.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, ExpandDLResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes CreateAttachmentResponse values; nothing specific to that type is written by this
/// class.
/// </summary>
internal class CreateAttachmentResponseSerializer: XmlElementSerializer<CreateAttachmentResponse> {

    private BaseResponseSerializer baseSerializer;

    public static CreateAttachmentResponseSerializer GetInstance(string p0, string p1) {
        CreateAttachmentResponseSerializer @as = SerializerCache.Find<CreateAttachmentResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new CreateAttachmentResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public CreateAttachmentResponseSerializer(string p0, string p1) : base(p0, p1) {
        // As a side effect of constructing this object, resolving the base serializer may register
        // a new cache entry.
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// Any data the response carries outside ResponseMessages is left out of the output.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, CreateAttachmentResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes DeleteAttachmentResponse values, following the same wrapper-and-delegate steps.
/// </summary>
internal class DeleteAttachmentResponseSerializer: XmlElementSerializer<DeleteAttachmentResponse> {

    private BaseResponseSerializer baseSerializer;

    public static DeleteAttachmentResponseSerializer GetInstance(string p0, string p1) {
        // With p0 = "DaX" and p1 = "ns" the lookup key is "ns/DaX"; the base serializer it depends
        // on is stored under "ns/".
        DeleteAttachmentResponseSerializer @as = SerializerCache.Find<DeleteAttachmentResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new DeleteAttachmentResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public DeleteAttachmentResponseSerializer(string p0, string p1) : base(p0, p1) {
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// An empty wrapper results when the value has no message list and ElementName is set.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, DeleteAttachmentResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes GetAttachmentResponse values; nothing specific to that type is emitted here.
/// </summary>
internal class GetAttachmentResponseSerializer: XmlElementSerializer<GetAttachmentResponse> {

    private BaseResponseSerializer baseSerializer;

    public static GetAttachmentResponseSerializer GetInstance(string p0, string p1) {
        // Callers must go through this method rather than the constructor to get the registered
        // instance.
        GetAttachmentResponseSerializer @as = SerializerCache.Find<GetAttachmentResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new GetAttachmentResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public GetAttachmentResponseSerializer(string p0, string p1) : base(p0, p1) {
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// For values with the same messages, and serializers with the same name and namespace, the
    /// output is identical to that of DeleteAttachmentResponseSerializer.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, GetAttachmentResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes CreateUserConfigurationResponse values; nothing specific to that type is written by
/// this class.
/// </summary>
internal class CreateUserConfigurationResponseSerializer: XmlElementSerializer<CreateUserConfigurationResponse> {

    private BaseResponseSerializer baseSerializer;

    public static CreateUserConfigurationResponseSerializer GetInstance(string p0, string p1) {
        CreateUserConfigurationResponseSerializer @as = SerializerCache.Find<CreateUserConfigurationResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new CreateUserConfigurationResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public CreateUserConfigurationResponseSerializer(string p0, string p1) : base(p0, p1) {
        // The base instance reference is never reassigned after this line.
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// Opens the wrapper only when ElementName is set, writes the messages, then closes the wrapper
    /// under the same test.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, CreateUserConfigurationResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes DeleteUserConfigurationResponse values, with the same structure as the create
/// variant.
/// </summary>
internal class DeleteUserConfigurationResponseSerializer: XmlElementSerializer<DeleteUserConfigurationResponse> {

    private BaseResponseSerializer baseSerializer;

    public static DeleteUserConfigurationResponseSerializer GetInstance(string p0, string p1) {
        // The key holds no type name, so this serializer and another type given the same p0 and p1
        // build identical key strings; Find is still called with this type argument.
        DeleteUserConfigurationResponseSerializer @as = SerializerCache.Find<DeleteUserConfigurationResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new DeleteUserConfigurationResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public DeleteUserConfigurationResponseSerializer(string p0, string p1) : base(p0, p1) {
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// A failure partway through leaves partial XML in the writer; nothing here rolls it back.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, DeleteUserConfigurationResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes UpdateUserConfigurationResponse values as a wrapper plus the messages list.
/// </summary>
internal class UpdateUserConfigurationResponseSerializer: XmlElementSerializer<UpdateUserConfigurationResponse> {

    private BaseResponseSerializer baseSerializer;

    public static UpdateUserConfigurationResponseSerializer GetInstance(string p0, string p1) {
        UpdateUserConfigurationResponseSerializer @as = SerializerCache.Find<UpdateUserConfigurationResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new UpdateUserConfigurationResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public UpdateUserConfigurationResponseSerializer(string p0, string p1) : base(p0, p1) {
        // Shares the namespace-keyed base serializer with the other user configuration serializers
        // created with the same p1.
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// Writes nothing when both ElementName and ResponseMessages are null.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, UpdateUserConfigurationResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes GetUserConfigurationResponse values; nothing specific to that type is emitted here.
/// </summary>
internal class GetUserConfigurationResponseSerializer: XmlElementSerializer<GetUserConfigurationResponse> {

    private BaseResponseSerializer baseSerializer;

    public static GetUserConfigurationResponseSerializer GetInstance(string p0, string p1) {
        // The "/" join means p1 = "ns" and p0 = "GucX" give the key "ns/GucX".
        GetUserConfigurationResponseSerializer @as = SerializerCache.Find<GetUserConfigurationResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new GetUserConfigurationResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public GetUserConfigurationResponseSerializer(string p0, string p1) : base(p0, p1) {
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// The only XML this method produces itself is the start and end tag pair.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, GetUserConfigurationResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes FindConversationResponse values; nothing specific to that type is written by this
/// class.
/// </summary>
internal class FindConversationResponseSerializer: XmlElementSerializer<FindConversationResponse> {

    private BaseResponseSerializer baseSerializer;

    public static FindConversationResponseSerializer GetInstance(string p0, string p1) {
        FindConversationResponseSerializer @as = SerializerCache.Find<FindConversationResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new FindConversationResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public FindConversationResponseSerializer(string p0, string p1) : base(p0, p1) {
        // Resolves the base serializer by namespace only, as every constructor in this file does.
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// The value is not inspected here; all reads of it happen in BaseResponseSerializer.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, FindConversationResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes ApplyConversationActionResponse values using the common delegation.
/// </summary>
internal class ApplyConversationActionResponseSerializer: XmlElementSerializer<ApplyConversationActionResponse> {

    private BaseResponseSerializer baseSerializer;

    public static ApplyConversationActionResponseSerializer GetInstance(string p0, string p1) {
        // Returns an existing instance whenever one is found for the key, so the constructor below
        // runs only on a miss.
        ApplyConversationActionResponseSerializer @as = SerializerCache.Find<ApplyConversationActionResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new ApplyConversationActionResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public ApplyConversationActionResponseSerializer(string p0, string p1) : base(p0, p1) {
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// With a name set and messages present, writes the wrapper, then the list element, then closes
    /// the wrapper.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, ApplyConversationActionResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

/// <summary>
/// Serializes SetHoldOnMailboxResponse values, the last of the wrapper-and-delegate classes;
/// nothing specific to that type is written here.
/// </summary>
internal class SetHoldOnMailboxResponseSerializer: XmlElementSerializer<SetHoldOnMailboxResponse> {

    private BaseResponseSerializer baseSerializer;

    public static SetHoldOnMailboxResponseSerializer GetInstance(string p0, string p1) {
        // Key example: p0 = "HoldX" and p1 = "ns" give "ns/HoldX"; a miss constructs, registers
        // and returns a new instance.
        SetHoldOnMailboxResponseSerializer @as = SerializerCache.Find<SetHoldOnMailboxResponseSerializer>(p1 + "/" + p0);
        if (@as == null) {
            @as = new SetHoldOnMailboxResponseSerializer(p0, p1);
            SerializerCache.Add(@as);
        }
        return @as;
    }

    public SetHoldOnMailboxResponseSerializer(string p0, string p1) : base(p0, p1) {
        baseSerializer = BaseResponseSerializer.GetInstance(null, p1);
    }

    /// <summary>
    /// Relies on SetHoldOnMailboxResponse converting implicitly to BaseResponse for the delegated
    /// call.
    /// </summary>
    public override void Serialize(System.Xml.XmlWriter writer, SetHoldOnMailboxResponse value) {
        if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

        baseSerializer.Serialize(writer, value);

        if (ElementName != null) writer.WriteEndElement();
    }
}

}
