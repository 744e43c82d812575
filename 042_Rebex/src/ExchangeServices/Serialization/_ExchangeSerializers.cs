/*
 * Turns request objects into XML, one serializer class per request type. Each class follows one
 * pattern. A static GetSerializer returns the instance that SerializerRegistry holds for a
 * namespace-plus-element-name key, or constructs and registers one on a miss. The constructor
 * fetches an ObjectSerializer for the same namespace. Write optionally opens a named wrapper
 * element, hands the request to that ObjectSerializer for the body, and closes the wrapper. The
 * CreateGroupRequest serializer also appends Members and Owners lists after the body, writing each
 * entry through IdentityDetailsSerializer.
 */
using System.Xml.Serialization;
using System.Xml;
using System.Net.Mail;
using ExchangeServices.Serialization;
using ExchangeServices.Messages;
using ExchangeServices.Xml;

namespace ExchangeServices.Serialization {
	/// <summary>
	/// Binds ElementSerializer to FindItemRequest. An instance is tied to one element name and
	/// namespace pair, and GetSerializer shares it through SerializerRegistry.
	/// </summary>
	internal class FindItemRequestSerializer : ElementSerializer<FindItemRequest> {
		/// <summary>
		/// ObjectSerializer for this instance's namespace. It is set once in the constructor and
		/// reused for the body on every Write call.
		/// </summary>
		private ObjectSerializer baseSerializer;
		/// <summary>
		/// Returns whatever Find yields for the key. When Find returns null, it returns a freshly
		/// constructed instance, registered before it is handed back.
		/// </summary>
		public static FindItemRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			// The key is the namespace, a slash, then the element name. Namespace "urn:t" with
			// element "FindItem" gives "urn:t/FindItem". A null element name joins as empty text,
			// giving "urn:t/". Any two pairs that join to the same text use the same key.
			FindItemRequestSerializer serializer = SerializerRegistry.Find<FindItemRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new FindItemRequestSerializer(elementName, namespaceUri);
				// Register is handed only the instance, not the key used by Find. How it is filed
				// is therefore worked out by SerializerRegistry, not by this method.
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		/// <summary>
		/// The base serializer is requested with a null element name and this serializer's
		/// namespace. The only wrapper element this class writes is the one in Write.
		/// </summary>
		public FindItemRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		/// <summary>
		/// Output is the optional wrapper start tag, then whatever ObjectSerializer writes for the
		/// request, then the matching end tag.
		/// </summary>
		public override void Write(System.Xml.XmlWriter writer, FindItemRequest value) {
			// With ElementName null nothing opens here, and the body goes straight into whatever
			// element the writer currently has open. The prefix is looked up from
			// XmlNamespacePrefixes for ElementNamespace.
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			// Uses the same test as the opening line, so an end tag is written only when a start
			// tag was. This keeps the writer's nesting balanced.
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes GetItemRequest by the same lookup, construct and write path. A key such as
	/// "urn:t/GetItem" keeps it apart from instances made for other element names.
	/// </summary>
	internal class GetItemRequestSerializer : ElementSerializer<GetItemRequest> {
		private ObjectSerializer baseSerializer;
		public static GetItemRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			GetItemRequestSerializer serializer = SerializerRegistry.Find<GetItemRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new GetItemRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public GetItemRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, GetItemRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			// The request is passed through unchanged. Which of its members appear in the body is
			// decided by ObjectSerializer, not here.
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes CreateItemRequest. Calling GetSerializer("CreateItem", "urn:t") on an empty
	/// registry constructs with exactly those two arguments before registering.
	/// </summary>
	internal class CreateItemRequestSerializer : ElementSerializer<CreateItemRequest> {
		private ObjectSerializer baseSerializer;
		public static CreateItemRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			CreateItemRequestSerializer serializer = SerializerRegistry.Find<CreateItemRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new CreateItemRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public CreateItemRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, CreateItemRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes UpdateItemRequest. The constructor is public but does not register, so only
	/// instances obtained through GetSerializer enter the registry.
	/// </summary>
	internal class UpdateItemRequestSerializer : ElementSerializer<UpdateItemRequest> {
		private ObjectSerializer baseSerializer;
		public static UpdateItemRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			UpdateItemRequestSerializer serializer = SerializerRegistry.Find<UpdateItemRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new UpdateItemRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public UpdateItemRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, UpdateItemRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes DeleteItemRequest. A null namespaceUri still forms a key: element "DeleteItem"
	/// then gives "/DeleteItem", because C# string concatenation treats null as empty.
	/// </summary>
	internal class DeleteItemRequestSerializer : ElementSerializer<DeleteItemRequest> {
		private ObjectSerializer baseSerializer;
		public static DeleteItemRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			DeleteItemRequestSerializer serializer = SerializerRegistry.Find<DeleteItemRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new DeleteItemRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public DeleteItemRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, DeleteItemRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes MoveItemRequest using the shared wrapper-and-delegate pattern.
	/// </summary>
	internal class MoveItemRequestSerializer : ElementSerializer<MoveItemRequest> {
		private ObjectSerializer baseSerializer;
		public static MoveItemRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			MoveItemRequestSerializer serializer = SerializerRegistry.Find<MoveItemRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new MoveItemRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public MoveItemRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, MoveItemRequest value) {
			// Only a null ElementName skips the wrapper. An empty name still reaches
			// WriteStartElement as the local name.
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes CopyItemRequest. Asking GetSerializer with a null element name yields an instance
	/// whose Write emits the body with no wrapper of its own.
	/// </summary>
	internal class CopyItemRequestSerializer : ElementSerializer<CopyItemRequest> {
		private ObjectSerializer baseSerializer;
		public static CopyItemRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			CopyItemRequestSerializer serializer = SerializerRegistry.Find<CopyItemRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new CopyItemRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public CopyItemRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, CopyItemRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes SendItemRequest.
	/// </summary>
	internal class SendItemRequestSerializer : ElementSerializer<SendItemRequest> {
		private ObjectSerializer baseSerializer;
		public static SendItemRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			// Find is generic on this class, so its result already has the right type and is
			// returned without a cast.
			SendItemRequestSerializer serializer = SerializerRegistry.Find<SendItemRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new SendItemRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public SendItemRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, SendItemRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes FindFolderRequest. The ObjectSerializer depends only on the namespace, so folder
	/// and item serializers built for one namespace call ObjectSerializer.GetSerializer with
	/// identical arguments.
	/// </summary>
	internal class FindFolderRequestSerializer : ElementSerializer<FindFolderRequest> {
		private ObjectSerializer baseSerializer;
		public static FindFolderRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			FindFolderRequestSerializer serializer = SerializerRegistry.Find<FindFolderRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new FindFolderRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public FindFolderRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, FindFolderRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes GetFolderRequest.
	/// </summary>
	internal class GetFolderRequestSerializer : ElementSerializer<GetFolderRequest> {
		private ObjectSerializer baseSerializer;
		public static GetFolderRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			GetFolderRequestSerializer serializer = SerializerRegistry.Find<GetFolderRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new GetFolderRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public GetFolderRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		/// <summary>
		/// Write neither flushes nor closes the writer; the caller keeps ownership of it.
		/// </summary>
		public override void Write(System.Xml.XmlWriter writer, GetFolderRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes CreateFolderRequest. This Write never reads the value itself, so a null request
	/// is handed to ObjectSerializer unchecked, and that call alone decides what is written.
	/// </summary>
	internal class CreateFolderRequestSerializer : ElementSerializer<CreateFolderRequest> {
		private ObjectSerializer baseSerializer;
		public static CreateFolderRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			CreateFolderRequestSerializer serializer = SerializerRegistry.Find<CreateFolderRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new CreateFolderRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public CreateFolderRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, CreateFolderRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes UpdateFolderRequest.
	/// </summary>
	internal class UpdateFolderRequestSerializer : ElementSerializer<UpdateFolderRequest> {
		private ObjectSerializer baseSerializer;
		/// <summary>
		/// For example, GetSerializer("UpdateFolder", "urn:t") with no matching entry misses on
		/// "urn:t/UpdateFolder", constructs, registers and returns the new object.
		/// </summary>
		public static UpdateFolderRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			UpdateFolderRequestSerializer serializer = SerializerRegistry.Find<UpdateFolderRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new UpdateFolderRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public UpdateFolderRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, UpdateFolderRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes DeleteFolderRequest. When Write returns, the writer is back at the nesting depth
	/// it had before the call, so the caller can write the next sibling directly.
	/// </summary>
	internal class DeleteFolderRequestSerializer : ElementSerializer<DeleteFolderRequest> {
		private ObjectSerializer baseSerializer;
		public static DeleteFolderRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			DeleteFolderRequestSerializer serializer = SerializerRegistry.Find<DeleteFolderRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new DeleteFolderRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public DeleteFolderRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, DeleteFolderRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes MoveFolderRequest.
	/// </summary>
	internal class MoveFolderRequestSerializer : ElementSerializer<MoveFolderRequest> {
		private ObjectSerializer baseSerializer;
		public static MoveFolderRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			MoveFolderRequestSerializer serializer = SerializerRegistry.Find<MoveFolderRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new MoveFolderRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		/// <summary>
		/// Runs once for each registry miss in GetSerializer, and again for each direct new. Each
		/// such instance holds the reference ObjectSerializer.GetSerializer returned at that
		/// moment.
		/// </summary>
		public MoveFolderRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, MoveFolderRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes CopyFolderRequest.
	/// </summary>
	internal class CopyFolderRequestSerializer : ElementSerializer<CopyFolderRequest> {
		private ObjectSerializer baseSerializer;
		public static CopyFolderRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			CopyFolderRequestSerializer serializer = SerializerRegistry.Find<CopyFolderRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new CopyFolderRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public CopyFolderRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, CopyFolderRequest value) {
			// The prefix is looked up on every Write rather than stored in a field. It therefore
			// reflects whatever XmlNamespacePrefixes returns at the time of writing.
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes EmptyFolderRequest. The wrapper is written with an explicit prefix, local name
	/// and namespace, so XmlWriter can add the namespace declaration itself when none is in scope.
	/// </summary>
	internal class EmptyFolderRequestSerializer : ElementSerializer<EmptyFolderRequest> {
		private ObjectSerializer baseSerializer;
		public static EmptyFolderRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			EmptyFolderRequestSerializer serializer = SerializerRegistry.Find<EmptyFolderRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new EmptyFolderRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public EmptyFolderRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, EmptyFolderRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes SyncFolderItemsRequest. Write keeps no per-call state in fields, so one
	/// registered instance can serve successive requests.
	/// </summary>
	internal class SyncFolderItemsRequestSerializer : ElementSerializer<SyncFolderItemsRequest> {
		private ObjectSerializer baseSerializer;
		public static SyncFolderItemsRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			SyncFolderItemsRequestSerializer serializer = SerializerRegistry.Find<SyncFolderItemsRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new SyncFolderItemsRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public SyncFolderItemsRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, SyncFolderItemsRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes SyncFolderHierarchyRequest.
	/// </summary>
	internal class SyncFolderHierarchyRequestSerializer : ElementSerializer<SyncFolderHierarchyRequest> {
		private ObjectSerializer baseSerializer;
		public static SyncFolderHierarchyRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			SyncFolderHierarchyRequestSerializer serializer = SerializerRegistry.Find<SyncFolderHierarchyRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new SyncFolderHierarchyRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public SyncFolderHierarchyRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, SyncFolderHierarchyRequest value) {
			// The wrapper produced here is a single element whatever the request holds. Any nested
			// structure inside it comes from ObjectSerializer.
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes GetAttachmentRequest. Element "GetAttachment" in namespace "urn:m" gives key
	/// "urn:m/GetAttachment", which differs from "urn:t/GetAttachment" though the element name
	/// matches.
	/// </summary>
	internal class GetAttachmentRequestSerializer : ElementSerializer<GetAttachmentRequest> {
		private ObjectSerializer baseSerializer;
		public static GetAttachmentRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			GetAttachmentRequestSerializer serializer = SerializerRegistry.Find<GetAttachmentRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new GetAttachmentRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public GetAttachmentRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, GetAttachmentRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes CreateAttachmentRequest.
	/// </summary>
	internal class CreateAttachmentRequestSerializer : ElementSerializer<CreateAttachmentRequest> {
		private ObjectSerializer baseSerializer;
		public static CreateAttachmentRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			CreateAttachmentRequestSerializer serializer = SerializerRegistry.Find<CreateAttachmentRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new CreateAttachmentRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		/// <summary>
		/// baseSerializer is assigned only in this constructor, so it stays the same between Write
		/// calls on one instance.
		/// </summary>
		public CreateAttachmentRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, CreateAttachmentRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes DeleteAttachmentRequest. The registry key is built from strings alone; the class
	/// appears only as the type argument to Find.
	/// </summary>
	internal class DeleteAttachmentRequestSerializer : ElementSerializer<DeleteAttachmentRequest> {
		private ObjectSerializer baseSerializer;
		public static DeleteAttachmentRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			DeleteAttachmentRequestSerializer serializer = SerializerRegistry.Find<DeleteAttachmentRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new DeleteAttachmentRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public DeleteAttachmentRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, DeleteAttachmentRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes ResolveNamesRequest.
	/// </summary>
	internal class ResolveNamesRequestSerializer : ElementSerializer<ResolveNamesRequest> {
		private ObjectSerializer baseSerializer;
		public static ResolveNamesRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			ResolveNamesRequestSerializer serializer = SerializerRegistry.Find<ResolveNamesRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new ResolveNamesRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public ResolveNamesRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		/// <summary>
		/// Exceptions from ObjectSerializer or the XmlWriter pass straight to the caller, since
		/// nothing in this method catches them.
		/// </summary>
		public override void Write(System.Xml.XmlWriter writer, ResolveNamesRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes ExpandDistributionListRequest with the same wrapper, body and end-tag sequence.
	/// </summary>
	internal class ExpandDistributionListRequestSerializer : ElementSerializer<ExpandDistributionListRequest> {
		private ObjectSerializer baseSerializer;
		public static ExpandDistributionListRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			ExpandDistributionListRequestSerializer serializer = SerializerRegistry.Find<ExpandDistributionListRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new ExpandDistributionListRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public ExpandDistributionListRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, ExpandDistributionListRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes GetUserAvailabilityRequest.
	/// </summary>
	internal class GetUserAvailabilityRequestSerializer : ElementSerializer<GetUserAvailabilityRequest> {
		private ObjectSerializer baseSerializer;
		/// <summary>
		/// A different namespace produces a separate instance with its own ObjectSerializer,
		/// because the namespace feeds both the key and the constructor.
		/// </summary>
		public static GetUserAvailabilityRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			GetUserAvailabilityRequestSerializer serializer = SerializerRegistry.Find<GetUserAvailabilityRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new GetUserAvailabilityRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public GetUserAvailabilityRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, GetUserAvailabilityRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes SubscribeRequest. Key example: "urn:t" and "Subscribe" give "urn:t/Subscribe".
	/// </summary>
	internal class SubscribeRequestSerializer : ElementSerializer<SubscribeRequest> {
		private ObjectSerializer baseSerializer;
		public static SubscribeRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			SubscribeRequestSerializer serializer = SerializerRegistry.Find<SubscribeRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new SubscribeRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public SubscribeRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, SubscribeRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes UnsubscribeRequest. Its key for the same namespace, "urn:t/Unsubscribe", is
	/// distinct from the Subscribe one, so the two never share an instance.
	/// </summary>
	internal class UnsubscribeRequestSerializer : ElementSerializer<UnsubscribeRequest> {
		private ObjectSerializer baseSerializer;
		public static UnsubscribeRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			UnsubscribeRequestSerializer serializer = SerializerRegistry.Find<UnsubscribeRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new UnsubscribeRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public UnsubscribeRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, UnsubscribeRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes GetEventsRequest. The only field set here is baseSerializer; element name and
	/// namespace go to the ElementSerializer base.
	/// </summary>
	internal class GetEventsRequestSerializer : ElementSerializer<GetEventsRequest> {
		private ObjectSerializer baseSerializer;
		public static GetEventsRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			GetEventsRequestSerializer serializer = SerializerRegistry.Find<GetEventsRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new GetEventsRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public GetEventsRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, GetEventsRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes GetServerTimeZonesRequest. With a non-null ElementName, even a request whose body
	/// writes nothing still yields a start and end tag for the wrapper.
	/// </summary>
	internal class GetServerTimeZonesRequestSerializer : ElementSerializer<GetServerTimeZonesRequest> {
		private ObjectSerializer baseSerializer;
		public static GetServerTimeZonesRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			GetServerTimeZonesRequestSerializer serializer = SerializerRegistry.Find<GetServerTimeZonesRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new GetServerTimeZonesRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public GetServerTimeZonesRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, GetServerTimeZonesRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes ConvertIdRequest, delegating the body to the namespace's ObjectSerializer.
	/// </summary>
	internal class ConvertIdRequestSerializer : ElementSerializer<ConvertIdRequest> {
		private ObjectSerializer baseSerializer;
		public static ConvertIdRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			ConvertIdRequestSerializer serializer = SerializerRegistry.Find<ConvertIdRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new ConvertIdRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public ConvertIdRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, ConvertIdRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes GetDelegateRequest. GetSerializer only constructs on a null result from Find; a
	/// non-null result is returned as is, without checking its element name or namespace.
	/// </summary>
	internal class GetDelegateRequestSerializer : ElementSerializer<GetDelegateRequest> {
		private ObjectSerializer baseSerializer;
		public static GetDelegateRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			GetDelegateRequestSerializer serializer = SerializerRegistry.Find<GetDelegateRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new GetDelegateRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public GetDelegateRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, GetDelegateRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes AddDelegateRequest through the registry-cached pattern.
	/// </summary>
	internal class AddDelegateRequestSerializer : ElementSerializer<AddDelegateRequest> {
		private ObjectSerializer baseSerializer;
		public static AddDelegateRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			AddDelegateRequestSerializer serializer = SerializerRegistry.Find<AddDelegateRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new AddDelegateRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public AddDelegateRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, AddDelegateRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes RemoveDelegateRequest. Nothing is written to the writer until Write is called;
	/// GetSerializer and the constructor only set up objects.
	/// </summary>
	internal class RemoveDelegateRequestSerializer : ElementSerializer<RemoveDelegateRequest> {
		private ObjectSerializer baseSerializer;
		public static RemoveDelegateRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			RemoveDelegateRequestSerializer serializer = SerializerRegistry.Find<RemoveDelegateRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new RemoveDelegateRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public RemoveDelegateRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, RemoveDelegateRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes UpdateDelegateRequest.
	/// </summary>
	internal class UpdateDelegateRequestSerializer : ElementSerializer<UpdateDelegateRequest> {
		private ObjectSerializer baseSerializer;
		public static UpdateDelegateRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			UpdateDelegateRequestSerializer serializer = SerializerRegistry.Find<UpdateDelegateRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new UpdateDelegateRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public UpdateDelegateRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, UpdateDelegateRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes GetUserOofSettingsRequest. It is typed separately from the Set variant, so each
	/// keeps its own registry entry under its own element name.
	/// </summary>
	internal class GetUserOofSettingsRequestSerializer : ElementSerializer<GetUserOofSettingsRequest> {
		private ObjectSerializer baseSerializer;
		public static GetUserOofSettingsRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			GetUserOofSettingsRequestSerializer serializer = SerializerRegistry.Find<GetUserOofSettingsRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new GetUserOofSettingsRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public GetUserOofSettingsRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, GetUserOofSettingsRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes SetUserOofSettingsRequest with the same open, delegate, close sequence.
	/// </summary>
	internal class SetUserOofSettingsRequestSerializer : ElementSerializer<SetUserOofSettingsRequest> {
		private ObjectSerializer baseSerializer;
		public static SetUserOofSettingsRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			SetUserOofSettingsRequestSerializer serializer = SerializerRegistry.Find<SetUserOofSettingsRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new SetUserOofSettingsRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public SetUserOofSettingsRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, SetUserOofSettingsRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes FindPeopleRequest.
	/// </summary>
	internal class FindPeopleRequestSerializer : ElementSerializer<FindPeopleRequest> {
		private ObjectSerializer baseSerializer;
		public static FindPeopleRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			FindPeopleRequestSerializer serializer = SerializerRegistry.Find<FindPeopleRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new FindPeopleRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public FindPeopleRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, FindPeopleRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Unlike the other classes, writes child lists after the ObjectSerializer body: a Members
	/// element and an Owners element, each holding one IdentityDetails element per entry.
	/// </summary>
	internal class CreateGroupRequestSerializer : ElementSerializer<CreateGroupRequest> {
		private ObjectSerializer baseSerializer;
		/// <summary>
		/// Holds the IdentityDetailsSerializer most recently used by Write. It is reassigned for
		/// each list entry and is not set by the constructor, so it stays null until a Write has
		/// handled at least one member or owner.
		/// </summary>
		private IdentityDetailsSerializer identitySerializer;
		public static CreateGroupRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			CreateGroupRequestSerializer serializer = SerializerRegistry.Find<CreateGroupRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new CreateGroupRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		/// <summary>
		/// Only baseSerializer is set here; identitySerializer is fetched inside Write, entry by
		/// entry.
		/// </summary>
		public CreateGroupRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		/// <summary>
		/// Child order inside the wrapper is fixed: body first, then Members if present, then
		/// Owners if present. For example, two members and null owners yield the body, then Members
		/// holding two IdentityDetails elements, and no Owners element.
		/// </summary>
		public override void Write(System.Xml.XmlWriter writer, CreateGroupRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			// A null list leaves its element out entirely. An empty but non-null list still writes
			// an empty Members element, because the loop simply runs zero times.
			if (value.Members != null) {
				// Uses the literal prefix "m" and a fixed messages namespace rather than
				// ElementNamespace. The list element's namespace therefore stays the same whatever
				// namespace this serializer was created with.
				writer.WriteStartElement("m", "Members", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (IdentityDetails member in value.Members) {
					// Looked up on every iteration with the same element name and types namespace.
					// Each pass goes through the registry, and the result overwrites the field.
					identitySerializer = IdentityDetailsSerializer.GetSerializer("IdentityDetails", "http://schemas.microsoft.com/exchange/services/2006/types");
					identitySerializer.Write(writer, member);
				}
				// Closes Members before Owners opens, so the two lists are siblings, not nested.
				writer.WriteEndElement();
			}
			if (value.Owners != null) {
				// Owners mirrors Members: same prefix and namespace, same null test, and one
				// IdentityDetails element per entry.
				writer.WriteStartElement("m", "Owners", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (IdentityDetails owner in value.Owners) {
					identitySerializer = IdentityDetailsSerializer.GetSerializer("IdentityDetails", "http://schemas.microsoft.com/exchange/services/2006/types");
					identitySerializer.Write(writer, owner);
				}
				writer.WriteEndElement();
			}
			// Closes the wrapper only after both lists, so they land inside it rather than after
			// it.
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
	/// <summary>
	/// Serializes GetRoomListsRequest with the plain wrapper-and-delegate path, with no extra child
	/// elements.
	/// </summary>
	internal class GetRoomListsRequestSerializer : ElementSerializer<GetRoomListsRequest> {
		private ObjectSerializer baseSerializer;
		public static GetRoomListsRequestSerializer GetSerializer(string elementName, string namespaceUri) {
			GetRoomListsRequestSerializer serializer = SerializerRegistry.Find<GetRoomListsRequestSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new GetRoomListsRequestSerializer(elementName, namespaceUri);
				SerializerRegistry.Register(serializer);
			}
			return serializer;
		}
		public GetRoomListsRequestSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			baseSerializer = ObjectSerializer.GetSerializer(null, namespaceUri);
		}
		public override void Write(System.Xml.XmlWriter writer, GetRoomListsRequest value) {
			if (ElementName != null) { writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace); }
			baseSerializer.Write(writer, value);
			if (ElementName != null) { writer.WriteEndElement(); }
		}
	}
}
