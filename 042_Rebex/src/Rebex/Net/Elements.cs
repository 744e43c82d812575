/*
 * Reads XML into request and value objects, with one parser class per target type, each derived
 * from ComplexElement<T> or ElementBase. Each class is obtained through a static Create that
 * returns the instance ElementCache already holds for that type and element name, or builds and
 * registers a new one, so parsers are reused rather than rebuilt. Each Parse runs the same loop:
 * an optional Skip after BeginRead, then a dispatch on the local name of each element or attribute
 * node. That dispatch writes a field of the passed value, reads nested children through a cached
 * child parser on a subtree reader, or hands the node to a PathElementContainer or
 * BaseRequestElement. After each node, Skip runs when AdvanceAfterItem is set, and the loop
 * repeats while ContinueRead returns true. Values are filled in place, so fields whose elements
 * are absent keep what they had.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Net
{
	/// <summary>
	/// Parses a Transition: its Condition child becomes the transition target, BasePoint goes
	/// through BasePointHelper, and any other element or attribute is passed to the path container
	/// along with the same Transition.
	/// </summary>
	internal sealed class TransitionElement : ComplexElement<Transition>
	{
		/// <summary>
		/// Obtained once in the constructor from PathElementContainer with a null key and kept for
		/// every Parse on this cached instance.
		/// </summary>
		private readonly PathElementContainer path;
		/// <summary>
		/// Reassigned on each Condition match; because Create hands out one cached instance per
		/// type and name, this field is shared by every caller of that instance.
		/// </summary>
		private TransitionTargetElement transitionTarget;

		/// <summary>
		/// Returns the instance ElementCache already holds for this type and name, or constructs
		/// one, registers it and returns it; a later call with the same name gets the registered
		/// object back when Find matches it.
		/// </summary>
		public static TransitionElement Create(string elementName)
		{
			var element = ElementCache.Find<TransitionElement>(elementName);
			if (element == null)
			{
				element = new TransitionElement(elementName);
				ElementCache.Add(element);
			}
			return element;
		}

		public TransitionElement(string elementName) : base(elementName)
		{
			this.path = PathElementContainer.GetInstance(null);
		}

		public override void Parse(XmlReader reader, Transition value)
		{
			// Set-up step shared by every parser here: if BeginRead reports true, Skip runs once
			// before any node is dispatched.
			if (BeginRead(reader))
			{
				Skip(reader);
			}
			do
			{
				// Only element and attribute nodes are dispatched; text, whitespace and end tags
				// fall through to the advance step below.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "Condition")
					{
						this.transitionTarget = TransitionTargetElement.Create("Condition");
						// The child parser reads from a subtree reader bounded to the Condition
						// element, and SkipEnd is then called on the outer reader with the same
						// name.
						value.transitionTarget = transitionTarget.Read(reader.ReadSubtree());
						SkipEnd(reader, "Condition");
					}
					else if (localName == "BasePoint")
					{
						value.basePoint = BasePointHelper.Parse(reader.ReadContentAsString());
					}
					else
					{
						// Names not matched above are not dropped: they go to the path container
						// together with the Transition being filled.
						this.path.Parse(reader, value);
					}
				}

				// AdvanceAfterItem is checked after every node, matched or not, so this Skip
				// follows each dispatch before ContinueRead decides whether to loop again.
				if (AdvanceAfterItem)
				{
					Skip(reader);
				}
			}
			while (ContinueRead(reader));
		}
	}

	/// <summary>
	/// Parses the start and end dates of a RecurrencePattern; any other name goes to the path
	/// container.
	/// </summary>
	internal sealed class EndDateRecurrenceElement : ComplexElement<RecurrencePattern>
	{
		private readonly PathElementContainer path;

		public static EndDateRecurrenceElement Create(string elementName)
		{
			var element = ElementCache.Find<EndDateRecurrenceElement>(elementName);
			if (element == null)
			{
				element = new EndDateRecurrenceElement(elementName);
				ElementCache.Add(element);
			}
			return element;
		}

		public EndDateRecurrenceElement(string elementName) : base(elementName)
		{
			this.path = PathElementContainer.GetInstance(null);
		}

		public override void Parse(XmlReader reader, RecurrencePattern value)
		{
			if (BeginRead(reader))
			{
				Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "StartDate")
					{
						// ReadContentAsDateTime expects XML Schema date-time text and throws if it
						// cannot convert it; the result is assigned as returned.
						value.startDate = reader.ReadContentAsDateTime();
					}
					else if (localName == "EndDate")
					{
						value.endDate = reader.ReadContentAsDateTime();
					}
					else
					{
						this.path.Parse(reader, value);
					}
				}

				if (AdvanceAfterItem)
				{
					Skip(reader);
				}
			}
			while (ContinueRead(reader));
		}
	}

	/// <summary>
	/// Reads the Numerator and Denominator of a Fraction as ints and stores each one exactly as
	/// read; other names go to the path container.
	/// </summary>
	internal sealed class FractionElement : ComplexElement<Fraction>
	{
		private readonly PathElementContainer path;

		public static FractionElement Create(string elementName)
		{
			var element = ElementCache.Find<FractionElement>(elementName);
			if (element == null)
			{
				element = new FractionElement(elementName);
				ElementCache.Add(element);
			}
			return element;
		}

		public FractionElement(string elementName) : base(elementName)
		{
			this.path = PathElementContainer.GetInstance(null);
		}

		public override void Parse(XmlReader reader, Fraction value)
		{
			if (BeginRead(reader))
			{
				Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "Numerator")
					{
						// ReadContentAsInt throws if the text is not a valid 32-bit integer, for
						// example 3.5 or 2147483648.
						value.numerator = reader.ReadContentAsInt();
					}
					else if (localName == "Denominator")
					{
						value.denominator = reader.ReadContentAsInt();
					}
					else
					{
						this.path.Parse(reader, value);
					}
				}

				if (AdvanceAfterItem)
				{
					Skip(reader);
				}
			}
			while (ContinueRead(reader));
		}
	}

	/// <summary>
	/// Parses an OffsetRecurrence: an integer Offset and a BasePoint converted by BasePointHelper,
	/// with the same path-container fallback as TransitionElement.
	/// </summary>
	internal sealed class OffsetRecurrenceElement : ComplexElement<OffsetRecurrence>
	{
		private readonly PathElementContainer path;

		public static OffsetRecurrenceElement Create(string elementName)
		{
			var element = ElementCache.Find<OffsetRecurrenceElement>(elementName);
			if (element == null)
			{
				element = new OffsetRecurrenceElement(elementName);
				ElementCache.Add(element);
			}
			return element;
		}

		public OffsetRecurrenceElement(string elementName) : base(elementName)
		{
			this.path = PathElementContainer.GetInstance(null);
		}

		public override void Parse(XmlReader reader, OffsetRecurrence value)
		{
			if (BeginRead(reader))
			{
				Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "Offset")
					{
						value.offset = reader.ReadContentAsInt();
					}
					else if (localName == "BasePoint")
					{
						value.basePoint = BasePointHelper.Parse(reader.ReadContentAsString());
					}
					else
					{
						this.path.Parse(reader, value);
					}
				}

				if (AdvanceAfterItem)
				{
					Skip(reader);
				}
			}
			while (ContinueRead(reader));
		}
	}

	/// <summary>
	/// Parses CreateItemParameters; unlike the path-backed parsers above it has no fallback, so
	/// element or attribute names other than the five listed leave the value untouched.
	/// </summary>
	internal sealed class CreateItemActionElement : ComplexElement<CreateItemParameters>
	{
		/// <summary>
		/// Nested parsers, reassigned from the cache each time their element appears.
		/// </summary>
		private FolderIdElement parentFolderId;
		private ItemIdElement itemId;

		public static CreateItemActionElement Create(string elementName)
		{
			var element = ElementCache.Find<CreateItemActionElement>(elementName);
			if (element == null)
			{
				element = new CreateItemActionElement(elementName);
				ElementCache.Add(element);
			}
			return element;
		}

		public CreateItemActionElement(string elementName) : base(elementName)
		{
		}

		public override void Parse(XmlReader reader, CreateItemParameters value)
		{
			if (BeginRead(reader))
			{
				Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "ParentFolderId")
					{
						this.parentFolderId = FolderIdElement.Create("ParentFolderId");
						// ParentFolderId and ItemId each go through their own cached parser on a
						// subtree reader, followed by SkipEnd on the outer reader for that name.
						value.parentFolderId = parentFolderId.Read(reader.ReadSubtree());
						SkipEnd(reader, "ParentFolderId");
					}
					else if (localName == "ItemId")
					{
						this.itemId = ItemIdElement.Create("ItemId");
						value.itemId = itemId.Read(reader.ReadSubtree());
						SkipEnd(reader, "ItemId");
					}
					else if (localName == "Data")
					{
						// A self-closing Data element leaves data unchanged; otherwise the reader
						// steps to the first child node and its Value is Base64-decoded, so
						// content AQID becomes the three bytes 1, 2, 3, and invalid Base64 makes
						// Convert.FromBase64String throw FormatException.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value2 = reader.Value;
							value.data = Convert.FromBase64String(value2);
						}
					}
					else if (localName == "CreateAction")
					{
						string value3 = reader.ReadContentAsString();
						value.createAction = CreateActionType.Parse(value3);
					}
					else if (localName == "IsAssociated")
					{
						value.isAssociated = reader.ReadContentAsBoolean();
						// isAssociatedSpecified is set only here, so it tells a parsed false apart
						// from an IsAssociated element that never appeared.
						value.isAssociatedSpecified = true;
					}
				}

				if (AdvanceAfterItem)
				{
					Skip(reader);
				}
			}
			while (ContinueRead(reader));
		}
	}

	/// <summary>
	/// Parses an ItemShape: BaseShape text through ItemInfo.Parse and an AdditionalProperties list
	/// of field paths.
	/// </summary>
	internal sealed class ItemShapeElement : ComplexElement<ItemShape>
	{
		private IndexedFieldUriElement indexedFieldURI;
		private ExtendedFieldUriElement extendedFieldURI;
		private FieldUriElement fieldURI;

		public static ItemShapeElement Create(string elementName)
		{
			var element = ElementCache.Find<ItemShapeElement>(elementName);
			if (element == null)
			{
				element = new ItemShapeElement(elementName);
				ElementCache.Add(element);
			}
			return element;
		}

		public ItemShapeElement(string elementName) : base(elementName)
		{
		}

		public override void Parse(XmlReader reader, ItemShape value)
		{
			if (BeginRead(reader))
			{
				Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "BaseShape")
					{
						// For a non-empty BaseShape the reader moves to the first child and that
						// node's Value is parsed; an empty element keeps the previous shape.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string shape = reader.Value;
							value.shape = ItemInfo.Parse(shape);
						}
					}
					else if (localName == "AdditionalProperties")
					{
						// Children are walked on a subtree reader bounded to AdditionalProperties;
						// IndexedFieldURI, ExtendedFieldURI and FieldURI entries are kept in
						// document order, and any other child adds nothing.
						XmlReader xmlReader = reader.ReadSubtree();
						List<BasePathElement> list = new List<BasePathElement>();
						while (ReadNode(xmlReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								string localName2 = xmlReader.LocalName;
								if (localName2 == "IndexedFieldURI")
								{
									this.indexedFieldURI = IndexedFieldUriElement.Create("IndexedFieldURI");
									// Each nested result is cast to BasePathElement; a result of
									// another type makes the cast throw InvalidCastException.
									list.Add((BasePathElement)indexedFieldURI.Read(xmlReader.ReadSubtree()));
									SkipEnd(reader, "IndexedFieldURI");
								}
								else if (localName2 == "ExtendedFieldURI")
								{
									this.extendedFieldURI = ExtendedFieldUriElement.Create("ExtendedFieldURI");
									list.Add((BasePathElement)extendedFieldURI.Read(xmlReader.ReadSubtree()));
									SkipEnd(reader, "ExtendedFieldURI");
								}
								else if (localName2 == "FieldURI")
								{
									this.fieldURI = FieldUriElement.Create("FieldURI");
									list.Add((BasePathElement)fieldURI.Read(xmlReader.ReadSubtree()));
									SkipEnd(reader, "FieldURI");
								}
							}
							// Skip runs on the subtree reader after every child, matched or not,
							// before ReadNode fetches the next one.
							Skip(xmlReader);
						}
						// The array replaces any earlier additionalProperties; with no recognized
						// children it is empty rather than null.
						value.additionalProperties = list.ToArray();
					}
				}

				if (AdvanceAfterItem)
				{
					Skip(reader);
				}
			}
			while (ContinueRead(reader));
		}
	}

	/// <summary>
	/// Parser for the common part of the request types below, which fetch it with a null name and
	/// call it through ParseCommon rather than through an override of Parse.
	/// </summary>
	internal sealed class BaseRequestElement : ElementBase
	{
		public static BaseRequestElement Create(string elementName)
		{
			var element = ElementCache.Find<BaseRequestElement>(elementName);
			if (element == null)
			{
				element = new BaseRequestElement(elementName);
				ElementCache.Add(element);
			}
			return element;
		}

		public BaseRequestElement(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// Drives the caller's reader itself with the BeginRead, Skip and ContinueRead sequence, so
		/// when it returns, the caller's loop continues from wherever that sequence left the
		/// reader.
		/// </summary>
		public void ParseCommon(XmlReader reader, BaseRequest value)
		{
			if (BeginRead(reader))
			{
				Skip(reader);
			}
			do
			{
				if (AdvanceAfterItem)
				{
					Skip(reader);
				}
			}
			while (ContinueRead(reader));
		}
	}

	/// <summary>
	/// Parses a SignalRequest: Timeout is kept as raw text, and every other element or attribute
	/// goes to BaseRequestElement.ParseCommon.
	/// </summary>
	internal sealed class SignalRequestElement : ComplexElement<SignalRequest>
	{
		private BaseRequestElement baseRequest;

		public static SignalRequestElement Create(string elementName)
		{
			var element = ElementCache.Find<SignalRequestElement>(elementName);
			if (element == null)
			{
				element = new SignalRequestElement(elementName);
				ElementCache.Add(element);
			}
			return element;
		}

		public SignalRequestElement(string elementName) : base(elementName)
		{
			// Fetched with a null name, as in the other request parsers in this file.
			this.baseRequest = BaseRequestElement.Create(null);
		}

		public override void Parse(XmlReader reader, SignalRequest value)
		{
			if (BeginRead(reader))
			{
				Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName != "Timeout")
					{
						baseRequest.ParseCommon(reader, value);
					}
					else
					{
						// For example, a Timeout element containing 30 stores the string 30
						// unparsed; an empty Timeout element leaves timeOut unchanged.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value2 = reader.Value;
							value.timeOut = value2;
						}
					}
				}

				if (AdvanceAfterItem)
				{
					Skip(reader);
				}
			}
			while (ContinueRead(reader));
		}
	}

	/// <summary>
	/// Parses a SignalEntity: GlobalObjectId as text, StateDefinition through a nested parser, and
	/// anything else through BaseRequestElement.ParseCommon.
	/// </summary>
	internal sealed class SignalEntityElement : ComplexElement<SignalEntity>
	{
		private BaseRequestElement baseRequest;
		/// <summary>
		/// Not set in the constructor, so it stays null until the first StateDefinition is parsed.
		/// </summary>
		private StateDefinitionElement stateDefinition;

		public static SignalEntityElement Create(string elementName)
		{
			var element = ElementCache.Find<SignalEntityElement>(elementName);
			if (element == null)
			{
				element = new SignalEntityElement(elementName);
				ElementCache.Add(element);
			}
			return element;
		}

		public SignalEntityElement(string elementName) : base(elementName)
		{
			this.baseRequest = BaseRequestElement.Create(null);
		}

		public override void Parse(XmlReader reader, SignalEntity value)
		{
			if (BeginRead(reader))
			{
				Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "GlobalObjectId")
					{
						// An empty GlobalObjectId element keeps the previous globalObjectId;
						// otherwise the first child node's Value is stored as is.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string globalObjectId = reader.Value;
							value.globalObjectId = globalObjectId;
						}
					}
					else if (localName == "StateDefinition")
					{
						this.stateDefinition = StateDefinitionElement.Create("StateDefinition");
						value.stateDefinition = stateDefinition.Read(reader.ReadSubtree());
						SkipEnd(reader, "StateDefinition");
					}
					else
					{
						this.baseRequest.ParseCommon(reader, value);
					}
				}

				if (AdvanceAfterItem)
				{
					Skip(reader);
				}
			}
			while (ContinueRead(reader));
		}
	}

	/// <summary>
	/// Handles no names of its own: every element or attribute node is passed to ParseCommon with
	/// the FilterSignalRequest.
	/// </summary>
	internal sealed class FilterSignalRequestElement : ComplexElement<FilterSignalRequest>
	{
		private BaseRequestElement baseRequest;

		public static FilterSignalRequestElement Create(string elementName)
		{
			var element = ElementCache.Find<FilterSignalRequestElement>(elementName);
			if (element == null)
			{
				element = new FilterSignalRequestElement(elementName);
				ElementCache.Add(element);
			}
			return element;
		}

		public FilterSignalRequestElement(string elementName) : base(elementName)
		{
			this.baseRequest = BaseRequestElement.Create(null);
		}

		public override void Parse(XmlReader reader, FilterSignalRequest value)
		{
			if (BeginRead(reader))
			{
				Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.baseRequest.ParseCommon(reader, value);
				}

				if (AdvanceAfterItem)
				{
					Skip(reader);
				}
			}
			while (ContinueRead(reader));
		}
	}

	/// <summary>
	/// Parses UMUserConfigurationParameters: PinInfo through a cached nested parser,
	/// UserUMMailboxPolicyGuid as raw text rather than a Guid, and other names through ParseCommon.
	/// </summary>
	internal sealed class UMUserConfigurationSignalRequestElement : ComplexElement<UMUserConfigurationParameters>
	{
		private BaseRequestElement baseRequest;
		private PinInfoElement pinInfo;

		public static UMUserConfigurationSignalRequestElement Create(string elementName)
		{
			var element = ElementCache.Find<UMUserConfigurationSignalRequestElement>(elementName);
			if (element == null)
			{
				element = new UMUserConfigurationSignalRequestElement(elementName);
				ElementCache.Add(element);
			}
			return element;
		}

		public UMUserConfigurationSignalRequestElement(string elementName) : base(elementName)
		{
			this.baseRequest = BaseRequestElement.Create(null);
		}

		public override void Parse(XmlReader reader, UMUserConfigurationParameters value)
		{
			if (BeginRead(reader))
			{
				Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "PinInfo")
					{
						this.pinInfo = PinInfoElement.Create("PinInfo");
						value.pinInfo = pinInfo.Read(reader.ReadSubtree());
						SkipEnd(reader, "PinInfo");
					}
					else if (localName == "UserUMMailboxPolicyGuid")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string userUMMailboxPolicyGuid = reader.Value;
							value.userUMMailboxPolicyGuid = userUMMailboxPolicyGuid;
						}
					}
					else
					{
						this.baseRequest.ParseCommon(reader, value);
					}
				}

				if (AdvanceAfterItem)
				{
					Skip(reader);
				}
			}
			while (ContinueRead(reader));
		}
	}

	/// <summary>
	/// Same dispatch as UMUserConfigurationSignalRequestElement, filling UMCallDataParameters
	/// instead.
	/// </summary>
	internal sealed class UMCallDataSignalRequestElement : ComplexElement<UMCallDataParameters>
	{
		private BaseRequestElement baseRequest;
		private PinInfoElement pinInfo;

		public static UMCallDataSignalRequestElement Create(string elementName)
		{
			var element = ElementCache.Find<UMCallDataSignalRequestElement>(elementName);
			if (element == null)
			{
				element = new UMCallDataSignalRequestElement(elementName);
				ElementCache.Add(element);
			}
			return element;
		}

		public UMCallDataSignalRequestElement(string elementName) : base(elementName)
		{
			this.baseRequest = BaseRequestElement.Create(null);
		}

		public override void Parse(XmlReader reader, UMCallDataParameters value)
		{
			if (BeginRead(reader))
			{
				Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "PinInfo")
					{
						this.pinInfo = PinInfoElement.Create("PinInfo");
						value.pinInfo = pinInfo.Read(reader.ReadSubtree());
						SkipEnd(reader, "PinInfo");
					}
					else if (localName == "UserUMMailboxPolicyGuid")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string userUMMailboxPolicyGuid = reader.Value;
							value.userUMMailboxPolicyGuid = userUMMailboxPolicyGuid;
						}
					}
					else
					{
						this.baseRequest.ParseCommon(reader, value);
					}
				}

				if (AdvanceAfterItem)
				{
					Skip(reader);
				}
			}
			while (ContinueRead(reader));
		}
	}

	/// <summary>
	/// Parses a KeepPropertiesRequest; only KeepProperties is handled here, and every other name
	/// goes to ParseCommon.
	/// </summary>
	internal sealed class KeepPropertiesElement : ComplexElement<KeepPropertiesRequest>
	{
		private BaseRequestElement baseRequest;

		public static KeepPropertiesElement Create(string elementName)
		{
			var element = ElementCache.Find<KeepPropertiesElement>(elementName);
			if (element == null)
			{
				element = new KeepPropertiesElement(elementName);
				ElementCache.Add(element);
			}
			return element;
		}

		public KeepPropertiesElement(string elementName) : base(elementName)
		{
			this.baseRequest = BaseRequestElement.Create(null);
		}

		public override void Parse(XmlReader reader, KeepPropertiesRequest value)
		{
			if (BeginRead(reader))
			{
				Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName != "KeepProperties")
					{
						this.baseRequest.ParseCommon(reader, value);
					}
					else
					{
						// The XML forms "1" and "0" are read as true and false; other text goes to
						// Convert.ToBoolean, which accepts only "True" or "False" in any case, with
						// surrounding spaces allowed.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value2 = reader.Value.Trim();
							// For example, text " 1 " trims to 1 and gives true, 0 gives false
							// without calling Convert.ToBoolean, and text such as yes makes
							// Convert.ToBoolean throw FormatException.
							value.keepProperties = value2 == "1"
								|| (value2 != "0" && Convert.ToBoolean(value2));
						}
					}
				}

				if (AdvanceAfterItem)
				{
					Skip(reader);
				}
			}
			while (ContinueRead(reader));
		}
	}

	/// <summary>
	/// Like FilterSignalRequestElement, it forwards every element or attribute node of a
	/// WaitingRequest to ParseCommon.
	/// </summary>
	internal sealed class WaitingElement : ComplexElement<WaitingRequest>
	{
		private BaseRequestElement baseRequest;

		public static WaitingElement Create(string elementName)
		{
			var element = ElementCache.Find<WaitingElement>(elementName);
			if (element == null)
			{
				element = new WaitingElement(elementName);
				ElementCache.Add(element);
			}
			return element;
		}

		public WaitingElement(string elementName) : base(elementName)
		{
			this.baseRequest = BaseRequestElement.Create(null);
		}

		public override void Parse(XmlReader reader, WaitingRequest value)
		{
			if (BeginRead(reader))
			{
				Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.baseRequest.ParseCommon(reader, value);
				}

				if (AdvanceAfterItem)
				{
					Skip(reader);
				}
			}
			while (ContinueRead(reader));
		}
	}
}
