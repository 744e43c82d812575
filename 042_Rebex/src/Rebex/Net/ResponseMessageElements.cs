/*
 * Reads response message elements for folder, item and attachment operations by handing every
 * child node to a GetFolderResponseMessageElement. In GetInstance, each class caches its instances
 * through ElementCache by element name. Each constructor fetches the
 * GetFolderResponseMessageElement that GetInstance returns for a null name. ReadContent walks the
 * element's children and passes each element or attribute node, with the target value, to that
 * reader, so ResponseMessages is the only member it fills. The target types must convert to
 * GetFolderResponseMessageType for those calls to compile.
 */
using System;
using System.Xml;
using Rebex;

namespace Rebex.Net
{
	/// <summary>
	/// The FindFolderResponseMessageType it fills is handed whole to
	/// GetFolderResponseMessageElement, so a FindFolder response is read exactly as a GetFolder
	/// response is.
	/// </summary>
	internal class FindFolderResponseMessageElement : XElement<FindFolderResponseMessageType>
	{
		/// <summary>
		/// Set once in the constructor and never reassigned, so every ReadContent call on this
		/// instance goes through the same reader.
		/// </summary>
		private GetFolderResponseMessageElement baseElement_;

		/// <summary>
		/// Returns the instance ElementCache holds for elementName and this type; on a miss it
		/// builds one and adds it, so a later call with the same name can reuse it.
		/// </summary>
		public static FindFolderResponseMessageElement GetInstance(string elementName)
		{
			FindFolderResponseMessageElement instance = ElementCache.Get<FindFolderResponseMessageElement>(elementName);
			if (instance == null)
			{
				instance = new FindFolderResponseMessageElement(elementName);
				ElementCache.Add(instance);
			}
			return instance;
		}

		public FindFolderResponseMessageElement(string elementName) : base(elementName)
		{
			// The null name asks GetInstance for a reader that is not tied to an element name; if
			// ElementCache has no such entry, GetInstance builds one and adds it.
			baseElement_ = GetFolderResponseMessageElement.GetInstance(null);
		}

		/// <summary>
		/// Fills value in place and returns nothing; the caller keeps value and finds
		/// ResponseMessages set if a child of that name was read.
		/// </summary>
		public override void ReadContent(XmlReader reader, FindFolderResponseMessageType value)
		{
			// The extra Advance runs only when BeginContent returns true; otherwise the loop
			// starts on the node where BeginContent left the reader.
			if (BeginContent(reader))
				Advance(reader);

			// A do-while makes the current node get examined once before MoveToNextChild is first
			// asked for the next child.
			do
			{
				// Text, whitespace and end nodes are skipped; element and attribute nodes go to
				// the delegate, whose LocalName check decides whether anything is read.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					baseElement_.ReadContent(reader, value);

				// The reader moves here only when the base class's AdvanceRequired is true; the
				// loop condition then asks MoveToNextChild whether another child follows.
				if (AdvanceRequired)
					Advance(reader);
			}
			while (MoveToNextChild(reader));
		}
	}

	/// <summary>
	/// Reads a CreateFolder response the same way: the value is passed on as a
	/// GetFolderResponseMessageType, so ResponseMessages is the only member this reader sets.
	/// </summary>
	internal class CreateFolderResponseMessageElement : XElement<CreateFolderResponseMessageType>
	{
		private GetFolderResponseMessageElement baseElement_;

		public static CreateFolderResponseMessageElement GetInstance(string elementName)
		{
			CreateFolderResponseMessageElement instance = ElementCache.Get<CreateFolderResponseMessageElement>(elementName);
			if (instance == null)
			{
				instance = new CreateFolderResponseMessageElement(elementName);
				ElementCache.Add(instance);
			}
			return instance;
		}

		public CreateFolderResponseMessageElement(string elementName) : base(elementName)
		{
			baseElement_ = GetFolderResponseMessageElement.GetInstance(null);
		}

		public override void ReadContent(XmlReader reader, CreateFolderResponseMessageType value)
		{
			if (BeginContent(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					baseElement_.ReadContent(reader, value);

				if (AdvanceRequired)
					Advance(reader);
			}
			while (MoveToNextChild(reader));
		}
	}

	internal class DeleteFolderResponseMessageElement : XElement<DeleteFolderResponseMessageType>
	{
		private GetFolderResponseMessageElement baseElement_;

		public static DeleteFolderResponseMessageElement GetInstance(string elementName)
		{
			DeleteFolderResponseMessageElement instance = ElementCache.Get<DeleteFolderResponseMessageElement>(elementName);
			if (instance == null)
			{
				instance = new DeleteFolderResponseMessageElement(elementName);
				ElementCache.Add(instance);
			}
			return instance;
		}

		public DeleteFolderResponseMessageElement(string elementName) : base(elementName)
		{
			// Each wrapper class makes this call in its own constructor, so building a
			// DeleteFolderResponseMessageElement may also create and cache the null-named reader
			// if none was cached yet.
			baseElement_ = GetFolderResponseMessageElement.GetInstance(null);
		}

		public override void ReadContent(XmlReader reader, DeleteFolderResponseMessageType value)
		{
			if (BeginContent(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					baseElement_.ReadContent(reader, value);

				if (AdvanceRequired)
					Advance(reader);
			}
			while (MoveToNextChild(reader));
		}
	}

	internal class UpdateFolderResponseMessageElement : XElement<UpdateFolderResponseMessageType>
	{
		private GetFolderResponseMessageElement baseElement_;

		/// <summary>
		/// Instances are cached per element name, so two different names give two
		/// UpdateFolderResponseMessageElement objects, each holding whatever GetInstance(null)
		/// returned when it was built.
		/// </summary>
		public static UpdateFolderResponseMessageElement GetInstance(string elementName)
		{
			UpdateFolderResponseMessageElement instance = ElementCache.Get<UpdateFolderResponseMessageElement>(elementName);
			if (instance == null)
			{
				instance = new UpdateFolderResponseMessageElement(elementName);
				ElementCache.Add(instance);
			}
			return instance;
		}

		public UpdateFolderResponseMessageElement(string elementName) : base(elementName)
		{
			baseElement_ = GetFolderResponseMessageElement.GetInstance(null);
		}

		public override void ReadContent(XmlReader reader, UpdateFolderResponseMessageType value)
		{
			if (BeginContent(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					baseElement_.ReadContent(reader, value);

				if (AdvanceRequired)
					Advance(reader);
			}
			while (MoveToNextChild(reader));
		}
	}

	internal class MoveFolderResponseMessageElement : XElement<MoveFolderResponseMessageType>
	{
		private GetFolderResponseMessageElement baseElement_;

		public static MoveFolderResponseMessageElement GetInstance(string elementName)
		{
			MoveFolderResponseMessageElement instance = ElementCache.Get<MoveFolderResponseMessageElement>(elementName);
			if (instance == null)
			{
				instance = new MoveFolderResponseMessageElement(elementName);
				ElementCache.Add(instance);
			}
			return instance;
		}

		public MoveFolderResponseMessageElement(string elementName) : base(elementName)
		{
			baseElement_ = GetFolderResponseMessageElement.GetInstance(null);
		}

		/// <summary>
		/// ResponseMessages in the MoveFolderResponseMessageType is replaced only if a
		/// ResponseMessages child is found; with no such child the value keeps what it held before.
		/// </summary>
		public override void ReadContent(XmlReader reader, MoveFolderResponseMessageType value)
		{
			if (BeginContent(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					baseElement_.ReadContent(reader, value);

				if (AdvanceRequired)
					Advance(reader);
			}
			while (MoveToNextChild(reader));
		}
	}

	internal class CopyFolderResponseMessageElement : XElement<CopyFolderResponseMessageType>
	{
		private GetFolderResponseMessageElement baseElement_;

		public static CopyFolderResponseMessageElement GetInstance(string elementName)
		{
			CopyFolderResponseMessageElement instance = ElementCache.Get<CopyFolderResponseMessageElement>(elementName);
			if (instance == null)
			{
				instance = new CopyFolderResponseMessageElement(elementName);
				ElementCache.Add(instance);
			}
			return instance;
		}

		public CopyFolderResponseMessageElement(string elementName) : base(elementName)
		{
			baseElement_ = GetFolderResponseMessageElement.GetInstance(null);
		}

		public override void ReadContent(XmlReader reader, CopyFolderResponseMessageType value)
		{
			if (BeginContent(reader))
				Advance(reader);

			// Because the condition is tested only after the body, an element with no children
			// still gets one pass; the node-type check keeps end and text nodes from reaching the
			// delegate.
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					baseElement_.ReadContent(reader, value);

				if (AdvanceRequired)
					Advance(reader);
			}
			while (MoveToNextChild(reader));
		}
	}

	/// <summary>
	/// Reads an EmptyFolder response and adds no child names of its own, relying on
	/// GetFolderResponseMessageElement for the ResponseMessages child.
	/// </summary>
	internal class EmptyFolderResponseMessageElement : XElement<EmptyFolderResponseMessageType>
	{
		private GetFolderResponseMessageElement baseElement_;

		public static EmptyFolderResponseMessageElement GetInstance(string elementName)
		{
			EmptyFolderResponseMessageElement instance = ElementCache.Get<EmptyFolderResponseMessageElement>(elementName);
			if (instance == null)
			{
				instance = new EmptyFolderResponseMessageElement(elementName);
				ElementCache.Add(instance);
			}
			return instance;
		}

		public EmptyFolderResponseMessageElement(string elementName) : base(elementName)
		{
			baseElement_ = GetFolderResponseMessageElement.GetInstance(null);
		}

		public override void ReadContent(XmlReader reader, EmptyFolderResponseMessageType value)
		{
			if (BeginContent(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					baseElement_.ReadContent(reader, value);

				if (AdvanceRequired)
					Advance(reader);
			}
			while (MoveToNextChild(reader));
		}
	}

	internal class FindItemResponseMessageElement : XElement<FindItemResponseMessageType>
	{
		private GetFolderResponseMessageElement baseElement_;

		public static FindItemResponseMessageElement GetInstance(string elementName)
		{
			FindItemResponseMessageElement instance = ElementCache.Get<FindItemResponseMessageElement>(elementName);
			if (instance == null)
			{
				instance = new FindItemResponseMessageElement(elementName);
				ElementCache.Add(instance);
			}
			return instance;
		}

		public FindItemResponseMessageElement(string elementName) : base(elementName)
		{
			baseElement_ = GetFolderResponseMessageElement.GetInstance(null);
		}

		/// <summary>
		/// Item responses reuse the folder response reader: FindItemResponseMessageType gets only
		/// what GetFolderResponseMessageElement sets, so other children are passed over.
		/// </summary>
		public override void ReadContent(XmlReader reader, FindItemResponseMessageType value)
		{
			if (BeginContent(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					baseElement_.ReadContent(reader, value);

				if (AdvanceRequired)
					Advance(reader);
			}
			while (MoveToNextChild(reader));
		}
	}

	internal class GetItemResponseMessageElement : XElement<GetItemResponseMessageType>
	{
		private GetFolderResponseMessageElement baseElement_;

		public static GetItemResponseMessageElement GetInstance(string elementName)
		{
			GetItemResponseMessageElement instance = ElementCache.Get<GetItemResponseMessageElement>(elementName);
			if (instance == null)
			{
				instance = new GetItemResponseMessageElement(elementName);
				ElementCache.Add(instance);
			}
			return instance;
		}

		public GetItemResponseMessageElement(string elementName) : base(elementName)
		{
			baseElement_ = GetFolderResponseMessageElement.GetInstance(null);
		}

		public override void ReadContent(XmlReader reader, GetItemResponseMessageType value)
		{
			if (BeginContent(reader))
				Advance(reader);

			do
			{
				// Attribute nodes are forwarded along with elements, and the delegate compares
				// their LocalName exactly as it does for elements.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					baseElement_.ReadContent(reader, value);

				if (AdvanceRequired)
					Advance(reader);
			}
			while (MoveToNextChild(reader));
		}
	}

	internal class CreateItemResponseMessageElement : XElement<CreateItemResponseMessageType>
	{
		private GetFolderResponseMessageElement baseElement_;

		public static CreateItemResponseMessageElement GetInstance(string elementName)
		{
			CreateItemResponseMessageElement instance = ElementCache.Get<CreateItemResponseMessageElement>(elementName);
			if (instance == null)
			{
				instance = new CreateItemResponseMessageElement(elementName);
				ElementCache.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// The element name goes to the XElement base constructor, which runs first; the delegate
		/// reader is fetched afterwards and kept for the life of this instance.
		/// </summary>
		public CreateItemResponseMessageElement(string elementName) : base(elementName)
		{
			baseElement_ = GetFolderResponseMessageElement.GetInstance(null);
		}

		public override void ReadContent(XmlReader reader, CreateItemResponseMessageType value)
		{
			if (BeginContent(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					baseElement_.ReadContent(reader, value);

				if (AdvanceRequired)
					Advance(reader);
			}
			while (MoveToNextChild(reader));
		}
	}

	internal class UpdateItemResponseMessageElement : XElement<UpdateItemResponseMessageType>
	{
		private GetFolderResponseMessageElement baseElement_;

		/// <summary>
		/// On a cache miss the new instance is added before it is returned, so a later
		/// ElementCache.Get with the same name can find it.
		/// </summary>
		public static UpdateItemResponseMessageElement GetInstance(string elementName)
		{
			UpdateItemResponseMessageElement instance = ElementCache.Get<UpdateItemResponseMessageElement>(elementName);
			if (instance == null)
			{
				instance = new UpdateItemResponseMessageElement(elementName);
				ElementCache.Add(instance);
			}
			return instance;
		}

		public UpdateItemResponseMessageElement(string elementName) : base(elementName)
		{
			baseElement_ = GetFolderResponseMessageElement.GetInstance(null);
		}

		public override void ReadContent(XmlReader reader, UpdateItemResponseMessageType value)
		{
			if (BeginContent(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					baseElement_.ReadContent(reader, value);

				if (AdvanceRequired)
					Advance(reader);
			}
			while (MoveToNextChild(reader));
		}
	}

	internal class DeleteItemResponseMessageElement : XElement<DeleteItemResponseMessageType>
	{
		private GetFolderResponseMessageElement baseElement_;

		public static DeleteItemResponseMessageElement GetInstance(string elementName)
		{
			DeleteItemResponseMessageElement instance = ElementCache.Get<DeleteItemResponseMessageElement>(elementName);
			if (instance == null)
			{
				instance = new DeleteItemResponseMessageElement(elementName);
				ElementCache.Add(instance);
			}
			return instance;
		}

		public DeleteItemResponseMessageElement(string elementName) : base(elementName)
		{
			baseElement_ = GetFolderResponseMessageElement.GetInstance(null);
		}

		public override void ReadContent(XmlReader reader, DeleteItemResponseMessageType value)
		{
			if (BeginContent(reader))
				Advance(reader);

			do
			{
				// The same value object is passed on every pass, so a later ResponseMessages child
				// overwrites an earlier one; with two such children, the second one's content
				// remains.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					baseElement_.ReadContent(reader, value);

				if (AdvanceRequired)
					Advance(reader);
			}
			while (MoveToNextChild(reader));
		}
	}

	/// <summary>
	/// Reads a MoveItem response into MoveItemResponseMessageType; apart from the generic argument
	/// and type names, its members match those of the other wrappers here.
	/// </summary>
	internal class MoveItemResponseMessageElement : XElement<MoveItemResponseMessageType>
	{
		private GetFolderResponseMessageElement baseElement_;

		public static MoveItemResponseMessageElement GetInstance(string elementName)
		{
			MoveItemResponseMessageElement instance = ElementCache.Get<MoveItemResponseMessageElement>(elementName);
			if (instance == null)
			{
				instance = new MoveItemResponseMessageElement(elementName);
				ElementCache.Add(instance);
			}
			return instance;
		}

		public MoveItemResponseMessageElement(string elementName) : base(elementName)
		{
			baseElement_ = GetFolderResponseMessageElement.GetInstance(null);
		}

		public override void ReadContent(XmlReader reader, MoveItemResponseMessageType value)
		{
			if (BeginContent(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					baseElement_.ReadContent(reader, value);

				if (AdvanceRequired)
					Advance(reader);
			}
			while (MoveToNextChild(reader));
		}
	}

	internal class CopyItemResponseMessageElement : XElement<CopyItemResponseMessageType>
	{
		private GetFolderResponseMessageElement baseElement_;

		public static CopyItemResponseMessageElement GetInstance(string elementName)
		{
			CopyItemResponseMessageElement instance = ElementCache.Get<CopyItemResponseMessageElement>(elementName);
			if (instance == null)
			{
				instance = new CopyItemResponseMessageElement(elementName);
				ElementCache.Add(instance);
			}
			return instance;
		}

		public CopyItemResponseMessageElement(string elementName) : base(elementName)
		{
			baseElement_ = GetFolderResponseMessageElement.GetInstance(null);
		}

		public override void ReadContent(XmlReader reader, CopyItemResponseMessageType value)
		{
			// This wrapper keeps no per-call state of its own, so one cached instance can be given
			// many values in turn; everything read goes into the value argument.
			if (BeginContent(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					baseElement_.ReadContent(reader, value);

				if (AdvanceRequired)
					Advance(reader);
			}
			while (MoveToNextChild(reader));
		}
	}

	internal class SendItemResponseMessageElement : XElement<SendItemResponseMessageType>
	{
		private GetFolderResponseMessageElement baseElement_;

		public static SendItemResponseMessageElement GetInstance(string elementName)
		{
			SendItemResponseMessageElement instance = ElementCache.Get<SendItemResponseMessageElement>(elementName);
			if (instance == null)
			{
				instance = new SendItemResponseMessageElement(elementName);
				ElementCache.Add(instance);
			}
			return instance;
		}

		public SendItemResponseMessageElement(string elementName) : base(elementName)
		{
			baseElement_ = GetFolderResponseMessageElement.GetInstance(null);
		}

		public override void ReadContent(XmlReader reader, SendItemResponseMessageType value)
		{
			if (BeginContent(reader))
				Advance(reader);

			do
			{
				// Only the node type is checked here, not the name; whether a child is the
				// ResponseMessages element is decided entirely by the delegate.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					baseElement_.ReadContent(reader, value);

				if (AdvanceRequired)
					Advance(reader);
			}
			while (MoveToNextChild(reader));
		}
	}

	/// <summary>
	/// Attachment responses take the same path as folder and item responses:
	/// GetAttachmentResponseMessageType is read through GetFolderResponseMessageElement, which sets
	/// ResponseMessages from the matching child.
	/// </summary>
	internal class GetAttachmentResponseMessageElement : XElement<GetAttachmentResponseMessageType>
	{
		private GetFolderResponseMessageElement baseElement_;

		public static GetAttachmentResponseMessageElement GetInstance(string elementName)
		{
			GetAttachmentResponseMessageElement instance = ElementCache.Get<GetAttachmentResponseMessageElement>(elementName);
			if (instance == null)
			{
				instance = new GetAttachmentResponseMessageElement(elementName);
				ElementCache.Add(instance);
			}
			return instance;
		}

		public GetAttachmentResponseMessageElement(string elementName) : base(elementName)
		{
			baseElement_ = GetFolderResponseMessageElement.GetInstance(null);
		}

		public override void ReadContent(XmlReader reader, GetAttachmentResponseMessageType value)
		{
			if (BeginContent(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					baseElement_.ReadContent(reader, value);

				if (AdvanceRequired)
					Advance(reader);
			}
			while (MoveToNextChild(reader));
		}
	}

	internal class CreateAttachmentResponseMessageElement : XElement<CreateAttachmentResponseMessageType>
	{
		private GetFolderResponseMessageElement baseElement_;

		public static CreateAttachmentResponseMessageElement GetInstance(string elementName)
		{
			CreateAttachmentResponseMessageElement instance = ElementCache.Get<CreateAttachmentResponseMessageElement>(elementName);
			if (instance == null)
			{
				instance = new CreateAttachmentResponseMessageElement(elementName);
				ElementCache.Add(instance);
			}
			return instance;
		}

		public CreateAttachmentResponseMessageElement(string elementName) : base(elementName)
		{
			baseElement_ = GetFolderResponseMessageElement.GetInstance(null);
		}

		/// <summary>
		/// An exception thrown while a child is read passes out of this method unhandled;
		/// ResponseMessages keeps its earlier value, because it is assigned only after ReadValue
		/// returns.
		/// </summary>
		public override void ReadContent(XmlReader reader, CreateAttachmentResponseMessageType value)
		{
			if (BeginContent(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					baseElement_.ReadContent(reader, value);

				if (AdvanceRequired)
					Advance(reader);
			}
			while (MoveToNextChild(reader));
		}
	}

	internal class DeleteAttachmentResponseMessageElement : XElement<DeleteAttachmentResponseMessageType>
	{
		private GetFolderResponseMessageElement baseElement_;

		public static DeleteAttachmentResponseMessageElement GetInstance(string elementName)
		{
			DeleteAttachmentResponseMessageElement instance = ElementCache.Get<DeleteAttachmentResponseMessageElement>(elementName);
			if (instance == null)
			{
				instance = new DeleteAttachmentResponseMessageElement(elementName);
				ElementCache.Add(instance);
			}
			return instance;
		}

		public DeleteAttachmentResponseMessageElement(string elementName) : base(elementName)
		{
			baseElement_ = GetFolderResponseMessageElement.GetInstance(null);
		}

		public override void ReadContent(XmlReader reader, DeleteAttachmentResponseMessageType value)
		{
			if (BeginContent(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					baseElement_.ReadContent(reader, value);

				// When AdvanceRequired is false no advance happens here, and the move to the next
				// child is left to MoveToNextChild in the loop condition.
				if (AdvanceRequired)
					Advance(reader);
			}
			while (MoveToNextChild(reader));
		}
	}
}
