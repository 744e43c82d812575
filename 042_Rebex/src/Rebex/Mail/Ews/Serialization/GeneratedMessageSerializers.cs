/*
 * Turns response and type objects into SOAP XML through an XmlWriter, with one serializer class
 * per object type. Each class is fetched through a static GetInstance that looks in SerializerPool
 * under a namespace-slash-name key, and creates and adds a new instance when none is found.
 * Serialize optionally opens a wrapper element named by RootElementName, writes the object's
 * fields as child elements or attributes in a fixed order, and then closes the wrapper. Nested
 * objects are handed to another pooled serializer, and response messages first pass their shared
 * fields to a ResponseMessageSerializer obtained with a null name. A collection becomes a wrapper
 * element with a fixed prefix that holds one serialized child per item.
 */
using System;
using System.Xml;
using Rebex.Net;

namespace Rebex.Mail.Ews.Serialization
{
  /// <summary>
  /// Writes a PhoneCallInformationType as a flat run of child elements in the types namespace, with
  /// one nested AudioQualityMetrics block between AutoAttendantName and CreationTime.
  /// </summary>
  internal class PhoneCallInformationTypeSerializer : SoapObjectSerializer<PhoneCallInformationType>
  {
    /// <summary>
    /// Looks up a cached instance under the key namespace + "/" + name; for namespace "ns" and name
    /// "Call" the key is "ns/Call". A miss constructs a serializer with that name and namespace and
    /// adds it to the pool. With a null name, C# string concatenation treats null as empty, so the
    /// key becomes "ns/".
    /// </summary>
    public static PhoneCallInformationTypeSerializer GetInstance(string name, string @namespace)
    {
      var result = SerializerPool.Get<PhoneCallInformationTypeSerializer>(@namespace + "/" + name);

      if (result == null)
      {
        result = new PhoneCallInformationTypeSerializer(name, @namespace);
        SerializerPool.Add(result);
      }

      return result;
    }

    /// <summary>
    /// Holds the nested serializer fetched most recently. It is not set in the constructor, so it
    /// stays null until a Serialize call meets non-null metrics, and each such call assigns it
    /// again.
    /// </summary>
    private AudioQualityMetricsTypeSerializer m_audioQualityMetricsSerializer;

    public PhoneCallInformationTypeSerializer(string name, string @namespace)
      : base(name, @namespace)
    {
    }

    /// <summary>
    /// The order of steps is the output order. The wrapper start, when present, comes first, then
    /// each field in the sequence written here, and the wrapper end comes last. Reordering these
    /// lines reorders the child elements in the XML.
    /// </summary>
    public override void Serialize(XmlWriter writer, PhoneCallInformationType target)
    {
      // A null RootElementName means no wrapper is written, so the fields land directly inside
      // whatever element the caller has open. The matching check at the end keeps the start and
      // end calls balanced.
      if (RootElementName != null)
      {
        // The wrapper's prefix comes from XmlNamespace.Prefix for the root namespace, while the
        // field helpers below are given only a local name and a namespace URI.
        writer.WriteStartElement(XmlNamespace.Prefix(RootElementNamespace), RootElementName, RootElementNamespace);
      }

      SoapSerializerUtil.CreatePrimitiveNode(writer, target.CallStartTime, "CallStartTime", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateHandleNode(writer, target.CallType, "CallType", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateHandleNode(writer, target.CallIdentity, "CallIdentity", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateHandleNode(writer, target.ParentCallIdentity, "ParentCallIdentity", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateHandleNode(writer, target.UMServerName, "UMServerName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateHandleNode(writer, target.DialPlanGuid, "DialPlanGuid", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateHandleNode(writer, target.DialPlanName, "DialPlanName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      // CallDuration is the only field in this method that goes through the Nullable handle
      // helper; CallStartTime and CreationTime use the primitive helper, and the rest use the
      // plain handle helper.
      SoapSerializerUtil.CreateNullableHandleNode(writer, target.CallDuration, "CallDuration", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateHandleNode(writer, target.IPGatewayAddress, "IPGatewayAddress", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateHandleNode(writer, target.IPGatewayName, "IPGatewayName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateHandleNode(writer, target.GatewayGuid, "GatewayGuid", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateHandleNode(writer, target.CalledPhoneNumber, "CalledPhoneNumber", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateHandleNode(writer, target.CallerPhoneNumber, "CallerPhoneNumber", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateHandleNode(writer, target.OfferResult, "OfferResult", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateHandleNode(writer, target.DropCallReason, "DropCallReason", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateHandleNode(writer, target.ReasonForCall, "ReasonForCall", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateHandleNode(writer, target.TransferredNumber, "TransferredNumber", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateHandleNode(writer, target.DialedString, "DialedString", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateHandleNode(writer, target.CallerMailboxAlias, "CallerMailboxAlias", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateHandleNode(writer, target.CalleeMailboxAlias, "CalleeMailboxAlias", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateHandleNode(writer, target.CallerLegacyExchangeDN, "CallerLegacyExchangeDN", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateHandleNode(writer, target.CalleeLegacyExchangeDN, "CalleeLegacyExchangeDN", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateHandleNode(writer, target.AutoAttendantName, "AutoAttendantName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      // A null AudioQualityMetrics writes nothing for it. Otherwise the serializer pooled under
      // the name AudioQualityMetrics writes the metrics, and its own RootElementName check decides
      // whether a wrapper element appears around them.
      if (target.AudioQualityMetrics != null)
      {
        m_audioQualityMetricsSerializer = AudioQualityMetricsTypeSerializer.GetInstance("AudioQualityMetrics", "http://schemas.microsoft.com/exchange/services/2006/types");
        m_audioQualityMetricsSerializer.Serialize(writer, target.AudioQualityMetrics);
      }

      // CreationTime is written after the nested metrics, so it follows them in document order.
      SoapSerializerUtil.CreatePrimitiveNode(writer, target.CreationTime, "CreationTime", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      if (RootElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes AudioQualityMetricsType as nine readings through the nullable primitive helper,
  /// followed by AudioCodec through the handle helper, all as elements in the types namespace.
  /// </summary>
  internal class AudioQualityMetricsTypeSerializer : SoapObjectSerializer<AudioQualityMetricsType>
  {
    /// <summary>
    /// Uses the same pool pattern as the other GetInstance methods.
    /// PhoneCallInformationTypeSerializer calls it with the name AudioQualityMetrics, so its key is
    /// the types namespace followed by "/AudioQualityMetrics".
    /// </summary>
    public static AudioQualityMetricsTypeSerializer GetInstance(string name, string @namespace)
    {
      var result = SerializerPool.Get<AudioQualityMetricsTypeSerializer>(@namespace + "/" + name);

      if (result == null)
      {
        result = new AudioQualityMetricsTypeSerializer(name, @namespace);
        SerializerPool.Add(result);
      }

      return result;
    }

    public AudioQualityMetricsTypeSerializer(string name, string @namespace)
      : base(name, @namespace)
    {
    }

    /// <summary>
    /// There are no nested objects here, so the output is the optional wrapper and ten child nodes,
    /// in the order of the calls below.
    /// </summary>
    public override void Serialize(XmlWriter writer, AudioQualityMetricsType target)
    {
      if (RootElementName != null)
      {
        writer.WriteStartElement(XmlNamespace.Prefix(RootElementNamespace), RootElementName, RootElementNamespace);
      }

      // All nine readings go through the same helper, CreateNullablePrimitiveNode, so the helper's
      // handling of an unset value applies to each of them in the same way.
      SoapSerializerUtil.CreateNullablePrimitiveNode(writer, target.NMOS, "NMOS", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateNullablePrimitiveNode(writer, target.NMOSDegradation, "NMOSDegradation", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateNullablePrimitiveNode(writer, target.NMOSDegradationPacketLoss, "NMOSDegradationPacketLoss", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateNullablePrimitiveNode(writer, target.NMOSDegradationJitter, "NMOSDegradationJitter", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateNullablePrimitiveNode(writer, target.Jitter, "Jitter", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateNullablePrimitiveNode(writer, target.PacketLoss, "PacketLoss", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateNullablePrimitiveNode(writer, target.RoundTrip, "RoundTrip", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateNullablePrimitiveNode(writer, target.BurstDensity, "BurstDensity", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateNullablePrimitiveNode(writer, target.BurstDuration, "BurstDuration", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateHandleNode(writer, target.AudioCodec, "AudioCodec", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      if (RootElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes a GetClientAccessTokenResponseMessage by passing all of its content to the shared
  /// ResponseMessageSerializer, inside the optional wrapper.
  /// </summary>
  internal class GetClientAccessTokenResponseMessageSerializer : SoapObjectSerializer<GetClientAccessTokenResponseMessage>
  {
    public static GetClientAccessTokenResponseMessageSerializer GetInstance(string name, string @namespace)
    {
      var result = SerializerPool.Get<GetClientAccessTokenResponseMessageSerializer>(@namespace + "/" + name);

      if (result == null)
      {
        result = new GetClientAccessTokenResponseMessageSerializer(name, @namespace);
        SerializerPool.Add(result);
      }

      return result;
    }

    /// <summary>
    /// Serializer for the fields common to response messages. It is fetched once in the constructor
    /// and reused by every Serialize call on this instance.
    /// </summary>
    private ResponseMessageSerializer m_responseMessageSerializer;

    public GetClientAccessTokenResponseMessageSerializer(string name, string @namespace)
      : base(name, @namespace)
    {
      // A null name gives the pool key namespace + "/". If that serializer's RootElementName is
      // null as a result, the base fields are written inline into this message's element rather
      // than in a wrapper of their own.
      m_responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, @namespace);
    }

    public override void Serialize(XmlWriter writer, GetClientAccessTokenResponseMessage target)
    {
      if (RootElementName != null)
      {
        writer.WriteStartElement(XmlNamespace.Prefix(RootElementNamespace), RootElementName, RootElementNamespace);
      }

      // target is passed where ResponseMessageSerializer's object type is expected, so this
      // message type must be convertible to that type for the code to compile.
      m_responseMessageSerializer.Serialize(writer, target);
      if (RootElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes a GetRecognitionEventsResponseMessage: the shared response fields first, then an
  /// optional RecognitionResult child.
  /// </summary>
  internal class GetRecognitionEventsResponseMessageSerializer : SoapObjectSerializer<GetRecognitionEventsResponseMessage>
  {
    public static GetRecognitionEventsResponseMessageSerializer GetInstance(string name, string @namespace)
    {
      var result = SerializerPool.Get<GetRecognitionEventsResponseMessageSerializer>(@namespace + "/" + name);

      if (result == null)
      {
        result = new GetRecognitionEventsResponseMessageSerializer(name, @namespace);
        SerializerPool.Add(result);
      }

      return result;
    }

    private ResponseMessageSerializer m_responseMessageSerializer;
    /// <summary>
    /// Unlike m_responseMessageSerializer, this one is not set in the constructor. It is fetched in
    /// Serialize and stays null until a message with a result is written.
    /// </summary>
    private RecognitionResultTypeSerializer m_recognitionResultSerializer;

    public GetRecognitionEventsResponseMessageSerializer(string name, string @namespace)
      : base(name, @namespace)
    {
      m_responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, @namespace);
    }

    public override void Serialize(XmlWriter writer, GetRecognitionEventsResponseMessage target)
    {
      if (RootElementName != null)
      {
        writer.WriteStartElement(XmlNamespace.Prefix(RootElementNamespace), RootElementName, RootElementNamespace);
      }

      // The base fields are written before RecognitionResult, so the shared elements come before
      // the message-specific one in document order.
      m_responseMessageSerializer.Serialize(writer, target);
      if (target.RecognitionResult != null)
      {
        // The RecognitionResult element name is requested in the messages namespace, while the
        // Result attribute that RecognitionResultTypeSerializer writes inside it uses the types
        // namespace.
        m_recognitionResultSerializer = RecognitionResultTypeSerializer.GetInstance("RecognitionResult", "http://schemas.microsoft.com/exchange/services/2006/messages");
        m_recognitionResultSerializer.Serialize(writer, target.RecognitionResult);
      }

      if (RootElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes RecognitionResultType as a single Result attribute, with no child elements.
  /// </summary>
  internal class RecognitionResultTypeSerializer : SoapObjectSerializer<RecognitionResultType>
  {
    public static RecognitionResultTypeSerializer GetInstance(string name, string @namespace)
    {
      var result = SerializerPool.Get<RecognitionResultTypeSerializer>(@namespace + "/" + name);

      if (result == null)
      {
        result = new RecognitionResultTypeSerializer(name, @namespace);
        SerializerPool.Add(result);
      }

      return result;
    }

    public RecognitionResultTypeSerializer(string name, string @namespace)
      : base(name, @namespace)
    {
    }

    public override void Serialize(XmlWriter writer, RecognitionResultType target)
    {
      if (RootElementName != null)
      {
        writer.WriteStartElement(XmlNamespace.Prefix(RootElementNamespace), RootElementName, RootElementNamespace);
      }

      // Result is an attribute, so it must be written while the start tag is still open; XmlWriter
      // rejects an attribute after element content has been written. With a null RootElementName,
      // the attribute lands on whatever element the caller has open.
      SoapSerializerUtil.CreateHandleNode(writer, target.Result, "Result", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Attribute);
      if (RootElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes a GetSpeechRecognitionBlockTranscriptionsResponseMessage: the shared response fields,
  /// then an optional RecognitionId child in the messages namespace.
  /// </summary>
  internal class GetSpeechRecognitionBlockTranscriptionsResponseMessageSerializer : SoapObjectSerializer<GetSpeechRecognitionBlockTranscriptionsResponseMessage>
  {
    public static GetSpeechRecognitionBlockTranscriptionsResponseMessageSerializer GetInstance(string name, string @namespace)
    {
      var result = SerializerPool.Get<GetSpeechRecognitionBlockTranscriptionsResponseMessageSerializer>(@namespace + "/" + name);

      if (result == null)
      {
        result = new GetSpeechRecognitionBlockTranscriptionsResponseMessageSerializer(name, @namespace);
        SerializerPool.Add(result);
      }

      return result;
    }

    private ResponseMessageSerializer m_responseMessageSerializer;
    private RecognitionIdTypeSerializer m_recognitionIdSerializer;

    public GetSpeechRecognitionBlockTranscriptionsResponseMessageSerializer(string name, string @namespace)
      : base(name, @namespace)
    {
      m_responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, @namespace);
    }

    public override void Serialize(XmlWriter writer, GetSpeechRecognitionBlockTranscriptionsResponseMessage target)
    {
      if (RootElementName != null)
      {
        writer.WriteStartElement(XmlNamespace.Prefix(RootElementNamespace), RootElementName, RootElementNamespace);
      }

      m_responseMessageSerializer.Serialize(writer, target);
      // A null RecognitionId omits the element. The serializer is fetched only in this branch, so
      // m_recognitionIdSerializer stays null until an id is present.
      if (target.RecognitionId != null)
      {
        m_recognitionIdSerializer = RecognitionIdTypeSerializer.GetInstance("RecognitionId", "http://schemas.microsoft.com/exchange/services/2006/messages");
        m_recognitionIdSerializer.Serialize(writer, target.RecognitionId);
      }

      if (RootElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes RecognitionIdType as a single RequestId attribute in the types namespace.
  /// </summary>
  internal class RecognitionIdTypeSerializer : SoapObjectSerializer<RecognitionIdType>
  {
    public static RecognitionIdTypeSerializer GetInstance(string name, string @namespace)
    {
      var result = SerializerPool.Get<RecognitionIdTypeSerializer>(@namespace + "/" + name);

      if (result == null)
      {
        result = new RecognitionIdTypeSerializer(name, @namespace);
        SerializerPool.Add(result);
      }

      return result;
    }

    public RecognitionIdTypeSerializer(string name, string @namespace)
      : base(name, @namespace)
    {
    }

    public override void Serialize(XmlWriter writer, RecognitionIdType target)
    {
      if (RootElementName != null)
      {
        writer.WriteStartElement(XmlNamespace.Prefix(RootElementNamespace), RootElementName, RootElementNamespace);
      }

      // The same ordering rule as in RecognitionResultTypeSerializer applies: nothing may be
      // written into the element before this attribute, or XmlWriter will not accept it.
      SoapSerializerUtil.CreateHandleNode(writer, target.RequestId, "RequestId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Attribute);
      if (RootElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes a GetPersonaPhotoResponseMessage: the shared response fields, then the HasChanged and
  /// PictureData elements in the messages namespace.
  /// </summary>
  internal class GetPersonaPhotoResponseMessageSerializer : SoapObjectSerializer<GetPersonaPhotoResponseMessage>
  {
    public static GetPersonaPhotoResponseMessageSerializer GetInstance(string name, string @namespace)
    {
      var result = SerializerPool.Get<GetPersonaPhotoResponseMessageSerializer>(@namespace + "/" + name);

      if (result == null)
      {
        result = new GetPersonaPhotoResponseMessageSerializer(name, @namespace);
        SerializerPool.Add(result);
      }

      return result;
    }

    private ResponseMessageSerializer m_responseMessageSerializer;

    public GetPersonaPhotoResponseMessageSerializer(string name, string @namespace)
      : base(name, @namespace)
    {
      m_responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, @namespace);
    }

    public override void Serialize(XmlWriter writer, GetPersonaPhotoResponseMessage target)
    {
      if (RootElementName != null)
      {
        writer.WriteStartElement(XmlNamespace.Prefix(RootElementNamespace), RootElementName, RootElementNamespace);
      }

      m_responseMessageSerializer.Serialize(writer, target);
      // Both fields are written without a null check, in this order, after the base fields.
      // PictureData goes through the Base64 helper rather than a text helper.
      SoapSerializerUtil.CreateBooleanNode(writer, target.HasChanged, "HasChanged", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlNodeType.Element);
      SoapSerializerUtil.CreateBase64Node(writer, target.PictureData, "PictureData", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlNodeType.Element);
      if (RootElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes a GetHoldOnPremisesResponseMessage: the shared response fields, followed by an optional
  /// RetentionPolicyTags list.
  /// </summary>
  internal class GetHoldOnPremisesResponseMessageSerializer : SoapObjectSerializer<GetHoldOnPremisesResponseMessage>
  {
    public static GetHoldOnPremisesResponseMessageSerializer GetInstance(string name, string @namespace)
    {
      var result = SerializerPool.Get<GetHoldOnPremisesResponseMessageSerializer>(@namespace + "/" + name);

      if (result == null)
      {
        result = new GetHoldOnPremisesResponseMessageSerializer(name, @namespace);
        SerializerPool.Add(result);
      }

      return result;
    }

    private ResponseMessageSerializer m_responseMessageSerializer;
    private RetentionPolicyTagTypeSerializer m_retentionPolicyTagSerializer;

    public GetHoldOnPremisesResponseMessageSerializer(string name, string @namespace)
      : base(name, @namespace)
    {
      m_responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, @namespace);
    }

    public override void Serialize(XmlWriter writer, GetHoldOnPremisesResponseMessage target)
    {
      if (RootElementName != null)
      {
        writer.WriteStartElement(XmlNamespace.Prefix(RootElementNamespace), RootElementName, RootElementNamespace);
      }

      m_responseMessageSerializer.Serialize(writer, target);
      // A null list omits RetentionPolicyTags entirely. An empty list still produces an empty
      // RetentionPolicyTags element, because the wrapper is opened before the loop. For two tags
      // the output is the wrapper holding two children written under the name RetentionPolicyTag.
      if (target.RetentionPolicyTags != null)
      {
        // The list wrapper uses the fixed prefix "m" in the messages namespace instead of
        // XmlNamespace.Prefix, while each tag inside is written in the types namespace.
        writer.WriteStartElement("m", "RetentionPolicyTags", "http://schemas.microsoft.com/exchange/services/2006/messages");
        foreach (RetentionPolicyTagType __val in target.RetentionPolicyTags)
        {
          // GetInstance runs on every iteration with the same name and namespace, so each call
          // looks up the same pool key, and the field ends up holding the serializer fetched last.
          m_retentionPolicyTagSerializer = RetentionPolicyTagTypeSerializer.GetInstance("RetentionPolicyTag", "http://schemas.microsoft.com/exchange/services/2006/types");
          m_retentionPolicyTagSerializer.Serialize(writer, __val);
        }

        writer.WriteEndElement();
      }

      if (RootElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes RetentionPolicyTagType as a sequence of nine child elements in the types namespace, in
  /// the order of the calls below.
  /// </summary>
  internal class RetentionPolicyTagTypeSerializer : SoapObjectSerializer<RetentionPolicyTagType>
  {
    public static RetentionPolicyTagTypeSerializer GetInstance(string name, string @namespace)
    {
      var result = SerializerPool.Get<RetentionPolicyTagTypeSerializer>(@namespace + "/" + name);

      if (result == null)
      {
        result = new RetentionPolicyTagTypeSerializer(name, @namespace);
        SerializerPool.Add(result);
      }

      return result;
    }

    public RetentionPolicyTagTypeSerializer(string name, string @namespace)
      : base(name, @namespace)
    {
    }

    public override void Serialize(XmlWriter writer, RetentionPolicyTagType target)
    {
      if (RootElementName != null)
      {
        writer.WriteStartElement(XmlNamespace.Prefix(RootElementNamespace), RootElementName, RootElementNamespace);
      }

      SoapSerializerUtil.CreateHandleNode(writer, target.DisplayName, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateHandleNode(writer, target.RetentionId, "RetentionId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      // RetentionPeriod alone uses the Nullable handle helper. Type and RetentionAction go through
      // the enum helper and the last three fields through the boolean helper, so the helper chosen
      // for each line follows the kind of that property.
      SoapSerializerUtil.CreateNullableHandleNode(writer, target.RetentionPeriod, "RetentionPeriod", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateEnumNode(writer, target.Type, "Type", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateEnumNode(writer, target.RetentionAction, "RetentionAction", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateHandleNode(writer, target.Description, "Description", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateBooleanNode(writer, target.IsVisible, "IsVisible", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateBooleanNode(writer, target.OptedInto, "OptedInto", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateBooleanNode(writer, target.IsArchive, "IsArchive", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      if (RootElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes a ConvertIdResponseMessage. Only the shared response fields are written inside the
  /// optional wrapper, with no message-specific content added here.
  /// </summary>
  internal class ConvertIdResponseMessageSerializer : SoapObjectSerializer<ConvertIdResponseMessage>
  {
    public static ConvertIdResponseMessageSerializer GetInstance(string name, string @namespace)
    {
      var result = SerializerPool.Get<ConvertIdResponseMessageSerializer>(@namespace + "/" + name);

      if (result == null)
      {
        result = new ConvertIdResponseMessageSerializer(name, @namespace);
        SerializerPool.Add(result);
      }

      return result;
    }

    private ResponseMessageSerializer m_responseMessageSerializer;

    public ConvertIdResponseMessageSerializer(string name, string @namespace)
      : base(name, @namespace)
    {
      m_responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, @namespace);
    }

    public override void Serialize(XmlWriter writer, ConvertIdResponseMessage target)
    {
      if (RootElementName != null)
      {
        writer.WriteStartElement(XmlNamespace.Prefix(RootElementNamespace), RootElementName, RootElementNamespace);
      }

      m_responseMessageSerializer.Serialize(writer, target);
      if (RootElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes a GetDelegateResponseMessage. Like the ConvertId serializer, its whole body is the
  /// shared response fields inside the optional wrapper.
  /// </summary>
  internal class GetDelegateResponseMessageSerializer : SoapObjectSerializer<GetDelegateResponseMessage>
  {
    public static GetDelegateResponseMessageSerializer GetInstance(string name, string @namespace)
    {
      var result = SerializerPool.Get<GetDelegateResponseMessageSerializer>(@namespace + "/" + name);

      if (result == null)
      {
        result = new GetDelegateResponseMessageSerializer(name, @namespace);
        SerializerPool.Add(result);
      }

      return result;
    }

    private ResponseMessageSerializer m_responseMessageSerializer;

    public GetDelegateResponseMessageSerializer(string name, string @namespace)
      : base(name, @namespace)
    {
      m_responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, @namespace);
    }

    public override void Serialize(XmlWriter writer, GetDelegateResponseMessage target)
    {
      if (RootElementName != null)
      {
        writer.WriteStartElement(XmlNamespace.Prefix(RootElementNamespace), RootElementName, RootElementNamespace);
      }

      m_responseMessageSerializer.Serialize(writer, target);
      if (RootElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes an AddDelegateResponseMessage with the same shape: an optional wrapper around the
  /// shared response fields, and no fields of its own written here.
  /// </summary>
  internal class AddDelegateResponseMessageSerializer : SoapObjectSerializer<AddDelegateResponseMessage>
  {
    public static AddDelegateResponseMessageSerializer GetInstance(string name, string @namespace)
    {
      var result = SerializerPool.Get<AddDelegateResponseMessageSerializer>(@namespace + "/" + name);

      if (result == null)
      {
        result = new AddDelegateResponseMessageSerializer(name, @namespace);
        SerializerPool.Add(result);
      }

      return result;
    }

    private ResponseMessageSerializer m_responseMessageSerializer;

    public AddDelegateResponseMessageSerializer(string name, string @namespace)
      : base(name, @namespace)
    {
      m_responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, @namespace);
    }

    public override void Serialize(XmlWriter writer, AddDelegateResponseMessage target)
    {
      if (RootElementName != null)
      {
        writer.WriteStartElement(XmlNamespace.Prefix(RootElementNamespace), RootElementName, RootElementNamespace);
      }

      m_responseMessageSerializer.Serialize(writer, target);
      if (RootElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes an UpdateDelegateResponseMessage by passing it to the shared response serializer,
  /// inside the optional wrapper.
  /// </summary>
  internal class UpdateDelegateResponseMessageSerializer : SoapObjectSerializer<UpdateDelegateResponseMessage>
  {
    public static UpdateDelegateResponseMessageSerializer GetInstance(string name, string @namespace)
    {
      var result = SerializerPool.Get<UpdateDelegateResponseMessageSerializer>(@namespace + "/" + name);

      if (result == null)
      {
        result = new UpdateDelegateResponseMessageSerializer(name, @namespace);
        SerializerPool.Add(result);
      }

      return result;
    }

    private ResponseMessageSerializer m_responseMessageSerializer;

    public UpdateDelegateResponseMessageSerializer(string name, string @namespace)
      : base(name, @namespace)
    {
      m_responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, @namespace);
    }

    public override void Serialize(XmlWriter writer, UpdateDelegateResponseMessage target)
    {
      if (RootElementName != null)
      {
        writer.WriteStartElement(XmlNamespace.Prefix(RootElementNamespace), RootElementName, RootElementNamespace);
      }

      m_responseMessageSerializer.Serialize(writer, target);
      if (RootElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes a RemoveDelegateResponseMessage in the same way: the shared response fields only,
  /// inside the optional wrapper.
  /// </summary>
  internal class RemoveDelegateResponseMessageSerializer : SoapObjectSerializer<RemoveDelegateResponseMessage>
  {
    public static RemoveDelegateResponseMessageSerializer GetInstance(string name, string @namespace)
    {
      var result = SerializerPool.Get<RemoveDelegateResponseMessageSerializer>(@namespace + "/" + name);

      if (result == null)
      {
        result = new RemoveDelegateResponseMessageSerializer(name, @namespace);
        SerializerPool.Add(result);
      }

      return result;
    }

    private ResponseMessageSerializer m_responseMessageSerializer;

    public RemoveDelegateResponseMessageSerializer(string name, string @namespace)
      : base(name, @namespace)
    {
      m_responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, @namespace);
    }

    public override void Serialize(XmlWriter writer, RemoveDelegateResponseMessage target)
    {
      if (RootElementName != null)
      {
        writer.WriteStartElement(XmlNamespace.Prefix(RootElementNamespace), RootElementName, RootElementNamespace);
      }

      m_responseMessageSerializer.Serialize(writer, target);
      if (RootElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes a GetImItemsResponseMessage: the shared response fields, then an optional ImItemList
  /// element.
  /// </summary>
  internal class GetImItemsResponseMessageSerializer : SoapObjectSerializer<GetImItemsResponseMessage>
  {
    public static GetImItemsResponseMessageSerializer GetInstance(string name, string @namespace)
    {
      var result = SerializerPool.Get<GetImItemsResponseMessageSerializer>(@namespace + "/" + name);

      if (result == null)
      {
        result = new GetImItemsResponseMessageSerializer(name, @namespace);
        SerializerPool.Add(result);
      }

      return result;
    }

    private ResponseMessageSerializer m_responseMessageSerializer;
    private ImItemListResponseShapeTypeSerializer m_imItemListSerializer;

    public GetImItemsResponseMessageSerializer(string name, string @namespace)
      : base(name, @namespace)
    {
      m_responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, @namespace);
    }

    public override void Serialize(XmlWriter writer, GetImItemsResponseMessage target)
    {
      if (RootElementName != null)
      {
        writer.WriteStartElement(XmlNamespace.Prefix(RootElementNamespace), RootElementName, RootElementNamespace);
      }

      m_responseMessageSerializer.Serialize(writer, target);
      if (target.ImItemList != null)
      {
        // The ImItemList element is requested in the messages namespace, while the Groups and
        // Personas lists written inside it use the types namespace.
        m_imItemListSerializer = ImItemListResponseShapeTypeSerializer.GetInstance("ImItemList", "http://schemas.microsoft.com/exchange/services/2006/messages");
        m_imItemListSerializer.Serialize(writer, target.ImItemList);
      }

      if (RootElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes ImItemListResponseShapeType as up to two list wrappers, Groups and then Personas, each
  /// holding one child per item.
  /// </summary>
  internal class ImItemListResponseShapeTypeSerializer : SoapObjectSerializer<ImItemListResponseShapeType>
  {
    public static ImItemListResponseShapeTypeSerializer GetInstance(string name, string @namespace)
    {
      var result = SerializerPool.Get<ImItemListResponseShapeTypeSerializer>(@namespace + "/" + name);

      if (result == null)
      {
        result = new ImItemListResponseShapeTypeSerializer(name, @namespace);
        SerializerPool.Add(result);
      }

      return result;
    }

    /// <summary>
    /// Both item serializers are assigned inside their loops, so each stays null until its list has
    /// at least one item.
    /// </summary>
    private ImGroupTypeSerializer m_imGroupSerializer;
    private PersonaTypeSerializer m_personaSerializer;

    public ImItemListResponseShapeTypeSerializer(string name, string @namespace)
      : base(name, @namespace)
    {
    }

    public override void Serialize(XmlWriter writer, ImItemListResponseShapeType target)
    {
      if (RootElementName != null)
      {
        writer.WriteStartElement(XmlNamespace.Prefix(RootElementNamespace), RootElementName, RootElementNamespace);
      }

      // A null Groups list omits the wrapper, and an empty one yields an empty Groups element.
      // Each item is written by the ImGroupTypeSerializer pooled under the name ImGroup.
      if (target.Groups != null)
      {
        // The list wrapper uses the fixed prefix "t" for the types namespace rather than
        // XmlNamespace.Prefix.
        writer.WriteStartElement("t", "Groups", "http://schemas.microsoft.com/exchange/services/2006/types");
        foreach (ImGroupType __val in target.Groups)
        {
          m_imGroupSerializer = ImGroupTypeSerializer.GetInstance("ImGroup", "http://schemas.microsoft.com/exchange/services/2006/types");
          m_imGroupSerializer.Serialize(writer, __val);
        }

        writer.WriteEndElement();
      }

      // Personas follows the same null-versus-empty rule as Groups and always comes after it. Each
      // item is handed to PersonaTypeSerializer under the name Persona.
      if (target.Personas != null)
      {
        writer.WriteStartElement("t", "Personas", "http://schemas.microsoft.com/exchange/services/2006/types");
        foreach (PersonaType t in target.Personas)
        {
          m_personaSerializer = PersonaTypeSerializer.GetInstance("Persona", "http://schemas.microsoft.com/exchange/services/2006/types");
          m_personaSerializer.Serialize(writer, t);
        }

        writer.WriteEndElement();
      }

      if (RootElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes ImGroupType with a fixed element order: display name, group type, optional
  /// ExchangeStoreId, optional MemberCorrelationKey list, optional extended properties, and the
  /// SMTP address last.
  /// </summary>
  internal class ImGroupTypeSerializer : SoapObjectSerializer<ImGroupType>
  {
    public static ImGroupTypeSerializer GetInstance(string name, string @namespace)
    {
      var result = SerializerPool.Get<ImGroupTypeSerializer>(@namespace + "/" + name);

      if (result == null)
      {
        result = new ImGroupTypeSerializer(name, @namespace);
        SerializerPool.Add(result);
      }

      return result;
    }

    /// <summary>
    /// This field is shared by ExchangeStoreId and the MemberCorrelationKey items. It is fetched
    /// again under a different name for each, so after a call it holds whichever serializer was
    /// fetched last.
    /// </summary>
    private ItemIdTypeSerializer m_itemIdSerializer;
    private ExtendedPropertiesSerializer m_extendedPropertiesSerializer;

    public ImGroupTypeSerializer(string name, string @namespace)
      : base(name, @namespace)
    {
    }

    public override void Serialize(XmlWriter writer, ImGroupType target)
    {
      if (RootElementName != null)
      {
        writer.WriteStartElement(XmlNamespace.Prefix(RootElementNamespace), RootElementName, RootElementNamespace);
      }

      SoapSerializerUtil.CreateHandleNode(writer, target.DisplayName, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      SoapSerializerUtil.CreateHandleNode(writer, target.GroupType, "GroupType", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      if (target.ExchangeStoreId != null)
      {
        // The same ItemIdTypeSerializer class is requested here under the name ExchangeStoreId and
        // below under ItemId. A new instance is constructed with the name it is requested under,
        // and the two names give separate pool keys.
        m_itemIdSerializer = ItemIdTypeSerializer.GetInstance("ExchangeStoreId", "http://schemas.microsoft.com/exchange/services/2006/types");
        m_itemIdSerializer.Serialize(writer, target.ExchangeStoreId);
      }

      if (target.MemberCorrelationKey != null)
      {
        // A null list omits MemberCorrelationKey, and an empty list writes an empty element. Each
        // entry is written as a child under the name ItemId.
        writer.WriteStartElement("t", "MemberCorrelationKey", "http://schemas.microsoft.com/exchange/services/2006/types");
        foreach (ItemIdType __val in target.MemberCorrelationKey)
        {
          m_itemIdSerializer = ItemIdTypeSerializer.GetInstance("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
          m_itemIdSerializer.Serialize(writer, __val);
        }

        writer.WriteEndElement();
      }

      if (target.ExtendedProperties != null)
      {
        // Passes the whole ExtendedPropertiesType to its own pooled serializer, under the name
        // ExtendedProperties.
        m_extendedPropertiesSerializer = ExtendedPropertiesSerializer.GetInstance("ExtendedProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
        m_extendedPropertiesSerializer.Serialize(writer, target.ExtendedProperties);
      }

      // SmtpAddress is written after any nested blocks, so it follows them in document order.
      SoapSerializerUtil.CreateHandleNode(writer, target.SmtpAddress, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
      if (RootElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes ExtendedPropertiesType by passing each item whose runtime type is exactly
  /// ExtendedPropertyAttribute to a pooled serializer under the name ExtendedProperty.
  /// </summary>
  internal class ExtendedPropertiesSerializer : SoapObjectSerializer<ExtendedPropertiesType>
  {
    public static ExtendedPropertiesSerializer GetInstance(string name, string @namespace)
    {
      var result = SerializerPool.Get<ExtendedPropertiesSerializer>(@namespace + "/" + name);

      if (result == null)
      {
        result = new ExtendedPropertiesSerializer(name, @namespace);
        SerializerPool.Add(result);
      }

      return result;
    }

    private ExtendedPropertyAttributeSerializer m_extendedPropertySerializer;

    public ExtendedPropertiesSerializer(string name, string @namespace)
      : base(name, @namespace)
    {
    }

    public override void Serialize(XmlWriter writer, ExtendedPropertiesType target)
    {
      if (RootElementName != null)
      {
        writer.WriteStartElement(XmlNamespace.Prefix(RootElementNamespace), RootElementName, RootElementNamespace);
      }

      // A null Items writes no children. There is no list wrapper here, so the items appear
      // directly inside the ExtendedProperties element when one is written.
      if (target.Items != null)
      {
        foreach (ExtendedPropertyAttribute __val in target.Items)
        {
          // Because the comparison is on the exact type, an item whose runtime type is a subclass
          // of ExtendedPropertyAttribute writes nothing. GetType is called on each item, so a null
          // entry raises NullReferenceException.
          if (__val.GetType() == typeof (ExtendedPropertyAttribute))
          {
            m_extendedPropertySerializer = ExtendedPropertyAttributeSerializer.GetInstance("ExtendedProperty", "http://schemas.microsoft.com/exchange/services/2006/types");
            m_extendedPropertySerializer.Serialize(writer, __val);
          }
        }
      }

      if (RootElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes ExtendedPropertyAttribute: the optional ExtendedFieldURI, followed by its value either
  /// as a single Value element or as a Values array.
  /// </summary>
  internal class ExtendedPropertyAttributeSerializer : SoapObjectSerializer<ExtendedPropertyAttribute>
  {
    public static ExtendedPropertyAttributeSerializer GetInstance(string name, string @namespace)
    {
      var result = SerializerPool.Get<ExtendedPropertyAttributeSerializer>(@namespace + "/" + name);

      if (result == null)
      {
        result = new ExtendedPropertyAttributeSerializer(name, @namespace);
        SerializerPool.Add(result);
      }

      return result;
    }

    private ExtendedFieldURITypeSerializer m_extendedFieldUriSerializer;
    private StringArrayTypeSerializer m_stringArraySerializer;

    public ExtendedPropertyAttributeSerializer(string name, string @namespace)
      : base(name, @namespace)
    {
    }

    public override void Serialize(XmlWriter writer, ExtendedPropertyAttribute target)
    {
      if (RootElementName != null)
      {
        writer.WriteStartElement(XmlNamespace.Prefix(RootElementNamespace), RootElementName, RootElementNamespace);
      }

      // A null ExtendedFieldURI omits it. Otherwise ExtendedFieldURITypeSerializer writes it,
      // placing its data in attributes.
      if (target.ExtendedFieldURI != null)
      {
        m_extendedFieldUriSerializer = ExtendedFieldURITypeSerializer.GetInstance("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
        m_extendedFieldUriSerializer.Serialize(writer, target.ExtendedFieldURI);
      }

      // Value is chosen by its exact runtime type. A string becomes one Value element, an
      // ArrayOfStringsType becomes a Values element through StringArrayTypeSerializer, and any
      // other type, subclasses included, writes nothing. For the string "5" the output is one
      // Value element; a null Value writes neither.
      if (target.Value != null)
      {
        if (target.Value.GetType() == typeof (string))
        {
          SoapSerializerUtil.CreateHandleNode(writer, (string)target.Value, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Element);
        }

        // The two checks are separate ifs, but an object has only one runtime type, so at most one
        // branch runs for a given Value.
        if (target.Value.GetType() == typeof (ArrayOfStringsType))
        {
          m_stringArraySerializer = StringArrayTypeSerializer.GetInstance("Values", "http://schemas.microsoft.com/exchange/services/2006/types");
          m_stringArraySerializer.Serialize(writer, (ArrayOfStringsType)target.Value);
        }
      }

      if (RootElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes only the optional wrapper for a PathToIndexedFieldType; no property of target is read
  /// or written between the start and the end. It derives from NamespaceSoapObjectSerializer, so
  /// its Serialize is a plain method rather than an override.
  /// </summary>
  internal class PathToIndexedFieldTypeSerializer : NamespaceSoapObjectSerializer
  {
    public static PathToIndexedFieldTypeSerializer GetInstance(string name, string @namespace)
    {
      var result = SerializerPool.Get<PathToIndexedFieldTypeSerializer>(@namespace + "/" + name);

      if (result == null)
      {
        result = new PathToIndexedFieldTypeSerializer(name, @namespace);
        SerializerPool.Add(result);
      }

      return result;
    }

    public PathToIndexedFieldTypeSerializer(string name, string @namespace)
      : base(name, @namespace)
    {
    }

    public void Serialize(XmlWriter writer, PathToIndexedFieldType target)
    {
      if (RootElementName != null)
      {
        writer.WriteStartElement(XmlNamespace.Prefix(RootElementNamespace), RootElementName, RootElementNamespace);
      }

      // When RootElementName is null, neither the start nor the end call runs, and the method
      // writes nothing at all.
      if (RootElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes ExtendedFieldURIType entirely as attributes: the base-path output first, then property
  /// set, tag, name, id and type.
  /// </summary>
  internal class ExtendedFieldURITypeSerializer : SoapObjectSerializer<ExtendedFieldURIType>
  {
    public static ExtendedFieldURITypeSerializer GetInstance(string name, string @namespace)
    {
      var result = SerializerPool.Get<ExtendedFieldURITypeSerializer>(@namespace + "/" + name);

      if (result == null)
      {
        result = new ExtendedFieldURITypeSerializer(name, @namespace);
        SerializerPool.Add(result);
      }

      return result;
    }

    /// <summary>
    /// The base-path serializer is fetched once in the constructor with a null name, which gives
    /// the pool key namespace + "/".
    /// </summary>
    private PathToIndexedFieldTypeSerializer m_basePathSerializer;

    public ExtendedFieldURITypeSerializer(string name, string @namespace)
      : base(name, @namespace)
    {
      m_basePathSerializer = PathToIndexedFieldTypeSerializer.GetInstance(null, @namespace);
    }

    public override void Serialize(XmlWriter writer, ExtendedFieldURIType target)
    {
      if (RootElementName != null)
      {
        writer.WriteStartElement(XmlNamespace.Prefix(RootElementNamespace), RootElementName, RootElementNamespace);
      }

      // This runs before the attributes. If the base-path serializer writes any element content
      // here, XmlWriter will not accept the attribute calls that follow; when it writes nothing,
      // the start tag stays open for them. target is passed as a PathToIndexedFieldType, so this
      // type must convert to it.
      m_basePathSerializer.Serialize(writer, target);
      // DistinguishedPropertySetId is written only when its Specified flag is true; when the flag
      // is false, no attribute is emitted, whatever value the enum holds.
      if (target.DistinguishedPropertySetIdSpecified)
      {
        SoapSerializerUtil.CreateEnumNode(writer, target.DistinguishedPropertySetId, "DistinguishedPropertySetId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Attribute);
      }

      // These three attributes go through the handle helper without checking any Specified flag
      // here.
      SoapSerializerUtil.CreateHandleNode(writer, target.PropertySetId, "PropertySetId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Attribute);
      SoapSerializerUtil.CreateHandleNode(writer, target.PropertyTag, "PropertyTag", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Attribute);
      SoapSerializerUtil.CreateHandleNode(writer, target.PropertyName, "PropertyName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Attribute);
      // PropertyId is guarded by its Specified flag as well as going through the Nullable handle
      // helper; when PropertyIdSpecified is false, the helper is never called.
      if (target.PropertyIdSpecified)
      {
        SoapSerializerUtil.CreateNullableHandleNode(writer, target.PropertyId, "PropertyId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Attribute);
      }

      // PropertyType is written through the enum helper without a Specified check, so it is passed
      // to the helper on every call.
      SoapSerializerUtil.CreateEnumNode(writer, target.PropertyType, "PropertyType", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Attribute);
      if (RootElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes PathToExceptionFieldType as the base-path output, followed by a single FieldURI
  /// attribute.
  /// </summary>
  internal class PathToExceptionFieldTypeSerializer : SoapObjectSerializer<PathToExceptionFieldType>
  {
    public static PathToExceptionFieldTypeSerializer GetInstance(string name, string @namespace)
    {
      var result = SerializerPool.Get<PathToExceptionFieldTypeSerializer>(@namespace + "/" + name);

      if (result == null)
      {
        result = new PathToExceptionFieldTypeSerializer(name, @namespace);
        SerializerPool.Add(result);
      }

      return result;
    }

    private PathToIndexedFieldTypeSerializer m_basePathSerializer;

    public PathToExceptionFieldTypeSerializer(string name, string @namespace)
      : base(name, @namespace)
    {
      // As in ExtendedFieldURITypeSerializer, the base-path serializer is fetched once, with a
      // null name, and reused by every Serialize call.
      m_basePathSerializer = PathToIndexedFieldTypeSerializer.GetInstance(null, @namespace);
    }

    public override void Serialize(XmlWriter writer, PathToExceptionFieldType target)
    {
      if (RootElementName != null)
      {
        writer.WriteStartElement(XmlNamespace.Prefix(RootElementNamespace), RootElementName, RootElementNamespace);
      }

      // This must run before FieldURI for the same reason as in ExtendedFieldURITypeSerializer:
      // attributes are accepted only while no content has been written to the element. target is
      // passed as a PathToIndexedFieldType, so this type must convert to it.
      m_basePathSerializer.Serialize(writer, target);
      // FieldURI goes through the enum helper as an attribute, either of the element opened above
      // or, when RootElementName is null, of the element the caller has open.
      SoapSerializerUtil.CreateEnumNode(writer, target.FieldURI, "FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeType.Attribute);
      if (RootElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }
}
