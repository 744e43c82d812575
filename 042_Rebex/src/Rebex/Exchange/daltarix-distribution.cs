using System;

namespace Rebex.Exchange
{
  /// <summary>
  /// Serializes type <see cref="HHJ"/>.
  /// </summary>
  internal class CallSummaryRequestSerializer : XPR<HHJ>
  {
    /// <summary>
    /// Shared serializer for the fields common to all request types. It is obtained once per
    /// instance in the constructor.
    /// </summary>
    private QTK baseSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="HHJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="HHJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="HHJ"/> class.</param>
    public CallSummaryRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // The base serializer is requested with a null element name. Its content is therefore
      // written inside this serializer's element rather than under a name of its own, and is
      // cached under the key namespace + "/".
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="HHJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="HHJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="HHJ"/> class.</param>
    public static CallSummaryRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // The cache key is the namespace, a slash and the element name. For example, namespace "X"
      // and element "Y" give "X/Y". A null element name concatenates as empty, so it gives "X/".
      CallSummaryRequestSerializer serializer = NA.Z<CallSummaryRequestSerializer>(xmlNamespace + "/" + elementName);
      // On a cache miss a new serializer is built and handed to NA.T. Later calls with the same
      // key take the NA.Z path.
      if (serializer == null)
      {
        serializer = new CallSummaryRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="HHJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, HHJ value)
    {
      if (ElementName != null)
      {
        // A null ElementName suppresses the wrapper, and only the inner content is written. This
        // lets another serializer embed this type's fields directly in its own element.
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      // The base fields are written first, so they always precede this type's own elements.
      baseSerializer.DH(writer, value);
      // Element order in the output follows the order of these calls. Moving a line moves its
      // element in the XML.
      ValueWriter.J(writer, value.N, "DailPlanGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      ValueWriter.J(writer, value.A, "GatewayGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      // The cast to Enum routes the value to the Enum overload of ValueWriter.J.
      ValueWriter.J(writer, (Enum)value.L, "GroupRecordsBy", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      // This check must mirror the one that opened the element. Otherwise start and end elements
      // no longer pair up, and the writer either throws or closes the caller's element.
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="PHJ"/>.
  /// </summary>
  internal class CallLogsRequestSerializer : XPR<PHJ>
  {
    private QTK baseSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="PHJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="PHJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="PHJ"/> class.</param>
    public CallLogsRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // Requested with a null element name, so base content is nested inside this element and
      // cached under namespace + "/".
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="PHJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="PHJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="PHJ"/> class.</param>
    public static CallLogsRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Lookup keyed by namespace + "/" + element name. A new instance is created and registered
      // only when the lookup returns null.
      CallLogsRequestSerializer serializer = NA.Z<CallLogsRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new CallLogsRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="PHJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, PHJ value)
    {
      // A null ElementName means no wrapper is written, and the fields go into whatever element
      // the caller has open.
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      // Base fields are written before the optional range fields.
      baseSerializer.DH(writer, value);
      // StartDateTime is written only when value.B is true. When the flag is false, value.M is
      // ignored, even if it holds a meaningful value.
      if (value.B)
      {
        ValueWriter.J(writer, value.M, "StartDateTime", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      }
      // EndDateTime is gated by value.U. The flag, not the value of value.O, decides whether the
      // element appears.
      if (value.U)
      {
        ValueWriter.J(writer, value.O, "EndDateTime", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      }
      // Offset is gated by value.V. With the flag false the element is omitted, so a zero offset
      // can still be sent by setting the flag.
      if (value.V)
      {
        ValueWriter.J(writer, value.I, "Offset", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      }
      // NumberOfRecords is gated by value.WR. With the flag false, value.Q is never written.
      if (value.WR)
      {
        ValueWriter.J(writer, value.Q, "NumberOfRecords", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      }
      // UserLegacyExchangeDN and FilterBy are written after the optional range and paging fields,
      // unconditionally from this method's side.
      ValueWriter.J(writer, value.RR, "UserLegacyExchangeDN", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      // The cast to Enum selects the ValueWriter.J overload taking an Enum rather than one for the
      // concrete enum type.
      ValueWriter.J(writer, (Enum)value.KR, "FilterBy", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      // This check pairs with the opening check above. Keep both conditions identical.
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="BHJ"/>.
  /// </summary>
  internal class CdrDataRequestSerializer : XPR<BHJ>
  {
    private QTK baseSerializer;

    /// <summary>
    /// Assigned on each serialization call rather than in the constructor, so it stays null until a
    /// request with CDR data has been written.
    /// </summary>
    private JOR cdrDataSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="BHJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="BHJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="BHJ"/> class.</param>
    public CdrDataRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // A null element name nests base content in this element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="BHJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="BHJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="BHJ"/> class.</param>
    public static CdrDataRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached under namespace + "/" + element name, and created only on a miss.
      CdrDataRequestSerializer serializer = NA.Z<CdrDataRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new CdrDataRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="BHJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, BHJ value)
    {
      // A null ElementName skips the wrapper, and the matching end element is skipped too.
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      baseSerializer.DH(writer, value);
      // CDRData is omitted entirely when value.JR is null.
      if (value.JR != null)
      {
        // The child serializer is looked up from the cache on every call. The field only keeps the
        // most recent instance.
        cdrDataSerializer = JOR.CH("CDRData", "http://schemas.microsoft.com/exchange/services/2006/messages");
        cdrDataSerializer.DH(writer, value.JR);
      }
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="OHJ"/>.
  /// </summary>
  internal class VoiceRecognitionRequestSerializer : XPR<OHJ>
  {
    private QTK baseSerializer;

    /// <summary>
    /// Set lazily in DH, and only when a recognition id is present.
    /// </summary>
    private ZOR recognitionIdSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="OHJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="OHJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="OHJ"/> class.</param>
    public VoiceRecognitionRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // Base content is written without its own wrapper element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="OHJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="OHJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="OHJ"/> class.</param>
    public static VoiceRecognitionRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached per namespace and element name, and created only when the lookup returns null.
      VoiceRecognitionRequestSerializer serializer = NA.Z<VoiceRecognitionRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new VoiceRecognitionRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="OHJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, OHJ value)
    {
      // With a null ElementName, only the inner elements are emitted.
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      baseSerializer.DH(writer, value);
      // RecognitionId is omitted when value.SR is null. AudioData below is still written.
      if (value.SR != null)
      {
        recognitionIdSerializer = ZOR.CH("RecognitionId", "http://schemas.microsoft.com/exchange/services/2006/messages");
        recognitionIdSerializer.DH(writer, value.SR);
      }
      // AudioData always follows RecognitionId in the output.
      ValueWriter.J(writer, value.FR, "AudioData", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="GHJ"/>.
  /// </summary>
  internal class UserContextRequestSerializer : XPR<GHJ>
  {
    private QTK baseSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="GHJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="GHJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="GHJ"/> class.</param>
    public UserContextRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // A null element name nests base content inside this element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="GHJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="GHJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="GHJ"/> class.</param>
    public static UserContextRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached per namespace and element name, and created on a miss.
      UserContextRequestSerializer serializer = NA.Z<UserContextRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new UserContextRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="GHJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, GHJ value)
    {
      // A null ElementName suppresses the wrapper.
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      baseSerializer.DH(writer, value);
      // The four context values are written in this fixed order: Culture, TimeZone,
      // UserObjectGuid, TenantGuid.
      ValueWriter.J(writer, value.DR, "Culture", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      ValueWriter.J(writer, value.YR, "TimeZone", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      ValueWriter.J(writer, value.ZR, "UserObjectGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      ValueWriter.J(writer, value.TR, "TenantGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="UHJ"/>.
  /// </summary>
  internal class UserPhotoRequestSerializer : XPR<UHJ>
  {
    private QTK baseSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="UHJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="UHJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="UHJ"/> class.</param>
    public UserPhotoRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // Base content is nested without its own element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="UHJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="UHJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="UHJ"/> class.</param>
    public static UserPhotoRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached per namespace and element name, and created on a miss.
      UserPhotoRequestSerializer serializer = NA.Z<UserPhotoRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new UserPhotoRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="UHJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, UHJ value)
    {
      // A null ElementName suppresses the wrapper.
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      baseSerializer.DH(writer, value);
      // Email precedes SizeRequested in the output.
      ValueWriter.J(writer, value.NR, "Email", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      // The cast to Enum selects the Enum overload of ValueWriter.J.
      ValueWriter.J(writer, (Enum)value.AR, "SizeRequested", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="IHJ"/>.
  /// </summary>
  internal class ParameterlessRequestSerializer : XPR<IHJ>
  {
    private QTK baseSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="IHJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="IHJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="IHJ"/> class.</param>
    public ParameterlessRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // Base content is nested without its own element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="IHJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="IHJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="IHJ"/> class.</param>
    public static ParameterlessRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached per namespace and element name, and created on a miss.
      ParameterlessRequestSerializer serializer = NA.Z<ParameterlessRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new ParameterlessRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="IHJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, IHJ value)
    {
      // With a null ElementName and no own fields, this method writes only what the base
      // serializer writes.
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      // This type adds no fields of its own, so the output is the wrapper, when present, around
      // the base content only.
      baseSerializer.DH(writer, value);
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="VHJ"/>.
  /// </summary>
  internal class ImListMigrationRequestSerializer : XPR<VHJ>
  {
    private QTK baseSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="VHJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="VHJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="VHJ"/> class.</param>
    public ImListMigrationRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // Base content is nested without its own element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="VHJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="VHJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="VHJ"/> class.</param>
    public static ImListMigrationRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached per namespace and element name, and created on a miss.
      ImListMigrationRequestSerializer serializer = NA.Z<ImListMigrationRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new ImListMigrationRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="VHJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, VHJ value)
    {
      // A null ElementName suppresses the wrapper.
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      baseSerializer.DH(writer, value);
      // This is the only field this type adds, and it follows the base content.
      ValueWriter.J(writer, value.LR, "ImListMigrationCompleted", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="XHJ"/>.
  /// </summary>
  internal class RenameGroupRequestSerializer : XPR<XHJ>
  {
    private QTK baseSerializer;

    /// <summary>
    /// Assigned inside DH only when a group id is present.
    /// </summary>
    private ZBR itemIdSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="XHJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="XHJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="XHJ"/> class.</param>
    public RenameGroupRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // Base content is nested without its own element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="XHJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="XHJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="XHJ"/> class.</param>
    public static RenameGroupRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached per namespace and element name, and created on a miss.
      RenameGroupRequestSerializer serializer = NA.Z<RenameGroupRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new RenameGroupRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="XHJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, XHJ value)
    {
      // A null ElementName suppresses the wrapper.
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      baseSerializer.DH(writer, value);
      // GroupId is omitted when value.MR is null. NewDisplayName is still written after it.
      if (value.MR != null)
      {
        // The identifier is written under the element name GroupId in the messages namespace, not
        // under ItemId.
        this.itemIdSerializer = ZBR.CH("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
        this.itemIdSerializer.DH(writer, value.MR);
      }
      ValueWriter.J(writer, value.HR, "NewDisplayName", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="QHJ"/>.
  /// </summary>
  internal class GroupIdRequestSerializer : XPR<QHJ>
  {
    private QTK baseSerializer;

    private ZBR itemIdSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="QHJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="QHJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="QHJ"/> class.</param>
    public GroupIdRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // Base content is nested without its own element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="QHJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="QHJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="QHJ"/> class.</param>
    public static GroupIdRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached per namespace and element name, and created on a miss.
      GroupIdRequestSerializer serializer = NA.Z<GroupIdRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new GroupIdRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="QHJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, QHJ value)
    {
      // A null ElementName suppresses the wrapper.
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      baseSerializer.DH(writer, value);
      // A null value.MR leaves only the base content, because GroupId is the only field of this
      // type.
      if (value.MR != null)
      {
        // The same identifier serializer is reused under the element name GroupId.
        this.itemIdSerializer = ZBR.CH("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
        this.itemIdSerializer.DH(writer, value.MR);
      }
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="EHJ"/>.
  /// </summary>
  internal class GroupActionRequestSerializer : XPR<EHJ>
  {
    private QTK baseSerializer;

    private ZBR itemIdSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="EHJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="EHJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="EHJ"/> class.</param>
    public GroupActionRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // Base content is nested without its own element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="EHJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="EHJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="EHJ"/> class.</param>
    public static GroupActionRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached per namespace and element name, and created on a miss.
      GroupActionRequestSerializer serializer = NA.Z<GroupActionRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new GroupActionRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="EHJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, EHJ value)
    {
      // A null ElementName suppresses the wrapper.
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      baseSerializer.DH(writer, value);
      // GroupId is omitted when value.MR is null.
      if (value.MR != null)
      {
        this.itemIdSerializer = ZBR.CH("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
        this.itemIdSerializer.DH(writer, value.MR);
      }
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="WPJ"/>.
  /// </summary>
  internal class ContactIdRequestSerializer : XPR<WPJ>
  {
    private QTK baseSerializer;

    private ZBR itemIdSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="WPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="WPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="WPJ"/> class.</param>
    public ContactIdRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // Base content is nested without its own element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="WPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="WPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="WPJ"/> class.</param>
    public static ContactIdRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached per namespace and element name, and created on a miss.
      ContactIdRequestSerializer serializer = NA.Z<ContactIdRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new ContactIdRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="WPJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, WPJ value)
    {
      // A null ElementName suppresses the wrapper.
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      baseSerializer.DH(writer, value);
      // ContactId is omitted when value.PR is null.
      if (value.PR != null)
      {
        // The identifier serializer is fetched under the element name ContactId in the messages
        // namespace.
        this.itemIdSerializer = ZBR.CH("ContactId", "http://schemas.microsoft.com/exchange/services/2006/messages");
        this.itemIdSerializer.DH(writer, value.PR);
      }
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="RPJ"/>.
  /// </summary>
  internal class ContactsAndGroupsRequestSerializer : XPR<RPJ>
  {
    private QTK baseSerializer;

    /// <summary>
    /// The child serializer fields below are assigned inside DH only for the identifier types
    /// actually present.
    /// </summary>
    private TBR recurringMasterItemIdSerializer;

    private HBR recurringMasterItemIdRangesSerializer;

    private ZBR itemIdSerializer;

    private NBR occurrenceItemIdSerializer;

    private QOR extendedPropertySerializer;

    /// <summary>
    /// Creates an instance of the <see cref="RPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="RPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="RPJ"/> class.</param>
    public ContactsAndGroupsRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // Base content is nested without its own element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="RPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="RPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="RPJ"/> class.</param>
    public static ContactsAndGroupsRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached per namespace and element name, and created on a miss.
      ContactsAndGroupsRequestSerializer serializer = NA.Z<ContactsAndGroupsRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new ContactsAndGroupsRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="RPJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, RPJ value)
    {
      // A null ElementName suppresses the wrapper.
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      baseSerializer.DH(writer, value);
      if (value.BR != null)
      {
        // ContactIds is written only when value.BR is non-null. A null list omits the element
        // entirely. An empty list writes an empty ContactIds element.
        writer.WriteStartElement("m", "ContactIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
        // Output order follows the order of value.BR. The four type checks each match one distinct
        // type, so at most one branch runs per identifier, and the order of the checks does not
        // affect the XML.
        foreach (GIK id in value.BR)
        {
          // Each identifier is matched by exact runtime type, not with "is". A subclass of IIK,
          // WVK, UIK or VIK, or any other GIK type, matches none of the four checks and writes
          // nothing inside ContactIds.
          if ((object)id.GetType() == (object)typeof(IIK))
          {
            // The identifier elements go in the types namespace, while their ContactIds wrapper is
            // in the messages namespace.
            recurringMasterItemIdSerializer = TBR.CH("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
            recurringMasterItemIdSerializer.DH(writer, (IIK)(object)id);
          }
          if ((object)id.GetType() == (object)typeof(WVK))
          {
            recurringMasterItemIdRangesSerializer = HBR.CH("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
            recurringMasterItemIdRangesSerializer.DH(writer, (WVK)(object)id);
          }
          if ((object)id.GetType() == (object)typeof(UIK))
          {
            this.itemIdSerializer = ZBR.CH("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.itemIdSerializer.DH(writer, (UIK)(object)id);
          }
          if ((object)id.GetType() == (object)typeof(VIK))
          {
            occurrenceItemIdSerializer = NBR.CH("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
            occurrenceItemIdSerializer.DH(writer, (VIK)(object)id);
          }
        }
        writer.WriteEndElement();
      }
      if (value.OR != null)
      {
        // GroupIds follows the same null and empty rules as ContactIds. A null value.OR omits it,
        // and an empty list writes an empty element.
        writer.WriteStartElement("m", "GroupIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
        foreach (GIK groupId in value.OR)
        {
          // Same exact-type dispatch as for ContactIds. The checks run in a different order here,
          // but output is unaffected because each identifier matches at most one type. Identifiers
          // of any other type are dropped.
          if ((object)groupId.GetType() == (object)typeof(WVK))
          {
            recurringMasterItemIdRangesSerializer = HBR.CH("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
            recurringMasterItemIdRangesSerializer.DH(writer, (WVK)(object)groupId);
          }
          if ((object)groupId.GetType() == (object)typeof(VIK))
          {
            occurrenceItemIdSerializer = NBR.CH("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
            occurrenceItemIdSerializer.DH(writer, (VIK)(object)groupId);
          }
          if ((object)groupId.GetType() == (object)typeof(IIK))
          {
            recurringMasterItemIdSerializer = TBR.CH("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
            recurringMasterItemIdSerializer.DH(writer, (IIK)(object)groupId);
          }
          if ((object)groupId.GetType() == (object)typeof(UIK))
          {
            this.itemIdSerializer = ZBR.CH("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.itemIdSerializer.DH(writer, (UIK)(object)groupId);
          }
        }
        writer.WriteEndElement();
      }
      // ExtendedProperties comes after ContactIds and GroupIds. The element order in the output is
      // the order of these blocks.
      if (value.GR != null)
      {
        // Written only when value.GR is non-null. Each property becomes one ExtendedProperty
        // element in list order, and an empty list yields an empty wrapper.
        writer.WriteStartElement("m", "ExtendedProperties", "http://schemas.microsoft.com/exchange/services/2006/messages");
        foreach (YXK property in value.GR)
        {
          extendedPropertySerializer = QOR.CH("ExtendedProperty", "http://schemas.microsoft.com/exchange/services/2006/types");
          extendedPropertySerializer.DH(writer, property);
        }
        writer.WriteEndElement();
      }
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="KPJ"/>.
  /// </summary>
  internal class ExtendedPropertiesRequestSerializer : XPR<KPJ>
  {
    private QTK baseSerializer;

    private QOR extendedPropertySerializer;

    /// <summary>
    /// Creates an instance of the <see cref="KPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="KPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="KPJ"/> class.</param>
    public ExtendedPropertiesRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // Base content is nested without its own element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="KPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="KPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="KPJ"/> class.</param>
    public static ExtendedPropertiesRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached per namespace and element name, and created on a miss.
      ExtendedPropertiesRequestSerializer serializer = NA.Z<ExtendedPropertiesRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new ExtendedPropertiesRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="KPJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, KPJ value)
    {
      // A null ElementName suppresses the wrapper.
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      baseSerializer.DH(writer, value);
      // ExtendedProperties is omitted when value.GR is null and written empty for an empty list.
      if (value.GR != null)
      {
        writer.WriteStartElement("m", "ExtendedProperties", "http://schemas.microsoft.com/exchange/services/2006/messages");
        foreach (YXK property in value.GR)
        {
          // Each property becomes one ExtendedProperty element in the types namespace, in list
          // order.
          extendedPropertySerializer = QOR.CH("ExtendedProperty", "http://schemas.microsoft.com/exchange/services/2006/types");
          extendedPropertySerializer.DH(writer, property);
        }
        writer.WriteEndElement();
      }
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="JPJ"/>.
  /// </summary>
  internal class SmtpContactRequestSerializer : XPR<JPJ>
  {
    private QTK baseSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="JPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="JPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="JPJ"/> class.</param>
    public SmtpContactRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // Base content is nested without its own element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="JPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="JPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="JPJ"/> class.</param>
    public static SmtpContactRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached per namespace and element name, and created on a miss.
      SmtpContactRequestSerializer serializer = NA.Z<SmtpContactRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new SmtpContactRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="JPJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, JPJ value)
    {
      // A null ElementName suppresses the wrapper.
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      baseSerializer.DH(writer, value);
      // SmtpAddress precedes DisplayName in the output.
      ValueWriter.J(writer, value.UR, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      ValueWriter.J(writer, value.IR, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="SPJ"/>.
  /// </summary>
  internal class DisplayNameRequestSerializer : XPR<SPJ>
  {
    private QTK baseSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="SPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="SPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="SPJ"/> class.</param>
    public DisplayNameRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // Base content is nested without its own element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="SPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="SPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="SPJ"/> class.</param>
    public static DisplayNameRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached per namespace and element name, and created on a miss.
      DisplayNameRequestSerializer serializer = NA.Z<DisplayNameRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new DisplayNameRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="SPJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, SPJ value)
    {
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      baseSerializer.DH(writer, value);
      // DisplayName is the only field this type adds.
      ValueWriter.J(writer, value.IR, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="FPJ"/>.
  /// </summary>
  internal class ContactGroupRequestSerializer : XPR<FPJ>
  {
    private QTK baseSerializer;

    private ZBR itemIdSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="FPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="FPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="FPJ"/> class.</param>
    public ContactGroupRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // Base content is nested without its own element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="FPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="FPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="FPJ"/> class.</param>
    public static ContactGroupRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached per namespace and element name, and created on a miss.
      ContactGroupRequestSerializer serializer = NA.Z<ContactGroupRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new ContactGroupRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="FPJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, FPJ value)
    {
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      baseSerializer.DH(writer, value);
      // ContactId is written before GroupId. Either one is omitted when its value is null.
      if (value.PR != null)
      {
        this.itemIdSerializer = ZBR.CH("ContactId", "http://schemas.microsoft.com/exchange/services/2006/messages");
        this.itemIdSerializer.DH(writer, value.PR);
      }
      if (value.MR != null)
      {
        // The same field is reassigned to the GroupId-named serializer. Each name is fetched from
        // the cache before use, so the earlier ContactId instance is not reused here.
        this.itemIdSerializer = ZBR.CH("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
        this.itemIdSerializer.DH(writer, value.MR);
      }
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="DPJ"/>.
  /// </summary>
  internal class ContactGroupMembershipRequestSerializer : XPR<DPJ>
  {
    private QTK baseSerializer;

    private ZBR itemIdSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="DPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="DPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="DPJ"/> class.</param>
    public ContactGroupMembershipRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // Base content is nested without its own element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="DPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="DPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="DPJ"/> class.</param>
    public static ContactGroupMembershipRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached per namespace and element name, and created on a miss.
      ContactGroupMembershipRequestSerializer serializer = NA.Z<ContactGroupMembershipRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new ContactGroupMembershipRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="DPJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, DPJ value)
    {
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      baseSerializer.DH(writer, value);
      // ContactId precedes GroupId, and each is skipped when null.
      if (value.PR != null)
      {
        this.itemIdSerializer = ZBR.CH("ContactId", "http://schemas.microsoft.com/exchange/services/2006/messages");
        this.itemIdSerializer.DH(writer, value.PR);
      }
      if (value.MR != null)
      {
        // The field is reassigned to the GroupId-named serializer before the group id is written.
        this.itemIdSerializer = ZBR.CH("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
        this.itemIdSerializer.DH(writer, value.MR);
      }
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="CPJ"/>.
  /// </summary>
  internal class ImContactRequestSerializer : XPR<CPJ>
  {
    private QTK baseSerializer;

    private ZBR itemIdSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="CPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="CPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="CPJ"/> class.</param>
    public ImContactRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // Base content is nested without its own element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="CPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="CPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="CPJ"/> class.</param>
    public static ImContactRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached per namespace and element name, and created on a miss.
      ImContactRequestSerializer serializer = NA.Z<ImContactRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new ImContactRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="CPJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, CPJ value)
    {
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      baseSerializer.DH(writer, value);
      // The three address values are written first, and the optional GroupId is written last.
      ValueWriter.J(writer, value.VR, "TelUriAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      ValueWriter.J(writer, value.XR, "ImContactSipUriAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      ValueWriter.J(writer, value.QR, "ImTelephoneNumber", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      // GroupId is omitted when value.MR is null.
      if (value.MR != null)
      {
        this.itemIdSerializer = ZBR.CH("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
        this.itemIdSerializer.DH(writer, value.MR);
      }
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="YPJ"/>.
  /// </summary>
  internal class ImGroupContactRequestSerializer : XPR<YPJ>
  {
    private QTK baseSerializer;

    private ZBR itemIdSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="YPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="YPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="YPJ"/> class.</param>
    public ImGroupContactRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // Base content is nested without its own element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="YPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="YPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="YPJ"/> class.</param>
    public static ImGroupContactRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached per namespace and element name, and created on a miss.
      ImGroupContactRequestSerializer serializer = NA.Z<ImGroupContactRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new ImGroupContactRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="YPJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, YPJ value)
    {
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      baseSerializer.DH(writer, value);
      // ImAddress and DisplayName are written before the optional GroupId.
      ValueWriter.J(writer, value.ER, "ImAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      ValueWriter.J(writer, value.IR, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      // GroupId is omitted when value.MR is null.
      if (value.MR != null)
      {
        this.itemIdSerializer = ZBR.CH("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
        this.itemIdSerializer.DH(writer, value.MR);
      }
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="ZPJ"/>.
  /// </summary>
  internal class DisableAppRequestSerializer : XPR<ZPJ>
  {
    private QTK baseSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="ZPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="ZPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="ZPJ"/> class.</param>
    public DisableAppRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // Base content is nested without its own element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="ZPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="ZPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="ZPJ"/> class.</param>
    public static DisableAppRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached per namespace and element name, and created on a miss.
      DisableAppRequestSerializer serializer = NA.Z<DisableAppRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new DisableAppRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="ZPJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, ZPJ value)
    {
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      baseSerializer.DH(writer, value);
      // ID precedes DisableReason in the output.
      ValueWriter.J(writer, value.WK, "ID", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      // The cast to Enum selects the Enum overload of ValueWriter.J.
      ValueWriter.J(writer, (Enum)value.RK, "DisableReason", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="TPJ"/>.
  /// </summary>
  internal class AppIdRequestSerializer : XPR<TPJ>
  {
    private QTK baseSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="TPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="TPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="TPJ"/> class.</param>
    public AppIdRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // Base content is nested without its own element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="TPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="TPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="TPJ"/> class.</param>
    public static AppIdRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached per namespace and element name, and created on a miss.
      AppIdRequestSerializer serializer = NA.Z<AppIdRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new AppIdRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="TPJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, TPJ value)
    {
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      baseSerializer.DH(writer, value);
      // ID is the only field this type adds.
      ValueWriter.J(writer, value.WK, "ID", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="NPJ"/>.
  /// </summary>
  internal class AppManifestRequestSerializer : XPR<NPJ>
  {
    private QTK baseSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="NPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="NPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="NPJ"/> class.</param>
    public AppManifestRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // Base content is nested without its own element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="NPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="NPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="NPJ"/> class.</param>
    public static AppManifestRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached per namespace and element name, and created on a miss.
      AppManifestRequestSerializer serializer = NA.Z<AppManifestRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new AppManifestRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="NPJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, NPJ value)
    {
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      baseSerializer.DH(writer, value);
      // Manifest is the only field this type adds.
      ValueWriter.J(writer, value.KK, "Manifest", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="APJ"/>.
  /// </summary>
  internal class JunkItemsRequestSerializer : XPR<APJ>
  {
    private QTK baseSerializer;

    private HBR recurringMasterItemIdRangesSerializer;

    private TBR recurringMasterItemIdSerializer;

    private ZBR itemIdSerializer;

    private NBR occurrenceItemIdSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="APJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="APJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="APJ"/> class.</param>
    public JunkItemsRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // Base content is nested without its own element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="APJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="APJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="APJ"/> class.</param>
    public static JunkItemsRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached per namespace and element name, and created on a miss.
      JunkItemsRequestSerializer serializer = NA.Z<JunkItemsRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new JunkItemsRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="APJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, APJ value)
    {
      // A null ElementName suppresses the wrapper.
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      baseSerializer.DH(writer, value);
      // IsJunk and MoveItem pass QPR.J, unlike every other value in this file, which passes QPR.R.
      // Changing the mode changes how these two values are written.
      ValueWriter.J(writer, value.SK, "IsJunk", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.J);
      ValueWriter.J(writer, value.FK, "MoveItem", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.J);
      if (value.JK != null)
      {
        // ItemIds is omitted when value.JK is null and written empty when the list is empty. It
        // follows IsJunk and MoveItem in the output.
        writer.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
        // Items appear in the order of value.JK. At most one branch matches each identifier.
        foreach (GIK id in value.JK)
        {
          // Exact-type dispatch. Only WVK, IIK, UIK and VIK instances are written, and identifiers
          // of other types, including subclasses, produce no element inside ItemIds.
          if ((object)id.GetType() == (object)typeof(WVK))
          {
            recurringMasterItemIdRangesSerializer = HBR.CH("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
            recurringMasterItemIdRangesSerializer.DH(writer, (WVK)(object)id);
          }
          if ((object)id.GetType() == (object)typeof(IIK))
          {
            recurringMasterItemIdSerializer = TBR.CH("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
            recurringMasterItemIdSerializer.DH(writer, (IIK)(object)id);
          }
          if ((object)id.GetType() == (object)typeof(UIK))
          {
            this.itemIdSerializer = ZBR.CH("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.itemIdSerializer.DH(writer, (UIK)(object)id);
          }
          if ((object)id.GetType() == (object)typeof(VIK))
          {
            occurrenceItemIdSerializer = NBR.CH("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
            occurrenceItemIdSerializer.DH(writer, (VIK)(object)id);
          }
        }
        writer.WriteEndElement();
      }
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="LPJ"/>.
  /// </summary>
  internal class BaseRequestSerializer : XPR<LPJ>
  {
    private QTK baseSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="LPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="LPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="LPJ"/> class.</param>
    public BaseRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // Base content is nested without its own element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="LPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="LPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="LPJ"/> class.</param>
    public static BaseRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached per namespace and element name, and created on a miss.
      BaseRequestSerializer serializer = NA.Z<BaseRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new BaseRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="LPJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, LPJ value)
    {
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      // Only base content is written. This type adds no fields of its own.
      baseSerializer.DH(writer, value);
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="MPJ"/>.
  /// </summary>
  internal class EmptyRequestSerializer : XPR<MPJ>
  {
    private QTK baseSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="MPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="MPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="MPJ"/> class.</param>
    public EmptyRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // Base content is nested without its own element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="MPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="MPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="MPJ"/> class.</param>
    public static EmptyRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached per namespace and element name, and created on a miss.
      EmptyRequestSerializer serializer = NA.Z<EmptyRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new EmptyRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="MPJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, MPJ value)
    {
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      // Only base content is written, wrapped when ElementName is non-null.
      baseSerializer.DH(writer, value);
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="HPJ"/>.
  /// </summary>
  internal class BrandingTextRequestSerializer : XPR<HPJ>
  {
    private QTK baseSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="HPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="HPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="HPJ"/> class.</param>
    public BrandingTextRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // Base content is nested without its own element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="HPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="HPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="HPJ"/> class.</param>
    public static BrandingTextRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached per namespace and element name, and created on a miss.
      BrandingTextRequestSerializer serializer = NA.Z<BrandingTextRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new BrandingTextRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="HPJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, HPJ value)
    {
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      baseSerializer.DH(writer, value);
      // The output order is ImageBase64, EmailText, PortalText, DisclaimerText.
      ValueWriter.J(writer, value.DK, "ImageBase64", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      ValueWriter.J(writer, value.CK, "EmailText", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      ValueWriter.J(writer, value.YK, "PortalText", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      ValueWriter.J(writer, value.ZK, "DisclaimerText", "http://schemas.microsoft.com/exchange/services/2006/messages", QPR.R);
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Serializes type <see cref="PPJ"/>.
  /// </summary>
  internal class ActionsRequestSerializer : XPR<PPJ>
  {
    private QTK baseSerializer;

    /// <summary>
    /// Assigned inside DH, and only when the action list is non-null and non-empty.
    /// </summary>
    private VYK actionSerializer;

    /// <summary>
    /// Creates an instance of the <see cref="PPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="PPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="PPJ"/> class.</param>
    public ActionsRequestSerializer(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace)
    {
      // Base content is nested without its own element.
      baseSerializer = QTK.CH(null, xmlNamespace);
    }

    /// <summary>
    /// Return an instance of the <see cref="PPJ"/> class serializer with given element name and XML namespace.
    /// </summary>
    /// <param name="elementName">Element name of the <see cref="PPJ"/> class.</param>
    /// <param name="xmlNamespace">XML namespace of the <see cref="PPJ"/> class.</param>
    public static ActionsRequestSerializer CH(string elementName, string xmlNamespace)
    {
      // Cached per namespace and element name, and created on a miss.
      ActionsRequestSerializer serializer = NA.Z<ActionsRequestSerializer>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new ActionsRequestSerializer(elementName, xmlNamespace);
        NA.T(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Serializes the given instance into the given <c>XmlWriter</c>.
    /// </summary>
    /// <param name="writer">The <c>XmlWriter</c> where method stores the concrete class.</param>
    /// <param name="value"><see cref="PPJ"/> to serialize.</param>
    public override void DH(System.Xml.XmlWriter writer, PPJ value)
    {
      // A null ElementName suppresses the wrapper.
      if (ElementName != null)
      {
        writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
      }
      baseSerializer.DH(writer, value);
      if (value.TK != null)
      {
        // The wrapper uses the fixed prefix "m" rather than WBR.O(XmlNamespace). It is declared
        // against the messages namespace whatever namespace this serializer was created with.
        writer.WriteStartElement("m", "Actions", "http://schemas.microsoft.com/exchange/services/2006/messages");
        foreach (FLJ action in value.TK)
        {
          // Each action becomes one Action element in the types namespace, in list order. A null
          // value.TK omits the Actions wrapper, and an empty list writes it empty.
          this.actionSerializer = VYK.CH("Action", "http://schemas.microsoft.com/exchange/services/2006/types");
          this.actionSerializer.DH(writer, action);
        }
        writer.WriteEndElement();
      }
      // This check pairs with the opening check. Both must test the same condition.
      if (ElementName != null)
      {
        writer.WriteEndElement();
      }
    }
  }
}
