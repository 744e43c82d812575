/*
 * Writes operation response objects as XML through an XmlWriter, with one serializer class per
 * response type, and every one of them passes its content to a shared base serializer. Each class
 * is obtained through FromPoolOrCreate, which looks up a pooled instance under the key namespace +
 * "/" + element name, and builds and stores one only when the lookup yields null. A specialized
 * serializer's constructor fetches the base serializer with a null element name and the same
 * namespace, so that inner serializer writes no element of its own. On Write, the outer serializer
 * opens its element when it has a name and hands the value to the base serializer. The base
 * serializer writes the ResponseMessages child when Value is set, and the outer serializer then
 * closes its element.
 */
namespace Rebex.Net.Ews
{
	using System.Xml;

	using Rebex.Net.Ews.Serialization;

	/// <summary>
	/// Writes the content shared by the response types in this document: an optional wrapper
	/// element around a ResponseMessages child. Each specialized serializer below holds an unnamed
	/// instance of this class and delegates its content to it.
	/// </summary>
	internal class BaseResponseMessageType_Serializer : ObjectSerializerBase<BaseResponseMessageType>
	{
		/// <summary>
		/// Holds the ResponseMessages serializer fetched by the most recent Write. Write reassigns
		/// it on each call where Value is non-null, and the constructor does not set it, so it
		/// stays null until the first such write.
		/// </summary>
		ResponseMessages_Serializer m_ResponseMessagesSerializer;

		/// <summary>
		/// Returns the serializer for a name and namespace pair, reusing a pooled one when the
		/// lookup finds one. The key joins namespace and name with a slash, and a null name
		/// concatenates as empty text. For example, ("Foo", "ns") gives the key "ns/Foo", while
		/// (null, "ns") gives "ns/".
		/// </summary>
		public static BaseResponseMessageType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			BaseResponseMessageType_Serializer serializer = QNamedObjectPool<BaseResponseMessageType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			// A new instance is built only when the lookup returns null, and it is stored in the
			// pool immediately after construction.
			if (serializer == null)
			{
				serializer = new BaseResponseMessageType_Serializer(rename_to, xmlns);
				QNamedObjectPool<BaseResponseMessageType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		/// <summary>
		/// Passes both values unchanged to the base class and does no other setup, because the
		/// ResponseMessages serializer is fetched in Write instead.
		/// </summary>
		public /*CONSTRUCTOR*/ BaseResponseMessageType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
		}

		/// <summary>
		/// Writes the optional wrapper, then the ResponseMessages child, then closes the wrapper.
		/// The value must not be null, because value.Value is read without a check. When _RenameTo
		/// is null, the call writes only the child, or nothing at all if Value is also null.
		/// </summary>
		public override void Write(XmlWriter __Writer, BaseResponseMessageType value)
		{
			// The start and end writes are guarded by the same test, which keeps the element
			// balanced. The prefix for the namespace comes from Xml.GetPrefixFromXmlns.
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// A null Value produces no ResponseMessages child, so a named serializer writes an
			// empty wrapper element in that case.
			if (value.Value != null)
			{
				// The child always uses the element name ResponseMessages and the fixed messages
				// namespace, whatever _Xmlns is. Its pool key therefore does not depend on this
				// serializer's own namespace.
				m_ResponseMessagesSerializer = ResponseMessages_Serializer.FromPoolOrCreate("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");

				// Whatever the collection serializer writes goes inside the wrapper opened above,
				// or directly into the caller's current element when no wrapper was written.
				m_ResponseMessagesSerializer.Write(__Writer, value.Value);
			}

			// Closes the element opened at the top. Both checks read _RenameTo, so its value must
			// be the same at both points.
			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializes a CreateItemResponseType by wrapping the shared base response content in an
	/// optional named element.
	/// </summary>
	internal class CreateItemResponseType_Serializer : ObjectSerializerBase<CreateItemResponseType>
	{
		/// <summary>
		/// Holds the unnamed base serializer. It is fetched once in the constructor and reused by
		/// every Write on this instance.
		/// </summary>
		BaseResponseMessageType_Serializer m_Serializer;

		/// <summary>
		/// Works like the base factory, but the lookup goes to the QNamedObjectPool for this
		/// class's own type. For example, ("Foo", "ns") is looked up under "ns/Foo".
		/// </summary>
		public static CreateItemResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			CreateItemResponseType_Serializer serializer = QNamedObjectPool<CreateItemResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			// Construction runs only on a null lookup result. Building the instance also fetches
			// the unnamed base serializer, and may pool it.
			if (serializer == null)
			{
				serializer = new CreateItemResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<CreateItemResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		/// <summary>
		/// Requests the base serializer with a null name, so it writes no element of its own and
		/// adds only the ResponseMessages content. It shares this serializer's namespace, so for
		/// namespace "ns" it is looked up under "ns/".
		/// </summary>
		public /*CONSTRUCTOR*/ CreateItemResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		/// <summary>
		/// Opens the named element, lets the base serializer write the shared content, then closes
		/// the element. With a null _RenameTo, only the shared content is written.
		/// </summary>
		public override void Write(XmlWriter __Writer, CreateItemResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// The value is accepted as a BaseResponseMessageType, and the base serializer reads
			// only its Value member from it.
			m_Serializer.Write(__Writer, value);

			// Matches the conditional start above, so the writer's element nesting stays balanced.
			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes a GetItemResponseType in the same form as the create-item serializer: an optional
	/// element around the shared content from the unnamed base serializer.
	/// </summary>
	internal class GetItemResponseType_Serializer : ObjectSerializerBase<GetItemResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		/// <summary>
		/// The pool key is namespace, slash, name. Calls with ("Foo", "ns") and ("Bar", "ns")
		/// therefore look up two different keys, "ns/Foo" and "ns/Bar".
		/// </summary>
		public static GetItemResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			GetItemResponseType_Serializer serializer = QNamedObjectPool<GetItemResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new GetItemResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<GetItemResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ GetItemResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, GetItemResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// All inner content comes from the base serializer, so this class contributes only its
			// own element name.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for UpdateItemResponseType. Its output differs from the other response
	/// serializers here only in the element name its caller chooses.
	/// </summary>
	internal class UpdateItemResponseType_Serializer : ObjectSerializerBase<UpdateItemResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static UpdateItemResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			UpdateItemResponseType_Serializer serializer = QNamedObjectPool<UpdateItemResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new UpdateItemResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<UpdateItemResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		/// <summary>
		/// Each specialized serializer with the same namespace requests the same unnamed base key,
		/// so they all look up one pooled entry for it.
		/// </summary>
		public /*CONSTRUCTOR*/ UpdateItemResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, UpdateItemResponseType value)
		{
			// Skipped when the instance was built with a null name; in that case this serializer
			// writes exactly what the base serializer writes.
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for DeleteItemResponseType, built on the shared base content like the classes
	/// above.
	/// </summary>
	internal class DeleteItemResponseType_Serializer : ObjectSerializerBase<DeleteItemResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static DeleteItemResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			// The lookup comes before construction, so the constructor, which makes its own pool
			// request for the base serializer, runs only on a pool miss.
			DeleteItemResponseType_Serializer serializer = QNamedObjectPool<DeleteItemResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new DeleteItemResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<DeleteItemResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ DeleteItemResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, DeleteItemResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// A null value fails inside the base serializer when it reads Value, which happens
			// after the start element may already have been written.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for SendItemResponseType. It adds an optional element name to the shared base
	/// response content.
	/// </summary>
	internal class SendItemResponseType_Serializer : ObjectSerializerBase<SendItemResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static SendItemResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			SendItemResponseType_Serializer serializer = QNamedObjectPool<SendItemResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new SendItemResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<SendItemResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		/// <summary>
		/// The base serializer is fetched here, during construction, before FromPoolOrCreate puts
		/// this instance in the pool.
		/// </summary>
		public /*CONSTRUCTOR*/ SendItemResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		/// <summary>
		/// Writes, in order: the start element if the instance is named, the shared content, and
		/// the end element if named.
		/// </summary>
		public override void Write(XmlWriter __Writer, SendItemResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for CopyItemResponseType, following the same wrap-and-delegate pattern.
	/// </summary>
	internal class CopyItemResponseType_Serializer : ObjectSerializerBase<CopyItemResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static CopyItemResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			// With rename_to "Foo" and xmlns "ns", the lookup key is "ns/Foo". A different name in
			// the same namespace gets a separate entry.
			CopyItemResponseType_Serializer serializer = QNamedObjectPool<CopyItemResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new CopyItemResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<CopyItemResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ CopyItemResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, CopyItemResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// With a name and a non-null Value, the output is a Foo element that contains the
			// ResponseMessages element.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for MoveItemResponseType. It holds no state apart from the base serializer
	/// reference.
	/// </summary>
	internal class MoveItemResponseType_Serializer : ObjectSerializerBase<MoveItemResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static MoveItemResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			MoveItemResponseType_Serializer serializer = QNamedObjectPool<MoveItemResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new MoveItemResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<MoveItemResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		/// <summary>
		/// Passing null as the name here is what stops the base serializer from adding a second,
		/// nested wrapper element.
		/// </summary>
		public /*CONSTRUCTOR*/ MoveItemResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, MoveItemResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// Delegation happens between the conditional start and end writes, so the shared
			// content is nested inside this element.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for ArchiveItemResponseType, using the same pooled, unnamed base serializer.
	/// </summary>
	internal class ArchiveItemResponseType_Serializer : ObjectSerializerBase<ArchiveItemResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static ArchiveItemResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			// Both parts of the key are needed: the same name in two namespaces, such as "a/Foo"
			// and "b/Foo", gives two lookups.
			ArchiveItemResponseType_Serializer serializer = QNamedObjectPool<ArchiveItemResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new ArchiveItemResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<ArchiveItemResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ ArchiveItemResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, ArchiveItemResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// The base serializer writes nothing when Value is null, so a named instance then
			// produces an empty element.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for FindItemResponseType. Its content comes from
	/// BaseResponseMessageType_Serializer.
	/// </summary>
	internal class FindItemResponseType_Serializer : ObjectSerializerBase<FindItemResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static FindItemResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			FindItemResponseType_Serializer serializer = QNamedObjectPool<FindItemResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				// On a pool miss, the new instance is created with the same arguments that formed
				// the lookup key.
				serializer = new FindItemResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<FindItemResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ FindItemResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, FindItemResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// Delegates the whole body, so the output depends only on the element name and the
			// Value member.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for CreateFolderResponseType, wrapping the shared response content.
	/// </summary>
	internal class CreateFolderResponseType_Serializer : ObjectSerializerBase<CreateFolderResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static CreateFolderResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			CreateFolderResponseType_Serializer serializer = QNamedObjectPool<CreateFolderResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new CreateFolderResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<CreateFolderResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ CreateFolderResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			// Fetched once here, so later writes do not repeat the pool lookup for the base
			// serializer.
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, CreateFolderResponseType value)
		{
			// Tests _RenameTo, the same field the closing write checks below, so start and end
			// always come in pairs.
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for GetFolderResponseType. It follows the same factory, constructor and Write
	/// pattern.
	/// </summary>
	internal class GetFolderResponseType_Serializer : ObjectSerializerBase<GetFolderResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static GetFolderResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			// A null rename_to is allowed in the key. For example, (null, "ns") is looked up as
			// "ns/", which matches the key used for unnamed base serializers of the same
			// namespace, but in this class's own pool type.
			GetFolderResponseType_Serializer serializer = QNamedObjectPool<GetFolderResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new GetFolderResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<GetFolderResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ GetFolderResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, GetFolderResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// The shared content goes directly into the caller's current element when this
			// instance has no name.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for UpdateFolderResponseType, adding only an element name around the base
	/// content.
	/// </summary>
	internal class UpdateFolderResponseType_Serializer : ObjectSerializerBase<UpdateFolderResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static UpdateFolderResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			UpdateFolderResponseType_Serializer serializer = QNamedObjectPool<UpdateFolderResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new UpdateFolderResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<UpdateFolderResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ UpdateFolderResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			// Uses the namespace given to this serializer, so the unnamed base entry is looked up
			// per namespace.
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, UpdateFolderResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// Passes the value through unchanged. Null handling is left to the base serializer,
			// which reads Value directly.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for DeleteFolderResponseType, built on the same pooled base serializer.
	/// </summary>
	internal class DeleteFolderResponseType_Serializer : ObjectSerializerBase<DeleteFolderResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static DeleteFolderResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			// Creation happens only when the pool lookup yields null; otherwise the pooled
			// instance is returned as is.
			DeleteFolderResponseType_Serializer serializer = QNamedObjectPool<DeleteFolderResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new DeleteFolderResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<DeleteFolderResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ DeleteFolderResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, DeleteFolderResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// The shared content is written between the optional start and end of this element.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for EmptyFolderResponseType. It writes the same shared body as the other response
	/// serializers.
	/// </summary>
	internal class EmptyFolderResponseType_Serializer : ObjectSerializerBase<EmptyFolderResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static EmptyFolderResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			EmptyFolderResponseType_Serializer serializer = QNamedObjectPool<EmptyFolderResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new EmptyFolderResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<EmptyFolderResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ EmptyFolderResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			// The inner serializer gets a null name, so only this outer serializer can contribute
			// an element name.
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, EmptyFolderResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// Only the Value member of the response reaches the output, through the base
			// serializer.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for CopyFolderResponseType, following the wrap-and-delegate pattern.
	/// </summary>
	internal class CopyFolderResponseType_Serializer : ObjectSerializerBase<CopyFolderResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static CopyFolderResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			// For example, the key for ("CopyFolder", "ns") is "ns/CopyFolder", looked up in this
			// class's pool.
			CopyFolderResponseType_Serializer serializer = QNamedObjectPool<CopyFolderResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new CopyFolderResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<CopyFolderResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ CopyFolderResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, CopyFolderResponseType value)
		{
			// The prefix is derived from the namespace, so the same namespace gives the same
			// prefix for the start element.
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for MoveFolderResponseType. It has no fields apart from the base serializer
	/// reference.
	/// </summary>
	internal class MoveFolderResponseType_Serializer : ObjectSerializerBase<MoveFolderResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static MoveFolderResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			MoveFolderResponseType_Serializer serializer = QNamedObjectPool<MoveFolderResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new MoveFolderResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<MoveFolderResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ MoveFolderResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			// The reference is taken before this instance is pooled, so a pooled instance always
			// has its base serializer set.
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, MoveFolderResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// Delegation is the whole body; this class writes no content of its own.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for FindFolderResponseType, adding an optional element name around the base
	/// content.
	/// </summary>
	internal class FindFolderResponseType_Serializer : ObjectSerializerBase<FindFolderResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static FindFolderResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			// A hit returns the stored instance; only a null result causes construction and a Put.
			FindFolderResponseType_Serializer serializer = QNamedObjectPool<FindFolderResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new FindFolderResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<FindFolderResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ FindFolderResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, FindFolderResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// The output nests inside this element when it is named, or goes directly into the
			// caller's current element otherwise.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for CreateAttachmentResponseType, using the unnamed base serializer for the
	/// shared content.
	/// </summary>
	internal class CreateAttachmentResponseType_Serializer : ObjectSerializerBase<CreateAttachmentResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static CreateAttachmentResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			CreateAttachmentResponseType_Serializer serializer = QNamedObjectPool<CreateAttachmentResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new CreateAttachmentResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<CreateAttachmentResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ CreateAttachmentResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			// The same unnamed base key as the other classes with this namespace, for example
			// "ns/" for namespace "ns".
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, CreateAttachmentResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// The shared content is written after the optional start element and before the
			// optional end element.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for GetAttachmentResponseType. Its output has the same structure as the other
	/// response types.
	/// </summary>
	internal class GetAttachmentResponseType_Serializer : ObjectSerializerBase<GetAttachmentResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static GetAttachmentResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			// The namespace comes first in the key, so ("Foo", "ns") and ("ns", "Foo") look up
			// "ns/Foo" and "Foo/ns".
			GetAttachmentResponseType_Serializer serializer = QNamedObjectPool<GetAttachmentResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new GetAttachmentResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<GetAttachmentResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ GetAttachmentResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, GetAttachmentResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// Hands the value to the base serializer, which writes the ResponseMessages child only
			// if Value is non-null.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for DeleteAttachmentResponseType, following the same pattern.
	/// </summary>
	internal class DeleteAttachmentResponseType_Serializer : ObjectSerializerBase<DeleteAttachmentResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static DeleteAttachmentResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			DeleteAttachmentResponseType_Serializer serializer = QNamedObjectPool<DeleteAttachmentResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new DeleteAttachmentResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<DeleteAttachmentResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ DeleteAttachmentResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			// No other setup is done here, so the element name and namespace passed to the base
			// class are this instance's only settings.
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, DeleteAttachmentResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			m_Serializer.Write(__Writer, value);

			// Closes only what was opened at the start of this method; nothing is closed when the
			// name is null.
			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for ResolveNamesResponseType. It wraps the shared base content in an optional
	/// element.
	/// </summary>
	internal class ResolveNamesResponseType_Serializer : ObjectSerializerBase<ResolveNamesResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static ResolveNamesResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			// The lookup key combines namespace and name, so each distinct pair is looked up
			// separately.
			ResolveNamesResponseType_Serializer serializer = QNamedObjectPool<ResolveNamesResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new ResolveNamesResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<ResolveNamesResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ ResolveNamesResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, ResolveNamesResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// All output apart from the optional wrapper comes from the base serializer.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for ExpandDLResponseType, delegating its content to the unnamed base serializer.
	/// </summary>
	internal class ExpandDLResponseType_Serializer : ObjectSerializerBase<ExpandDLResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static ExpandDLResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			ExpandDLResponseType_Serializer serializer = QNamedObjectPool<ExpandDLResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new ExpandDLResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<ExpandDLResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ ExpandDLResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			// A null name for the inner serializer prevents a doubled wrapper element.
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, ExpandDLResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// With a name "Foo" and a null Value, the whole output is an empty Foo element.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for SyncFolderItemsResponseType, using the same factory and delegation pattern.
	/// </summary>
	internal class SyncFolderItemsResponseType_Serializer : ObjectSerializerBase<SyncFolderItemsResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static SyncFolderItemsResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			// Built and put in the pool only on a null lookup result.
			SyncFolderItemsResponseType_Serializer serializer = QNamedObjectPool<SyncFolderItemsResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new SyncFolderItemsResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<SyncFolderItemsResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ SyncFolderItemsResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, SyncFolderItemsResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// Writes the shared body inside the optional element opened above.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for SyncFolderHierarchyResponseType, built on the shared base response content.
	/// </summary>
	internal class SyncFolderHierarchyResponseType_Serializer : ObjectSerializerBase<SyncFolderHierarchyResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static SyncFolderHierarchyResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			SyncFolderHierarchyResponseType_Serializer serializer = QNamedObjectPool<SyncFolderHierarchyResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new SyncFolderHierarchyResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<SyncFolderHierarchyResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ SyncFolderHierarchyResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			// The base serializer is resolved once per instance and reused for every Write.
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, SyncFolderHierarchyResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// The base serializer reads only Value from the response, so no other member of it is
			// serialized.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for SubscribeResponseType, adding an optional element name to the shared content.
	/// </summary>
	internal class SubscribeResponseType_Serializer : ObjectSerializerBase<SubscribeResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static SubscribeResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			// An example key: for ("Foo", "ns") the lookup is "ns/Foo".
			SubscribeResponseType_Serializer serializer = QNamedObjectPool<SubscribeResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new SubscribeResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<SubscribeResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ SubscribeResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, SubscribeResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// The shared content sits between the optional start and end of this element.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for UnsubscribeResponseType, following the same pattern as the others.
	/// </summary>
	internal class UnsubscribeResponseType_Serializer : ObjectSerializerBase<UnsubscribeResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static UnsubscribeResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			UnsubscribeResponseType_Serializer serializer = QNamedObjectPool<UnsubscribeResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new UnsubscribeResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<UnsubscribeResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ UnsubscribeResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			// The unnamed inner serializer shares this instance's namespace.
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, UnsubscribeResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// Nothing is written here for a null Value apart from the wrapper, if this instance
			// has a name.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for GetEventsResponseType, delegating its body to the base serializer.
	/// </summary>
	internal class GetEventsResponseType_Serializer : ObjectSerializerBase<GetEventsResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static GetEventsResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			// The pool lookup runs first; construction happens only on a miss.
			GetEventsResponseType_Serializer serializer = QNamedObjectPool<GetEventsResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new GetEventsResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<GetEventsResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ GetEventsResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, GetEventsResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// The output is the optional element plus whatever the base serializer writes.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for ConvertIdResponseType, wrapping the shared base response content.
	/// </summary>
	internal class ConvertIdResponseType_Serializer : ObjectSerializerBase<ConvertIdResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static ConvertIdResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			ConvertIdResponseType_Serializer serializer = QNamedObjectPool<ConvertIdResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new ConvertIdResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<ConvertIdResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ ConvertIdResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			// The base serializer is requested with a null name, so it adds no element of its own.
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, ConvertIdResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// The start and end writes around this call depend on the same _RenameTo test.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for MarkAllItemsAsReadResponseType, using the same pooled base serializer.
	/// </summary>
	internal class MarkAllItemsAsReadResponseType_Serializer : ObjectSerializerBase<MarkAllItemsAsReadResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static MarkAllItemsAsReadResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			// Each class has its own pool type, so equal keys in different classes are separate
			// lookups.
			MarkAllItemsAsReadResponseType_Serializer serializer = QNamedObjectPool<MarkAllItemsAsReadResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new MarkAllItemsAsReadResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<MarkAllItemsAsReadResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ MarkAllItemsAsReadResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, MarkAllItemsAsReadResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// The shared content is written inside this element when it is named.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for MarkAsJunkResponseType, following the wrap-and-delegate pattern.
	/// </summary>
	internal class MarkAsJunkResponseType_Serializer : ObjectSerializerBase<MarkAsJunkResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static MarkAsJunkResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			MarkAsJunkResponseType_Serializer serializer = QNamedObjectPool<MarkAsJunkResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new MarkAsJunkResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<MarkAsJunkResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ MarkAsJunkResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			// The base serializer is fetched before the instance is returned or pooled.
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, MarkAsJunkResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// The base serializer reads Value without a null check on the value itself, so value
			// must not be null.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for GetConversationItemsResponseType, built on the shared base content.
	/// </summary>
	internal class GetConversationItemsResponseType_Serializer : ObjectSerializerBase<GetConversationItemsResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static GetConversationItemsResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			// Name and namespace are joined with a slash to form the lookup key, for example
			// "ns/Foo".
			GetConversationItemsResponseType_Serializer serializer = QNamedObjectPool<GetConversationItemsResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new GetConversationItemsResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<GetConversationItemsResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ GetConversationItemsResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, GetConversationItemsResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// Only the optional element comes from this class; the rest comes from the base
			// serializer.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for ApplyConversationActionResponseType, using the unnamed base serializer.
	/// </summary>
	internal class ApplyConversationActionResponseType_Serializer : ObjectSerializerBase<ApplyConversationActionResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static ApplyConversationActionResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			ApplyConversationActionResponseType_Serializer serializer = QNamedObjectPool<ApplyConversationActionResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new ApplyConversationActionResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<ApplyConversationActionResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ ApplyConversationActionResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			// A null name here keeps the inner serializer from writing a wrapper element.
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, ApplyConversationActionResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// Written between the conditional start and end, so the nesting stays balanced.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for GetUserConfigurationResponseType, following the same pattern.
	/// </summary>
	internal class GetUserConfigurationResponseType_Serializer : ObjectSerializerBase<GetUserConfigurationResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static GetUserConfigurationResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			// Construction and Put happen only when the lookup returns null.
			GetUserConfigurationResponseType_Serializer serializer = QNamedObjectPool<GetUserConfigurationResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new GetUserConfigurationResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<GetUserConfigurationResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ GetUserConfigurationResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, GetUserConfigurationResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// A null Value together with a null name produces no output at all.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for CreateUserConfigurationResponseType, wrapping the shared base content.
	/// </summary>
	internal class CreateUserConfigurationResponseType_Serializer : ObjectSerializerBase<CreateUserConfigurationResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static CreateUserConfigurationResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			CreateUserConfigurationResponseType_Serializer serializer = QNamedObjectPool<CreateUserConfigurationResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new CreateUserConfigurationResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<CreateUserConfigurationResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ CreateUserConfigurationResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			// The same unnamed base key as the other classes here that use the same namespace.
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, CreateUserConfigurationResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// All inner content comes from the base serializer's handling of Value.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for UpdateUserConfigurationResponseType, following the same pattern.
	/// </summary>
	internal class UpdateUserConfigurationResponseType_Serializer : ObjectSerializerBase<UpdateUserConfigurationResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static UpdateUserConfigurationResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			// The key for (null, "ns") is "ns/", because a null name concatenates as empty text.
			UpdateUserConfigurationResponseType_Serializer serializer = QNamedObjectPool<UpdateUserConfigurationResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new UpdateUserConfigurationResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<UpdateUserConfigurationResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ UpdateUserConfigurationResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, UpdateUserConfigurationResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// The shared body is nested inside the optional element opened above.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Serializer for DeleteUserConfigurationResponseType, the last class built on the shared base
	/// serializer.
	/// </summary>
	internal class DeleteUserConfigurationResponseType_Serializer : ObjectSerializerBase<DeleteUserConfigurationResponseType>
	{
		BaseResponseMessageType_Serializer m_Serializer;

		public static DeleteUserConfigurationResponseType_Serializer FromPoolOrCreate(string rename_to, string xmlns)
		{
			DeleteUserConfigurationResponseType_Serializer serializer = QNamedObjectPool<DeleteUserConfigurationResponseType_Serializer>.GetFromOrCreate(xmlns + "/" + rename_to);
			if (serializer == null)
			{
				serializer = new DeleteUserConfigurationResponseType_Serializer(rename_to, xmlns);
				QNamedObjectPool<DeleteUserConfigurationResponseType_Serializer>.Put(serializer);
			}

			return serializer;
		}

		public /*CONSTRUCTOR*/ DeleteUserConfigurationResponseType_Serializer(string rename_to, string xmlns) : base(rename_to, xmlns)
		{
			// The inner serializer is fetched once here and reused for every Write on this
			// instance.
			m_Serializer = BaseResponseMessageType_Serializer.FromPoolOrCreate(null, xmlns);
		}

		public override void Write(XmlWriter __Writer, DeleteUserConfigurationResponseType value)
		{
			if (_RenameTo != null)
				__Writer.WriteStartElement(Xml.GetPrefixFromXmlns(_Xmlns), _RenameTo, _Xmlns);

			// Delegates the body, and the end element below closes only what this method opened.
			m_Serializer.Write(__Writer, value);

			if (_RenameTo != null)
				__Writer.WriteEndElement();
		}
	}
}
