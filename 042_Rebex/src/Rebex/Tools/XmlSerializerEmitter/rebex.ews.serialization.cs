/*
 * Turns XML into response objects through one serializer for the shared base response shape and
 * eighteen per-kind serializers that forward to it. Every serializer is obtained through a static
 * Create. Create looks up an instance in SerializerRegistry by element name and builds and
 * registers a new one only when that lookup returns null. Each per-kind constructor fetches the
 * base serializer with a null element name. Each per-kind DeserializeRuntime hands every element
 * or attribute node, with the object being filled, to that base serializer. The base serializer
 * acts only on ResponseMessages, which it fills through the array serializer reading that
 * element's subtree.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Rebex.Tools.XmlSerializerEmitter {
  //
  // Type Serializer 'BaseResponseMessageXmlSerializer'
  //
  internal class BaseResponseMessageXmlSerializer : XmlTypeSerializer<BaseResponseMessage> {
    /// <summary>
    /// Assigned only when a ResponseMessages node is met, not in the constructor. Create can hand
    /// this instance to several callers, so each match overwrites the field for all of them.
    /// </summary>
    private ArrayOfResponseMessagesXmlSerializer _responseMessagesSerializer;
    /// <summary>
    /// Returns the registered instance for this name when the registry has one. Otherwise it
    /// constructs one with the same name and adds it, so later calls with that name can get it back
    /// instead of a new object.
    /// </summary>
    public static BaseResponseMessageXmlSerializer Create(string elementName) {
      BaseResponseMessageXmlSerializer serializer = SerializerRegistry.Get<BaseResponseMessageXmlSerializer>(elementName);
      if (serializer == null) {
        serializer = new BaseResponseMessageXmlSerializer(elementName);
        SerializerRegistry.Add(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Builds no child serializers up front, unlike the per-kind constructors below. The array
    /// serializer is fetched only when DeserializeRuntime meets its element.
    /// </summary>
    public BaseResponseMessageXmlSerializer(string elementName) : base(elementName) { }
    /// <summary>
    /// Fills objectValue in place and returns nothing. It reads the start tag, then visits nodes
    /// until ReadNextNode returns false. When a per-kind serializer calls this mid-loop on its own
    /// reader, this loop keeps advancing that same reader before control goes back.
    /// </summary>
    public override void DeserializeRuntime(XmlReader reader, BaseResponseMessage objectValue) {
      Boolean hasStartTag = ReadStartTag(reader);
      // When ReadStartTag reports a start tag, UnknownNode runs before the loop. The first node
      // the loop examines is wherever that call leaves the reader.
      if (hasStartTag) UnknownNode(reader);
      do {
        // Attributes pass the same test as elements, so an attribute named ResponseMessages would
        // also reach the array serializer. Text, whitespace and end tags only reach the
        // SkipPending check.
        if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
          // LocalName carries no prefix, so the match is on the bare name whatever the namespace.
          // String == is an ordinal, case-sensitive comparison, so "responseMessages" would not
          // match.
          if (reader.LocalName == "ResponseMessages") {
            // Fetched through Create with the literal element name, so a registry entry under
            // "ResponseMessages" is reused when one exists.
            _responseMessagesSerializer = ArrayOfResponseMessagesXmlSerializer.Create("ResponseMessages");
            // ReadSubtree gives the array serializer a reader confined to this element and its
            // descendants. The result replaces any earlier value, so if ResponseMessages appears
            // twice, the second one wins.
            objectValue.ResponseMessages = _responseMessagesSerializer.Deserialize(reader.ReadSubtree());
            // Names the element explicitly so the closing tag is handled on the outer reader
            // before the SkipPending check and the next ReadNextNode.
            ReadEndTag(reader, "ResponseMessages");
          }
        }
        // Checked for every node, matched or not, so a skip left pending by the nested array read
        // also makes UnknownNode run here.
        if (SkipPending) UnknownNode(reader);
      } while (ReadNextNode(reader));
    }
  }

  //
  // Type Serializer 'GetItemResponseXmlSerializer'
  //
  internal class GetItemResponseXmlSerializer : XmlTypeSerializer<GetItemResponse> {
    /// <summary>
    /// Set once in the constructor and never reassigned, so every DeserializeRuntime call on this
    /// instance forwards to the same base serializer.
    /// </summary>
    private BaseResponseMessageXmlSerializer _responseMessagesSerializer;
    /// <summary>
    /// Same lookup-or-register pattern as the base Create. With two calls using one name, the first
    /// gets null from Get, then builds and adds. The second returns whatever the registry now
    /// yields for that name.
    /// </summary>
    public static GetItemResponseXmlSerializer Create(string elementName) {
      GetItemResponseXmlSerializer serializer = SerializerRegistry.Get<GetItemResponseXmlSerializer>(elementName);
      if (serializer == null) {
        serializer = new GetItemResponseXmlSerializer(elementName);
        SerializerRegistry.Add(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Passes a null element name, so whichever call builds the base serializer first gives it a
    /// null name. Every per-kind constructor in this file does the same.
    /// </summary>
    public GetItemResponseXmlSerializer(string elementName) : base(elementName) {
      _responseMessagesSerializer = BaseResponseMessageXmlSerializer.Create(null);
    }
    /// <summary>
    /// Each element or attribute node starts a full nested DeserializeRuntime on the base
    /// serializer, which reads its own start tag and loops until ReadNextNode returns false.
    /// Control returns here only then, and the outer ReadNextNode is called once more. objectValue
    /// is passed as a BaseResponseMessage, so only ResponseMessages gets filled.
    /// </summary>
    public override void DeserializeRuntime(XmlReader reader, GetItemResponse objectValue) {
      Boolean hasStartTag = ReadStartTag(reader);
      if (hasStartTag) UnknownNode(reader);
      do {
        if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
          _responseMessagesSerializer.DeserializeRuntime(reader, objectValue);
        }
        // Read only after the nested pass has returned, so it reflects state left by that pass as
        // well as by this loop.
        if (SkipPending) UnknownNode(reader);
      } while (ReadNextNode(reader));
    }
  }

  //
  // Type Serializer 'FindItemResponseXmlSerializer'
  //
  internal class FindItemResponseXmlSerializer : XmlTypeSerializer<FindItemResponse> {
    private BaseResponseMessageXmlSerializer _responseMessagesSerializer;
    public static FindItemResponseXmlSerializer Create(string elementName) {
      FindItemResponseXmlSerializer serializer = SerializerRegistry.Get<FindItemResponseXmlSerializer>(elementName);
      if (serializer == null) {
        serializer = new FindItemResponseXmlSerializer(elementName);
        SerializerRegistry.Add(serializer);
      }
      return serializer;
    }

    public FindItemResponseXmlSerializer(string elementName) : base(elementName) {
      _responseMessagesSerializer = BaseResponseMessageXmlSerializer.Create(null);
    }
    /// <summary>
    /// Follows the same forwarding path as GetItemResponseXmlSerializer. A FindItemResponse gets
    /// only what BaseResponseMessageXmlSerializer sets, because nothing here reads nodes specific
    /// to it.
    /// </summary>
    public override void DeserializeRuntime(XmlReader reader, FindItemResponse objectValue) {
      Boolean hasStartTag = ReadStartTag(reader);
      if (hasStartTag) UnknownNode(reader);
      do {
        if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
          _responseMessagesSerializer.DeserializeRuntime(reader, objectValue);
        }
        if (SkipPending) UnknownNode(reader);
      } while (ReadNextNode(reader));
    }
  }

  //
  // Type Serializer 'CreateItemResponseXmlSerializer'
  //
  internal class CreateItemResponseXmlSerializer : XmlTypeSerializer<CreateItemResponse> {
    private BaseResponseMessageXmlSerializer _responseMessagesSerializer;
    public static CreateItemResponseXmlSerializer Create(string elementName) {
      CreateItemResponseXmlSerializer serializer = SerializerRegistry.Get<CreateItemResponseXmlSerializer>(elementName);
      if (serializer == null) {
        serializer = new CreateItemResponseXmlSerializer(elementName);
        SerializerRegistry.Add(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Building this serializer also fetches the base serializer. When Get returns null for both,
    /// the first Create for this type adds two registry entries: this one and the null-named base
    /// one.
    /// </summary>
    public CreateItemResponseXmlSerializer(string elementName) : base(elementName) {
      _responseMessagesSerializer = BaseResponseMessageXmlSerializer.Create(null);
    }
    public override void DeserializeRuntime(XmlReader reader, CreateItemResponse objectValue) {
      Boolean hasStartTag = ReadStartTag(reader);
      if (hasStartTag) UnknownNode(reader);
      do {
        if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
          _responseMessagesSerializer.DeserializeRuntime(reader, objectValue);
        }
        if (SkipPending) UnknownNode(reader);
      } while (ReadNextNode(reader));
    }
  }

  //
  // Type Serializer 'UpdateItemResponseXmlSerializer'
  //
  internal class UpdateItemResponseXmlSerializer : XmlTypeSerializer<UpdateItemResponse> {
    private BaseResponseMessageXmlSerializer _responseMessagesSerializer;
    public static UpdateItemResponseXmlSerializer Create(string elementName) {
      UpdateItemResponseXmlSerializer serializer = SerializerRegistry.Get<UpdateItemResponseXmlSerializer>(elementName);
      if (serializer == null) {
        serializer = new UpdateItemResponseXmlSerializer(elementName);
        SerializerRegistry.Add(serializer);
      }
      return serializer;
    }

    public UpdateItemResponseXmlSerializer(string elementName) : base(elementName) {
      _responseMessagesSerializer = BaseResponseMessageXmlSerializer.Create(null);
    }
    /// <summary>
    /// Nodes that are neither elements nor attributes are not forwarded. They only pass the
    /// SkipPending check before ReadNextNode advances.
    /// </summary>
    public override void DeserializeRuntime(XmlReader reader, UpdateItemResponse objectValue) {
      Boolean hasStartTag = ReadStartTag(reader);
      if (hasStartTag) UnknownNode(reader);
      do {
        if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
          _responseMessagesSerializer.DeserializeRuntime(reader, objectValue);
        }
        if (SkipPending) UnknownNode(reader);
      } while (ReadNextNode(reader));
    }
  }

  //
  // Type Serializer 'DeleteItemResponseXmlSerializer'
  //
  internal class DeleteItemResponseXmlSerializer : XmlTypeSerializer<DeleteItemResponse> {
    private BaseResponseMessageXmlSerializer _responseMessagesSerializer;
    public static DeleteItemResponseXmlSerializer Create(string elementName) {
      DeleteItemResponseXmlSerializer serializer = SerializerRegistry.Get<DeleteItemResponseXmlSerializer>(elementName);
      if (serializer == null) {
        serializer = new DeleteItemResponseXmlSerializer(elementName);
        SerializerRegistry.Add(serializer);
      }
      return serializer;
    }

    public DeleteItemResponseXmlSerializer(string elementName) : base(elementName) {
      _responseMessagesSerializer = BaseResponseMessageXmlSerializer.Create(null);
    }
    /// <summary>
    /// If the input holds no element or attribute nodes, nothing is forwarded and objectValue comes
    /// back with its members as they were. No member is reset first.
    /// </summary>
    public override void DeserializeRuntime(XmlReader reader, DeleteItemResponse objectValue) {
      Boolean hasStartTag = ReadStartTag(reader);
      if (hasStartTag) UnknownNode(reader);
      do {
        if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
          _responseMessagesSerializer.DeserializeRuntime(reader, objectValue);
        }
        if (SkipPending) UnknownNode(reader);
      } while (ReadNextNode(reader));
    }
  }

  //
  // Type Serializer 'MoveItemResponseXmlSerializer'
  //
  internal class MoveItemResponseXmlSerializer : XmlTypeSerializer<MoveItemResponse> {
    private BaseResponseMessageXmlSerializer _responseMessagesSerializer;
    public static MoveItemResponseXmlSerializer Create(string elementName) {
      MoveItemResponseXmlSerializer serializer = SerializerRegistry.Get<MoveItemResponseXmlSerializer>(elementName);
      if (serializer == null) {
        serializer = new MoveItemResponseXmlSerializer(elementName);
        SerializerRegistry.Add(serializer);
      }
      return serializer;
    }

    public MoveItemResponseXmlSerializer(string elementName) : base(elementName) {
      _responseMessagesSerializer = BaseResponseMessageXmlSerializer.Create(null);
    }
    /// <summary>
    /// ReadStartTag runs here and again inside every nested call, all on the same reader, so each
    /// forwarded node begins another start-tag read.
    /// </summary>
    public override void DeserializeRuntime(XmlReader reader, MoveItemResponse objectValue) {
      Boolean hasStartTag = ReadStartTag(reader);
      if (hasStartTag) UnknownNode(reader);
      do {
        if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
          _responseMessagesSerializer.DeserializeRuntime(reader, objectValue);
        }
        if (SkipPending) UnknownNode(reader);
      } while (ReadNextNode(reader));
    }
  }

  //
  // Type Serializer 'CopyItemResponseXmlSerializer'
  //
  internal class CopyItemResponseXmlSerializer : XmlTypeSerializer<CopyItemResponse> {
    private BaseResponseMessageXmlSerializer _responseMessagesSerializer;
    public static CopyItemResponseXmlSerializer Create(string elementName) {
      CopyItemResponseXmlSerializer serializer = SerializerRegistry.Get<CopyItemResponseXmlSerializer>(elementName);
      if (serializer == null) {
        serializer = new CopyItemResponseXmlSerializer(elementName);
        SerializerRegistry.Add(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// The base serializer reference is taken once here. Later changes to the registry do not
    /// change which instance this serializer forwards to.
    /// </summary>
    public CopyItemResponseXmlSerializer(string elementName) : base(elementName) {
      _responseMessagesSerializer = BaseResponseMessageXmlSerializer.Create(null);
    }
    public override void DeserializeRuntime(XmlReader reader, CopyItemResponse objectValue) {
      Boolean hasStartTag = ReadStartTag(reader);
      if (hasStartTag) UnknownNode(reader);
      do {
        if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
          _responseMessagesSerializer.DeserializeRuntime(reader, objectValue);
        }
        if (SkipPending) UnknownNode(reader);
      } while (ReadNextNode(reader));
    }
  }

  //
  // Type Serializer 'SendItemResponseXmlSerializer'
  //
  internal class SendItemResponseXmlSerializer : XmlTypeSerializer<SendItemResponse> {
    private BaseResponseMessageXmlSerializer _responseMessagesSerializer;
    public static SendItemResponseXmlSerializer Create(string elementName) {
      SendItemResponseXmlSerializer serializer = SerializerRegistry.Get<SendItemResponseXmlSerializer>(elementName);
      if (serializer == null) {
        serializer = new SendItemResponseXmlSerializer(elementName);
        SerializerRegistry.Add(serializer);
      }
      return serializer;
    }

    public SendItemResponseXmlSerializer(string elementName) : base(elementName) {
      _responseMessagesSerializer = BaseResponseMessageXmlSerializer.Create(null);
    }
    /// <summary>
    /// The loop test comes after the body, so the node the reader is on after the start-tag
    /// handling is always examined once, even when the first ReadNextNode returns false.
    /// </summary>
    public override void DeserializeRuntime(XmlReader reader, SendItemResponse objectValue) {
      Boolean hasStartTag = ReadStartTag(reader);
      if (hasStartTag) UnknownNode(reader);
      do {
        if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
          _responseMessagesSerializer.DeserializeRuntime(reader, objectValue);
        }
        if (SkipPending) UnknownNode(reader);
      } while (ReadNextNode(reader));
    }
  }

  //
  // Type Serializer 'GetFolderResponseXmlSerializer'
  //
  internal class GetFolderResponseXmlSerializer : XmlTypeSerializer<GetFolderResponse> {
    private BaseResponseMessageXmlSerializer _responseMessagesSerializer;
    public static GetFolderResponseXmlSerializer Create(string elementName) {
      GetFolderResponseXmlSerializer serializer = SerializerRegistry.Get<GetFolderResponseXmlSerializer>(elementName);
      if (serializer == null) {
        serializer = new GetFolderResponseXmlSerializer(elementName);
        SerializerRegistry.Add(serializer);
      }
      return serializer;
    }

    public GetFolderResponseXmlSerializer(string elementName) : base(elementName) {
      _responseMessagesSerializer = BaseResponseMessageXmlSerializer.Create(null);
    }
    /// <summary>
    /// Folder responses go through the same base serializer as the item responses above. There is
    /// no folder-specific parsing, so a GetFolderResponse ends with at most ResponseMessages set by
    /// this file.
    /// </summary>
    public override void DeserializeRuntime(XmlReader reader, GetFolderResponse objectValue) {
      Boolean hasStartTag = ReadStartTag(reader);
      if (hasStartTag) UnknownNode(reader);
      do {
        if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
          _responseMessagesSerializer.DeserializeRuntime(reader, objectValue);
        }
        if (SkipPending) UnknownNode(reader);
      } while (ReadNextNode(reader));
    }
  }

  //
  // Type Serializer 'FindFolderResponseXmlSerializer'
  //
  internal class FindFolderResponseXmlSerializer : XmlTypeSerializer<FindFolderResponse> {
    private BaseResponseMessageXmlSerializer _responseMessagesSerializer;
    /// <summary>
    /// A null result from Get is the only case that builds a new instance. A registry hit returns
    /// the existing serializer, along with the base serializer its constructor stored.
    /// </summary>
    public static FindFolderResponseXmlSerializer Create(string elementName) {
      FindFolderResponseXmlSerializer serializer = SerializerRegistry.Get<FindFolderResponseXmlSerializer>(elementName);
      if (serializer == null) {
        serializer = new FindFolderResponseXmlSerializer(elementName);
        SerializerRegistry.Add(serializer);
      }
      return serializer;
    }

    public FindFolderResponseXmlSerializer(string elementName) : base(elementName) {
      _responseMessagesSerializer = BaseResponseMessageXmlSerializer.Create(null);
    }
    public override void DeserializeRuntime(XmlReader reader, FindFolderResponse objectValue) {
      Boolean hasStartTag = ReadStartTag(reader);
      if (hasStartTag) UnknownNode(reader);
      do {
        if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
          _responseMessagesSerializer.DeserializeRuntime(reader, objectValue);
        }
        if (SkipPending) UnknownNode(reader);
      } while (ReadNextNode(reader));
    }
  }

  //
  // Type Serializer 'CreateFolderResponseXmlSerializer'
  //
  internal class CreateFolderResponseXmlSerializer : XmlTypeSerializer<CreateFolderResponse> {
    private BaseResponseMessageXmlSerializer _responseMessagesSerializer;
    public static CreateFolderResponseXmlSerializer Create(string elementName) {
      CreateFolderResponseXmlSerializer serializer = SerializerRegistry.Get<CreateFolderResponseXmlSerializer>(elementName);
      if (serializer == null) {
        serializer = new CreateFolderResponseXmlSerializer(elementName);
        SerializerRegistry.Add(serializer);
      }
      return serializer;
    }

    public CreateFolderResponseXmlSerializer(string elementName) : base(elementName) {
      _responseMessagesSerializer = BaseResponseMessageXmlSerializer.Create(null);
    }
    /// <summary>
    /// The nested call loops until ReadNextNode returns false. A second node can be forwarded only
    /// if the outer ReadNextNode still returns true afterwards, and that node starts a fresh nested
    /// pass.
    /// </summary>
    public override void DeserializeRuntime(XmlReader reader, CreateFolderResponse objectValue) {
      Boolean hasStartTag = ReadStartTag(reader);
      if (hasStartTag) UnknownNode(reader);
      do {
        if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
          _responseMessagesSerializer.DeserializeRuntime(reader, objectValue);
        }
        if (SkipPending) UnknownNode(reader);
      } while (ReadNextNode(reader));
    }
  }

  //
  // Type Serializer 'UpdateFolderResponseXmlSerializer'
  //
  internal class UpdateFolderResponseXmlSerializer : XmlTypeSerializer<UpdateFolderResponse> {
    /// <summary>
    /// Only the constructor assigns this field. DeserializeRuntime reads it for every forwarded
    /// node.
    /// </summary>
    private BaseResponseMessageXmlSerializer _responseMessagesSerializer;
    public static UpdateFolderResponseXmlSerializer Create(string elementName) {
      UpdateFolderResponseXmlSerializer serializer = SerializerRegistry.Get<UpdateFolderResponseXmlSerializer>(elementName);
      if (serializer == null) {
        serializer = new UpdateFolderResponseXmlSerializer(elementName);
        SerializerRegistry.Add(serializer);
      }
      return serializer;
    }

    public UpdateFolderResponseXmlSerializer(string elementName) : base(elementName) {
      _responseMessagesSerializer = BaseResponseMessageXmlSerializer.Create(null);
    }
    public override void DeserializeRuntime(XmlReader reader, UpdateFolderResponse objectValue) {
      Boolean hasStartTag = ReadStartTag(reader);
      if (hasStartTag) UnknownNode(reader);
      do {
        if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
          _responseMessagesSerializer.DeserializeRuntime(reader, objectValue);
        }
        if (SkipPending) UnknownNode(reader);
      } while (ReadNextNode(reader));
    }
  }

  //
  // Type Serializer 'DeleteFolderResponseXmlSerializer'
  //
  internal class DeleteFolderResponseXmlSerializer : XmlTypeSerializer<DeleteFolderResponse> {
    private BaseResponseMessageXmlSerializer _responseMessagesSerializer;
    public static DeleteFolderResponseXmlSerializer Create(string elementName) {
      DeleteFolderResponseXmlSerializer serializer = SerializerRegistry.Get<DeleteFolderResponseXmlSerializer>(elementName);
      if (serializer == null) {
        serializer = new DeleteFolderResponseXmlSerializer(elementName);
        SerializerRegistry.Add(serializer);
      }
      return serializer;
    }

    public DeleteFolderResponseXmlSerializer(string elementName) : base(elementName) {
      _responseMessagesSerializer = BaseResponseMessageXmlSerializer.Create(null);
    }
    /// <summary>
    /// No exception from ReadStartTag, the nested call or ReadNextNode is caught here, so the
    /// caller may be left with a partly filled objectValue.
    /// </summary>
    public override void DeserializeRuntime(XmlReader reader, DeleteFolderResponse objectValue) {
      Boolean hasStartTag = ReadStartTag(reader);
      if (hasStartTag) UnknownNode(reader);
      do {
        if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
          _responseMessagesSerializer.DeserializeRuntime(reader, objectValue);
        }
        if (SkipPending) UnknownNode(reader);
      } while (ReadNextNode(reader));
    }
  }

  //
  // Type Serializer 'MoveFolderResponseXmlSerializer'
  //
  internal class MoveFolderResponseXmlSerializer : XmlTypeSerializer<MoveFolderResponse> {
    private BaseResponseMessageXmlSerializer _responseMessagesSerializer;
    public static MoveFolderResponseXmlSerializer Create(string elementName) {
      MoveFolderResponseXmlSerializer serializer = SerializerRegistry.Get<MoveFolderResponseXmlSerializer>(elementName);
      if (serializer == null) {
        serializer = new MoveFolderResponseXmlSerializer(elementName);
        SerializerRegistry.Add(serializer);
      }
      return serializer;
    }

    public MoveFolderResponseXmlSerializer(string elementName) : base(elementName) {
      _responseMessagesSerializer = BaseResponseMessageXmlSerializer.Create(null);
    }
    /// <summary>
    /// Attribute nodes are forwarded too. The base serializer acts only on one named
    /// ResponseMessages, so other attributes have no effect beyond the SkipPending check.
    /// </summary>
    public override void DeserializeRuntime(XmlReader reader, MoveFolderResponse objectValue) {
      Boolean hasStartTag = ReadStartTag(reader);
      if (hasStartTag) UnknownNode(reader);
      do {
        if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
          _responseMessagesSerializer.DeserializeRuntime(reader, objectValue);
        }
        if (SkipPending) UnknownNode(reader);
      } while (ReadNextNode(reader));
    }
  }

  //
  // Type Serializer 'CopyFolderResponseXmlSerializer'
  //
  internal class CopyFolderResponseXmlSerializer : XmlTypeSerializer<CopyFolderResponse> {
    private BaseResponseMessageXmlSerializer _responseMessagesSerializer;
    public static CopyFolderResponseXmlSerializer Create(string elementName) {
      CopyFolderResponseXmlSerializer serializer = SerializerRegistry.Get<CopyFolderResponseXmlSerializer>(elementName);
      if (serializer == null) {
        serializer = new CopyFolderResponseXmlSerializer(elementName);
        SerializerRegistry.Add(serializer);
      }
      return serializer;
    }

    /// <summary>
    /// Created through the same null-named path as every other response kind here. A change to
    /// BaseResponseMessageXmlSerializer's parsing changes all eighteen per-kind serializers in this
    /// file.
    /// </summary>
    public CopyFolderResponseXmlSerializer(string elementName) : base(elementName) {
      _responseMessagesSerializer = BaseResponseMessageXmlSerializer.Create(null);
    }
    public override void DeserializeRuntime(XmlReader reader, CopyFolderResponse objectValue) {
      Boolean hasStartTag = ReadStartTag(reader);
      if (hasStartTag) UnknownNode(reader);
      do {
        if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
          _responseMessagesSerializer.DeserializeRuntime(reader, objectValue);
        }
        if (SkipPending) UnknownNode(reader);
      } while (ReadNextNode(reader));
    }
  }

  //
  // Type Serializer 'EmptyFolderResponseXmlSerializer'
  //
  internal class EmptyFolderResponseXmlSerializer : XmlTypeSerializer<EmptyFolderResponse> {
    private BaseResponseMessageXmlSerializer _responseMessagesSerializer;
    public static EmptyFolderResponseXmlSerializer Create(string elementName) {
      EmptyFolderResponseXmlSerializer serializer = SerializerRegistry.Get<EmptyFolderResponseXmlSerializer>(elementName);
      if (serializer == null) {
        serializer = new EmptyFolderResponseXmlSerializer(elementName);
        SerializerRegistry.Add(serializer);
      }
      return serializer;
    }

    public EmptyFolderResponseXmlSerializer(string elementName) : base(elementName) {
      _responseMessagesSerializer = BaseResponseMessageXmlSerializer.Create(null);
    }
    /// <summary>
    /// Differs from its siblings only in the generic argument. The loop is identical, so an
    /// EmptyFolderResponse gets its ResponseMessages from the base serializer the same way.
    /// </summary>
    public override void DeserializeRuntime(XmlReader reader, EmptyFolderResponse objectValue) {
      Boolean hasStartTag = ReadStartTag(reader);
      if (hasStartTag) UnknownNode(reader);
      do {
        if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
          _responseMessagesSerializer.DeserializeRuntime(reader, objectValue);
        }
        if (SkipPending) UnknownNode(reader);
      } while (ReadNextNode(reader));
    }
  }

  //
  // Type Serializer 'ResolveNamesResponseXmlSerializer'
  //
  internal class ResolveNamesResponseXmlSerializer : XmlTypeSerializer<ResolveNamesResponse> {
    private BaseResponseMessageXmlSerializer _responseMessagesSerializer;
    public static ResolveNamesResponseXmlSerializer Create(string elementName) {
      ResolveNamesResponseXmlSerializer serializer = SerializerRegistry.Get<ResolveNamesResponseXmlSerializer>(elementName);
      if (serializer == null) {
        serializer = new ResolveNamesResponseXmlSerializer(elementName);
        SerializerRegistry.Add(serializer);
      }
      return serializer;
    }

    public ResolveNamesResponseXmlSerializer(string elementName) : base(elementName) {
      _responseMessagesSerializer = BaseResponseMessageXmlSerializer.Create(null);
    }
    /// <summary>
    /// Passing objectValue to a method typed for BaseResponseMessage requires ResolveNamesResponse
    /// to convert to that type. Changing the response class's base type would stop the forwarding
    /// line from compiling.
    /// </summary>
    public override void DeserializeRuntime(XmlReader reader, ResolveNamesResponse objectValue) {
      Boolean hasStartTag = ReadStartTag(reader);
      if (hasStartTag) UnknownNode(reader);
      do {
        if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
          _responseMessagesSerializer.DeserializeRuntime(reader, objectValue);
        }
        if (SkipPending) UnknownNode(reader);
      } while (ReadNextNode(reader));
    }
  }

  //
  // Type Serializer 'GetAttachmentResponseXmlSerializer'
  //
  internal class GetAttachmentResponseXmlSerializer : XmlTypeSerializer<GetAttachmentResponse> {
    private BaseResponseMessageXmlSerializer _responseMessagesSerializer;
    public static GetAttachmentResponseXmlSerializer Create(string elementName) {
      GetAttachmentResponseXmlSerializer serializer = SerializerRegistry.Get<GetAttachmentResponseXmlSerializer>(elementName);
      if (serializer == null) {
        serializer = new GetAttachmentResponseXmlSerializer(elementName);
        SerializerRegistry.Add(serializer);
      }
      return serializer;
    }

    public GetAttachmentResponseXmlSerializer(string elementName) : base(elementName) {
      _responseMessagesSerializer = BaseResponseMessageXmlSerializer.Create(null);
    }
    /// <summary>
    /// SkipPending is read after the nested pass returns. A skip left pending anywhere during that
    /// pass makes UnknownNode run here at the reader's current position.
    /// </summary>
    public override void DeserializeRuntime(XmlReader reader, GetAttachmentResponse objectValue) {
      Boolean hasStartTag = ReadStartTag(reader);
      if (hasStartTag) UnknownNode(reader);
      do {
        if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
          _responseMessagesSerializer.DeserializeRuntime(reader, objectValue);
        }
        if (SkipPending) UnknownNode(reader);
      } while (ReadNextNode(reader));
    }
  }
}
