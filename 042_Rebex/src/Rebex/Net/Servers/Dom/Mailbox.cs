/*
 * Readers that fill the search-restriction and notification-event objects from XML, one class per
 * element type. Each Read first handles an empty start tag, then loops over the current node and
 * the following tags, switching on the local name. Simple values are read from the text node after
 * the start tag, and nested elements are handed to the matching reader through ReadSubtree. Names
 * a class does not list are passed, with the same message, to the reader for its base type, so
 * inherited fields are filled there. Every reader is obtained through GetInstance, which reuses
 * instances registered in XmlReaderRepository by name.
 */
using System;
using System.Xml;
using System.Collections.Generic;

// ReSharper disable PossibleNullReferenceException
// ReSharper disable PossibleInvalidOperationException
// ReSharper disable UnusedMember.Global
// ReSharper disable ConvertIfStatementToSwitchStatement
// ReSharper disable InvertIf

namespace Rebex.Net.Servers.Dom
{
	/// <summary>
	/// Reads an Excludes restriction: one of three field-path elements becomes Item, Bitmask is
	/// read by its own reader, and other children fall through to the general search-expression
	/// reader.
	/// </summary>
	internal class ExcludesXmlReader : ElementXmlReader<Ews.Excludes>
	{
		private SearchExpressionXmlReader m_searchExpression;
		private IndexedFieldURIXmlReader m_indexedFieldURI;
		private ExtendedFieldURIXmlReader m_extendedFieldURI;
		private FieldURIXmlReader m_fieldURI;
		private ExcludesValueXmlReader m_bitmask;

		/// <summary>
		/// Looks up a registered reader of this type under name; on a miss it builds one and adds
		/// it, so repeated calls with the same name share one instance and its fields.
		/// </summary>
		public static ExcludesXmlReader GetInstance(string name)
		{
			var wr = XmlReaderRepository.GetReader<ExcludesXmlReader>(name);
			if (null == wr)
			{
				wr = new ExcludesXmlReader(name);
				XmlReaderRepository.AddReader(wr);
			}

			return wr;
		}

		public ExcludesXmlReader(string name) : base(name)
		{
			// The base-type reader is requested with a null name and kept for the life of this
			// instance; the child readers below are instead looked up each time a matching element
			// appears.
			m_searchExpression = SearchExpressionXmlReader.GetInstance(null);
		}

		public override void Read(XmlReader reader, Ews.Excludes message)
		{
			// An empty start tag such as <Excludes/> has no children, so the reader is advanced
			// once before the loop examines any node.
			if (IsEmptyElementTag(reader))
			{
				MoveNext(reader);
			}

			do
			{
				// Attribute nodes are accepted alongside elements, so a listed name may come from
				// either; text and other node types fall straight through to the advance step.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// IndexedFieldURI, ExtendedFieldURI and FieldURI all assign Item, so if
						// more than one appears the last one read is kept.
						case @"IndexedFieldURI":
							{
								m_indexedFieldURI = IndexedFieldURIXmlReader.GetInstance("IndexedFieldURI");
								// The subtree reader limits the child reader to this element and
								// its descendants; TryReadEndTag is then called on the outer
								// reader for the closing tag of the same name.
								message.Item = m_indexedFieldURI.Read(reader.ReadSubtree());

								TryReadEndTag(reader, @"IndexedFieldURI");
								break;
							}
						case @"ExtendedFieldURI":
							{
								m_extendedFieldURI = ExtendedFieldURIXmlReader.GetInstance("ExtendedFieldURI");
								message.Item = m_extendedFieldURI.Read(reader.ReadSubtree());

								TryReadEndTag(reader, @"ExtendedFieldURI");
								break;
							}
						case @"FieldURI":
							{
								m_fieldURI = FieldURIXmlReader.GetInstance("FieldURI");
								message.Item = m_fieldURI.Read(reader.ReadSubtree());

								TryReadEndTag(reader, @"FieldURI");
								break;
							}
						case @"Bitmask":
							{
								m_bitmask = ExcludesValueXmlReader.GetInstance("Bitmask");
								message.Bitmask = m_bitmask.Read(reader.ReadSubtree());

								TryReadEndTag(reader, @"Bitmask");
								break;
							}
						default:
							{
								// Elements outside the four cases, such as those declared on the
								// base search-expression type, are read into the same Excludes
								// object by the shared reader.
								m_searchExpression.ReadSearchExpression(reader, message);

								break;
							}
					}
				}

				// IsNode decides whether the loop advances here; TryReadNextTag then decides
				// whether another tag remains, and the loop ends when it returns false.
				if (IsNode)
				{
					MoveNext(reader);
				}
			} while (TryReadNextTag(reader));
		}
	}

	/// <summary>
	/// Reads the value of an Excludes bitmask: only a node named Value is used, and everything else
	/// is skipped.
	/// </summary>
	internal class ExcludesValueXmlReader : ElementXmlReader<Ews.ExcludesValue>
	{
		public static ExcludesValueXmlReader GetInstance(string name)
		{
			var wr = XmlReaderRepository.GetReader<ExcludesValueXmlReader>(name);
			if (null == wr)
			{
				wr = new ExcludesValueXmlReader(name);
				XmlReaderRepository.AddReader(wr);
			}
			return wr;
		}

		public ExcludesValueXmlReader(string name) : base(name)
		{
		}

		public override void Read(XmlReader reader, Ews.ExcludesValue message)
		{
			if (IsEmptyElementTag(reader))
			{
				MoveNext(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Value")
					{
						// On the Value attribute, ReadContentAsString returns the attribute text
						// as-is, with no numeric parsing; a later Value node overwrites it.
						message.Value = reader.ReadContentAsString();
					}
				}

				if (IsNode)
				{
					MoveNext(reader);
				}
			} while (TryReadNextTag(reader));
		}
	}

	/// <summary>
	/// Reads an Exists restriction, which names a field through one of three field-path elements
	/// and has no bitmask; other children go to the search-expression reader.
	/// </summary>
	internal class ExistsXmlReader : ElementXmlReader<Ews.Exists>
	{
		private SearchExpressionXmlReader m_searchExpression;
		private IndexedFieldURIXmlReader m_indexedFieldURI;
		private FieldURIXmlReader m_fieldURI;
		private ExtendedFieldURIXmlReader m_extendedFieldURI;

		public static ExistsXmlReader GetInstance(string name)
		{
			var wr = XmlReaderRepository.GetReader<ExistsXmlReader>(name);
			if (null == wr)
			{
				wr = new ExistsXmlReader(name);
				XmlReaderRepository.AddReader(wr);
			}
			return wr;
		}

		public ExistsXmlReader(string name) : base(name)
		{
			m_searchExpression = SearchExpressionXmlReader.GetInstance(null);
		}

		public override void Read(XmlReader reader, Ews.Exists message)
		{
			if (IsEmptyElementTag(reader))
			{
				MoveNext(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case @"IndexedFieldURI":
							{
								m_indexedFieldURI = IndexedFieldURIXmlReader.GetInstance("IndexedFieldURI");
								// Each of the three field-path cases assigns Item, so Item ends up
								// holding whichever of them came last.
								message.Item = m_indexedFieldURI.Read(reader.ReadSubtree());

								TryReadEndTag(reader, @"IndexedFieldURI");
								break;
							}
						case @"FieldURI":
							{
								m_fieldURI = FieldURIXmlReader.GetInstance("FieldURI");
								message.Item = m_fieldURI.Read(reader.ReadSubtree());

								TryReadEndTag(reader, @"FieldURI");
								break;
							}
						case @"ExtendedFieldURI":
							{
								m_extendedFieldURI = ExtendedFieldURIXmlReader.GetInstance("ExtendedFieldURI");
								message.Item = m_extendedFieldURI.Read(reader.ReadSubtree());

								TryReadEndTag(reader, @"ExtendedFieldURI");
								break;
							}
						default:
							{
								m_searchExpression.ReadSearchExpression(reader, message);
								break;
							}
					}
				}

				if (IsNode)
				{
					MoveNext(reader);
				}
			} while (TryReadNextTag(reader));
		}
	}

	/// <summary>
	/// Shared reader for the two-operand comparisons: the field being compared fills Item and the
	/// right-hand side fills FieldURIOrConstant. Each comparison reader passes its own message to
	/// ReadTwoOperandExpression.
	/// </summary>
	internal class TwoOperandExpressionXmlReader : BaseTwoOperandExpressionXmlReader
	{
		private SearchExpressionXmlReader m_searchExpression;
		private FieldURIXmlReader m_fieldURI;
		private IndexedFieldURIXmlReader m_indexedFieldURI;
		private ExtendedFieldURIXmlReader m_extendedFieldURI;
		private FieldURIOrConstantXmlReader m_fieldURIOrConstant;

		public static TwoOperandExpressionXmlReader GetInstance(string name)
		{
			var wr = XmlReaderRepository.GetReader<TwoOperandExpressionXmlReader>(name);
			if (null == wr)
			{
				wr = new TwoOperandExpressionXmlReader(name);
				XmlReaderRepository.AddReader(wr);
			}
			return wr;
		}

		public TwoOperandExpressionXmlReader(string name) : base(name)
		{
			m_searchExpression = SearchExpressionXmlReader.GetInstance(null);
		}

		/// <summary>
		/// Example: for &lt;IsEqualTo&gt;&lt;FieldURI
		/// .../&gt;&lt;FieldURIOrConstant&gt;&lt;Constant
		/// .../&gt;&lt;/FieldURIOrConstant&gt;&lt;/IsEqualTo&gt;, the FieldURI case sets Item and
		/// the FieldURIOrConstant case sets the right-hand operand from the second child.
		/// </summary>
		public void ReadTwoOperandExpression(XmlReader reader, Ews.TwoOperandExpression message)
		{
			if (IsEmptyElementTag(reader))
			{
				MoveNext(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case @"FieldURI":
							{
								m_fieldURI = FieldURIXmlReader.GetInstance("FieldURI");
								message.Item = m_fieldURI.Read(reader.ReadSubtree());

								TryReadEndTag(reader, @"FieldURI");
								break;
							}
						case @"IndexedFieldURI":
							{
								m_indexedFieldURI = IndexedFieldURIXmlReader.GetInstance("IndexedFieldURI");
								message.Item = m_indexedFieldURI.Read(reader.ReadSubtree());

								TryReadEndTag(reader, @"IndexedFieldURI");
								break;
							}
						case @"ExtendedFieldURI":
							{
								m_extendedFieldURI = ExtendedFieldURIXmlReader.GetInstance("ExtendedFieldURI");
								message.Item = m_extendedFieldURI.Read(reader.ReadSubtree());

								TryReadEndTag(reader, @"ExtendedFieldURI");
								break;
							}
						case @"FieldURIOrConstant":
							{
								m_fieldURIOrConstant = FieldURIOrConstantXmlReader.GetInstance("FieldURIOrConstant");
								// The right-hand side has its own reader because it may hold a
								// constant or another field path.
								message.FieldURIOrConstant = m_fieldURIOrConstant.Read(reader.ReadSubtree());

								TryReadEndTag(reader, @"FieldURIOrConstant");
								break;
							}
						default:
							{
								// Names not handled here, including any base search-expression
								// elements, are read into the same message by the
								// search-expression reader.
								m_searchExpression.ReadSearchExpression(reader, message);
								break;
							}
					}
				}

				if (IsNode)
				{
					MoveNext(reader);
				}
			} while (TryReadNextTag(reader));
		}
	}

	/// <summary>
	/// Reads IsEqualTo by forwarding every element or attribute node to the shared two-operand
	/// reader. The same pattern is used by IsNotEqualTo, IsGreaterThan, IsGreaterThanOrEqualTo,
	/// IsLessThan and IsLessThanOrEqualTo below.
	/// </summary>
	internal class IsEqualToXmlReader : ElementXmlReader<Ews.IsEqualTo>
	{
		private TwoOperandExpressionXmlReader m_twoOperandExpression;

		public static IsEqualToXmlReader GetInstance(string name)
		{
			var wr = XmlReaderRepository.GetReader<IsEqualToXmlReader>(name);
			if (null == wr)
			{
				wr = new IsEqualToXmlReader(name);
				XmlReaderRepository.AddReader(wr);
			}
			return wr;
		}

		public IsEqualToXmlReader(string name) : base(name)
		{
			// Each comparison reader asks for the two-operand reader under a null name, so each
			// gets whatever instance is registered under that name.
			m_twoOperandExpression = TwoOperandExpressionXmlReader.GetInstance(null);
		}

		public override void Read(XmlReader reader, Ews.IsEqualTo message)
		{
			if (IsEmptyElementTag(reader))
			{
				MoveNext(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// The comparison adds no fields of its own, so there is no switch; the
					// two-operand reader decides what each child name means.
					m_twoOperandExpression.ReadTwoOperandExpression(reader, message);
				}

				if (IsNode)
				{
					MoveNext(reader);
				}
			} while (TryReadNextTag(reader));
		}
	}

	/// <summary>
	/// Reads the right-hand operand of a comparison, which is either a Constant or one of three
	/// field-path forms; all four write Item, so only the last one read is kept.
	/// </summary>
	internal class FieldURIOrConstantXmlReader : ElementXmlReader<Ews.FieldURIOrConstant>
	{
		private ConstantValueXmlReader m_constant;
		private ExtendedFieldURIXmlReader m_extendedFieldURI;
		private IndexedFieldURIXmlReader m_indexedFieldURI;
		private FieldURIXmlReader m_fieldURI;

		public static FieldURIOrConstantXmlReader GetInstance(string name)
		{
			var wr = XmlReaderRepository.GetReader<FieldURIOrConstantXmlReader>(name);
			if (null == wr)
			{
				wr = new FieldURIOrConstantXmlReader(name);
				XmlReaderRepository.AddReader(wr);
			}
			return wr;
		}

		public FieldURIOrConstantXmlReader(string name) : base(name)
		{
		}

		public override void Read(XmlReader reader, Ews.FieldURIOrConstant message)
		{
			if (IsEmptyElementTag(reader))
			{
				MoveNext(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// With no default case, a child with any other name is ignored and the loop
					// simply advances past it.
					switch (reader.LocalName)
					{
						case @"Constant":
							{
								m_constant = ConstantValueXmlReader.GetInstance("Constant");
								message.Item = m_constant.Read(reader.ReadSubtree());

								TryReadEndTag(reader, @"Constant");
								break;
							}
						case @"ExtendedFieldURI":
							{
								m_extendedFieldURI = ExtendedFieldURIXmlReader.GetInstance("ExtendedFieldURI");
								message.Item = m_extendedFieldURI.Read(reader.ReadSubtree());

								TryReadEndTag(reader, @"ExtendedFieldURI");
								break;
							}
						case @"IndexedFieldURI":
							{
								m_indexedFieldURI = IndexedFieldURIXmlReader.GetInstance("IndexedFieldURI");
								message.Item = m_indexedFieldURI.Read(reader.ReadSubtree());

								TryReadEndTag(reader, @"IndexedFieldURI");
								break;
							}
						case @"FieldURI":
							{
								m_fieldURI = FieldURIXmlReader.GetInstance("FieldURI");
								message.Item = m_fieldURI.Read(reader.ReadSubtree());

								TryReadEndTag(reader, @"FieldURI");
								break;
							}
					}
				}

				if (IsNode)
				{
					MoveNext(reader);
				}
			} while (TryReadNextTag(reader));
		}
	}

	/// <summary>
	/// Same forwarding as IsEqualToXmlReader, for IsNotEqualTo.
	/// </summary>
	internal class IsNotEqualToXmlReader : ElementXmlReader<Ews.IsNotEqualTo>
	{
		private TwoOperandExpressionXmlReader m_twoOperandExpression;

		public static IsNotEqualToXmlReader GetInstance(string name)
		{
			var wr = XmlReaderRepository.GetReader<IsNotEqualToXmlReader>(name);
			if (null == wr)
			{
				wr = new IsNotEqualToXmlReader(name);
				XmlReaderRepository.AddReader(wr);
			}
			return wr;
		}

		public IsNotEqualToXmlReader(string name) : base(name)
		{
			m_twoOperandExpression = TwoOperandExpressionXmlReader.GetInstance(null);
		}

		public override void Read(XmlReader reader, Ews.IsNotEqualTo message)
		{
			if (IsEmptyElementTag(reader))
			{
				MoveNext(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					m_twoOperandExpression.ReadTwoOperandExpression(reader, message);
				}

				if (IsNode)
				{
					MoveNext(reader);
				}
			} while (TryReadNextTag(reader));
		}
	}

	/// <summary>
	/// Same forwarding as IsEqualToXmlReader, for IsGreaterThan.
	/// </summary>
	internal class IsGreaterThanXmlReader : ElementXmlReader<Ews.IsGreaterThan>
	{
		private TwoOperandExpressionXmlReader m_twoOperandExpression;

		public static IsGreaterThanXmlReader GetInstance(string name)
		{
			var wr = XmlReaderRepository.GetReader<IsGreaterThanXmlReader>(name);
			if (null == wr)
			{
				wr = new IsGreaterThanXmlReader(name);
				XmlReaderRepository.AddReader(wr);
			}
			return wr;
		}

		public IsGreaterThanXmlReader(string name) : base(name)
		{
			m_twoOperandExpression = TwoOperandExpressionXmlReader.GetInstance(null);
		}

		public override void Read(XmlReader reader, Ews.IsGreaterThan message)
		{
			if (IsEmptyElementTag(reader))
			{
				MoveNext(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					m_twoOperandExpression.ReadTwoOperandExpression(reader, message);
				}

				if (IsNode)
				{
					MoveNext(reader);
				}
			} while (TryReadNextTag(reader));
		}
	}

	/// <summary>
	/// Same forwarding as IsEqualToXmlReader, for IsGreaterThanOrEqualTo.
	/// </summary>
	internal class IsGreaterThanOrEqualToXmlReader : ElementXmlReader<Ews.IsGreaterThanOrEqualTo>
	{
		private TwoOperandExpressionXmlReader m_twoOperandExpression;

		public static IsGreaterThanOrEqualToXmlReader GetInstance(string name)
		{
			var wr = XmlReaderRepository.GetReader<IsGreaterThanOrEqualToXmlReader>(name);
			if (null == wr)
			{
				wr = new IsGreaterThanOrEqualToXmlReader(name);
				XmlReaderRepository.AddReader(wr);
			}
			return wr;
		}

		public IsGreaterThanOrEqualToXmlReader(string name) : base(name)
		{
			m_twoOperandExpression = TwoOperandExpressionXmlReader.GetInstance(null);
		}

		public override void Read(XmlReader reader, Ews.IsGreaterThanOrEqualTo message)
		{
			if (IsEmptyElementTag(reader))
			{
				MoveNext(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					m_twoOperandExpression.ReadTwoOperandExpression(reader, message);
				}

				if (IsNode)
				{
					MoveNext(reader);
				}
			} while (TryReadNextTag(reader));
		}
	}

	/// <summary>
	/// Same forwarding as IsEqualToXmlReader, for IsLessThan.
	/// </summary>
	internal class IsLessThanXmlReader : ElementXmlReader<Ews.IsLessThan>
	{
		private TwoOperandExpressionXmlReader m_twoOperandExpression;

		public static IsLessThanXmlReader GetInstance(string name)
		{
			var wr = XmlReaderRepository.GetReader<IsLessThanXmlReader>(name);
			if (null == wr)
			{
				wr = new IsLessThanXmlReader(name);
				XmlReaderRepository.AddReader(wr);
			}
			return wr;
		}

		public IsLessThanXmlReader(string name) : base(name)
		{
			m_twoOperandExpression = TwoOperandExpressionXmlReader.GetInstance(null);
		}

		public override void Read(XmlReader reader, Ews.IsLessThan message)
		{
			if (IsEmptyElementTag(reader))
			{
				MoveNext(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					m_twoOperandExpression.ReadTwoOperandExpression(reader, message);
				}

				if (IsNode)
				{
					MoveNext(reader);
				}
			} while (TryReadNextTag(reader));
		}
	}

	/// <summary>
	/// Same forwarding as IsEqualToXmlReader, for IsLessThanOrEqualTo.
	/// </summary>
	internal class IsLessThanOrEqualToXmlReader : ElementXmlReader<Ews.IsLessThanOrEqualTo>
	{
		private TwoOperandExpressionXmlReader m_twoOperandExpression;

		public static IsLessThanOrEqualToXmlReader GetInstance(string name)
		{
			var wr = XmlReaderRepository.GetReader<IsLessThanOrEqualToXmlReader>(name);
			if (null == wr)
			{
				wr = new IsLessThanOrEqualToXmlReader(name);
				XmlReaderRepository.AddReader(wr);
			}
			return wr;
		}

		public IsLessThanOrEqualToXmlReader(string name) : base(name)
		{
			m_twoOperandExpression = TwoOperandExpressionXmlReader.GetInstance(null);
		}

		public override void Read(XmlReader reader, Ews.IsLessThanOrEqualTo message)
		{
			if (IsEmptyElementTag(reader))
			{
				MoveNext(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					m_twoOperandExpression.ReadTwoOperandExpression(reader, message);
				}

				if (IsNode)
				{
					MoveNext(reader);
				}
			} while (TryReadNextTag(reader));
		}
	}

	/// <summary>
	/// Reads an And restriction by passing every element or attribute node, with the same message,
	/// to the shared multiple-operand boolean-expression reader; this class adds no fields.
	/// </summary>
	internal class AndXmlReader : ElementXmlReader<Ews.And>
	{
		private MultipleOperandBooleanExpressionXmlReader m_multipleOperandBooleanExpression;

		public static AndXmlReader GetInstance(string name)
		{
			var wr = XmlReaderRepository.GetReader<AndXmlReader>(name);
			if (null == wr)
			{
				wr = new AndXmlReader(name);
				XmlReaderRepository.AddReader(wr);
			}
			return wr;
		}

		public AndXmlReader(string name) : base(name)
		{
			m_multipleOperandBooleanExpression = MultipleOperandBooleanExpressionXmlReader.GetInstance(null);
		}

		public override void Read(XmlReader reader, Ews.And message)
		{
			if (IsEmptyElementTag(reader))
			{
				MoveNext(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					m_multipleOperandBooleanExpression.ReadMultipleOperandBooleanExpression(reader, message);
				}

				if (IsNode)
				{
					MoveNext(reader);
				}
			} while (TryReadNextTag(reader));
		}
	}

	/// <summary>
	/// Reads a BaseFolderId that may wrap a FolderId child; any other child is skipped without
	/// error.
	/// </summary>
	internal class BaseFolderIdXmlReader : ElementXmlReader<Ews.BaseFolderId>
	{
		private FolderIdXmlReader m_folderId;

		public static BaseFolderIdXmlReader GetInstance(string name)
		{
			var wr = XmlReaderRepository.GetReader<BaseFolderIdXmlReader>(name);
			if (null == wr)
			{
				wr = new BaseFolderIdXmlReader(name);
				XmlReaderRepository.AddReader(wr);
			}
			return wr;
		}

		public BaseFolderIdXmlReader(string name) : base(name)
		{
		}

		public override void Read(XmlReader reader, Ews.BaseFolderId message)
		{
			if (IsEmptyElementTag(reader))
			{
				MoveNext(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "FolderId")
					{
						m_folderId = FolderIdXmlReader.GetInstance("FolderId");
						// The FolderId reader is looked up by the name FolderId each time one
						// appears, and its result replaces any earlier FolderId.
						message.FolderId = m_folderId.Read(reader.ReadSubtree());

						TryReadEndTag(reader, @"FolderId");
					}
				}

				if (IsNode)
				{
					MoveNext(reader);
				}
			} while (TryReadNextTag(reader));
		}
	}

	/// <summary>
	/// Reads a GetEvents response: a Notification child is parsed into message.Notification, and
	/// every other child is treated as a common response element.
	/// </summary>
	internal class GetEventsResponseXmlReader : ElementXmlReader<Ews.GetEventsResponse>
	{
		private ResponseMessageXmlReader m_responseMessage;
		private NotificationXmlReader m_notification;

		public static GetEventsResponseXmlReader GetInstance(string name)
		{
			var wr = XmlReaderRepository.GetReader<GetEventsResponseXmlReader>(name);
			if (null == wr)
			{
				wr = new GetEventsResponseXmlReader(name);
				XmlReaderRepository.AddReader(wr);
			}
			return wr;
		}

		public GetEventsResponseXmlReader(string name) : base(name)
		{
			m_responseMessage = ResponseMessageXmlReader.GetInstance(null);
		}

		public override void Read(XmlReader reader, Ews.GetEventsResponse message)
		{
			if (IsEmptyElementTag(reader))
			{
				MoveNext(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Notification")
					{
						m_notification = NotificationXmlReader.GetInstance("Notification");
						// Only one Notification is kept; a second one replaces the first, unlike
						// the notification array built in GetNotificationEventsResponseXmlReader.
						message.Notification = m_notification.Read(reader.ReadSubtree());

						TryReadEndTag(reader, @"Notification");
					}
					else
					{
						// The generic response reader gets the same message, so fields the
						// response type takes from its base are filled there.
						m_responseMessage.Read(reader, message);
					}
				}

				if (IsNode)
				{
					MoveNext(reader);
				}
			} while (TryReadNextTag(reader));
		}
	}

	/// <summary>
	/// Reads one Notification: the subscription id, previous watermark and MoreEvents flag as plain
	/// values, and any number of event elements kept in order as two parallel arrays.
	/// </summary>
	internal class NotificationXmlReader : ElementXmlReader<Ews.Notification>
	{
		private ModifiedEventXmlReader m_modifiedEvent;
		private BaseMovedCopiedEventXmlReader m_movedCopiedEvent;
		private BaseObjectChangedEventXmlReader m_objectChangedEvent;
		private BaseNotificationEventXmlReader m_notificationEvent;

		public static NotificationXmlReader GetInstance(string name)
		{
			var wr = XmlReaderRepository.GetReader<NotificationXmlReader>(name);
			if (null == wr)
			{
				wr = new NotificationXmlReader(name);
				XmlReaderRepository.AddReader(wr);
			}
			return wr;
		}

		public NotificationXmlReader(string name) : base(name)
		{
		}

		public override void Read(XmlReader reader, Ews.Notification message)
		{
			if (IsEmptyElementTag(reader))
			{
				MoveNext(reader);
			}

			// htAnys holds the event objects and htItems the matching ItemChoiceType tags, so
			// index i in both describes the same event; starting from the existing arrays means a
			// second Read on the same message appends instead of replacing.
			var htAnys = message.htAnys != null ? new List<Ews.BaseNotificationEvent>(message.htAnys) : new List<Ews.BaseNotificationEvent>();
			var htItems = message.htItems != null ? new List<ItemChoiceType>(message.htItems) : new List<ItemChoiceType>();

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					var localName = reader.LocalName;
					switch (localName)
					{
						case @"SubscriptionId":
							{
								// An empty <SubscriptionId/> has no text node, and calling Read on
								// it would move the reader past the element, so the field is left
								// unchanged.
								if (reader.IsEmptyElement)
								{
									break;
								}

								reader.Read();
								var stringValue = reader.Value;
								message.subscriptionId = stringValue;
								break;
							}
						case @"PreviousWatermark":
							{
								if (reader.IsEmptyElement)
								{
									break;
								}

								reader.Read();
								var stringValue = reader.Value;
								message.previousWatermark = stringValue;
								break;
							}
						case @"MoreEvents":
							{
								if (reader.IsEmptyElement)
								{
									break;
								}

								reader.Read();
								var stringValue = reader.Value;
								// Convert.ToBoolean accepts True or False in any letter case;
								// other text, such as 1, throws FormatException. The Specified
								// flag records that a value was present.
								message.moreEvents = Convert.ToBoolean(stringValue);
								message.moreEventsSpecified = true;
								break;
							}
						case @"ModifiedEvent":
							{
								// Each event is read through a subtree reader, and its object and
								// type tag are added in that order, keeping the two lists aligned.
								// Example: ModifiedEvent then NewMailEvent gives htAnys [modified,
								// new mail] and htItems [ModifiedEvent, NewMailEvent].
								m_modifiedEvent = ModifiedEventXmlReader.GetInstance("ModifiedEvent");
								htAnys.Add(m_modifiedEvent.Read(reader.ReadSubtree()));

								TryReadEndTag(reader, @"ModifiedEvent");
								htItems.Add(ItemChoiceType.ModifiedEvent);
								break;
							}
						case @"MovedEvent":
							{
								m_movedCopiedEvent = BaseMovedCopiedEventXmlReader.GetInstance("MovedEvent");
								htAnys.Add(m_movedCopiedEvent.Read(reader.ReadSubtree()));

								TryReadEndTag(reader, @"MovedEvent");
								htItems.Add(ItemChoiceType.MovedEvent);
								break;
							}
						case @"NewMailEvent":
							{
								// NewMailEvent, CreatedEvent, DeletedEvent and
								// FreeBusyChangedEvent all use BaseObjectChangedEventXmlReader,
								// requested under the element's own name; MovedEvent and
								// CopiedEvent likewise share BaseMovedCopiedEventXmlReader.
								m_objectChangedEvent = BaseObjectChangedEventXmlReader.GetInstance("NewMailEvent");
								htAnys.Add(m_objectChangedEvent.Read(reader.ReadSubtree()));

								TryReadEndTag(reader, @"NewMailEvent");
								htItems.Add(ItemChoiceType.NewMailEvent);
								break;
							}
						case @"CreatedEvent":
							{
								m_objectChangedEvent = BaseObjectChangedEventXmlReader.GetInstance("CreatedEvent");
								htAnys.Add(m_objectChangedEvent.Read(reader.ReadSubtree()));

								TryReadEndTag(reader, @"CreatedEvent");
								htItems.Add(ItemChoiceType.CreatedEvent);
								break;
							}
						case @"CopiedEvent":
							{
								m_movedCopiedEvent = BaseMovedCopiedEventXmlReader.GetInstance("CopiedEvent");
								htAnys.Add(m_movedCopiedEvent.Read(reader.ReadSubtree()));

								TryReadEndTag(reader, @"CopiedEvent");
								htItems.Add(ItemChoiceType.CopiedEvent);
								break;
							}
						case @"DeletedEvent":
							{
								m_objectChangedEvent = BaseObjectChangedEventXmlReader.GetInstance("DeletedEvent");
								htAnys.Add(m_objectChangedEvent.Read(reader.ReadSubtree()));

								TryReadEndTag(reader, @"DeletedEvent");
								htItems.Add(ItemChoiceType.DeletedEvent);
								break;
							}
						case @"FreeBusyChangedEvent":
							{
								m_objectChangedEvent = BaseObjectChangedEventXmlReader.GetInstance("FreeBusyChangedEvent");
								htAnys.Add(m_objectChangedEvent.Read(reader.ReadSubtree()));

								TryReadEndTag(reader, @"FreeBusyChangedEvent");
								htItems.Add(ItemChoiceType.FreeBusyChangedEvent);
								break;
							}
						case @"StatusEvent":
							{
								m_notificationEvent = BaseNotificationEventXmlReader.GetInstance("StatusEvent");
								// StatusEvent is read with the base notification-event reader,
								// which only picks up Watermark.
								htAnys.Add(m_notificationEvent.Read(reader.ReadSubtree()));

								TryReadEndTag(reader, @"StatusEvent");
								htItems.Add(ItemChoiceType.StatusEvent);
								break;
							}
					}
				}

				if (IsNode)
				{
					MoveNext(reader);
				}
			} while (TryReadNextTag(reader));

			// The lists are written back only after the loop, so the arrays keep their old
			// contents until the whole Notification has been read.
			message.htAnys = htAnys.ToArray();
			message.htItems = htItems.ToArray();
		}
	}

	/// <summary>
	/// Reads the fields every notification event shares; only a non-empty Watermark child is used,
	/// and its text becomes notificationEventsWatermark.
	/// </summary>
	internal class BaseNotificationEventXmlReader : ElementXmlReader<Ews.BaseNotificationEvent>
	{
		public static BaseNotificationEventXmlReader GetInstance(string name)
		{
			var wr = XmlReaderRepository.GetReader<BaseNotificationEventXmlReader>(name);
			if (null == wr)
			{
				wr = new BaseNotificationEventXmlReader(name);
				XmlReaderRepository.AddReader(wr);
			}
			return wr;
		}

		public BaseNotificationEventXmlReader(string name) : base(name)
		{
		}

		public override void Read(XmlReader reader, Ews.BaseNotificationEvent message)
		{
			if (IsEmptyElementTag(reader))
			{
				MoveNext(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// The empty-element test keeps Read from stepping past an empty <Watermark/>
					// and taking an unrelated node's value.
					if (reader.LocalName == "Watermark" && !reader.IsEmptyElement)
					{
						reader.Read();
						var stringValue = reader.Value;
						message.notificationEventsWatermark = stringValue;
					}
				}

				if (IsNode)
				{
					MoveNext(reader);
				}
			} while (TryReadNextTag(reader));
		}
	}

	/// <summary>
	/// Reads an event about an item or folder: a timestamp, the changed object's id and its parent
	/// folder id, with remaining children passed to the base notification-event reader.
	/// </summary>
	internal class BaseObjectChangedEventXmlReader : ElementXmlReader<Ews.BaseObjectChangedEvent>
	{
		private BaseNotificationEventXmlReader m_notificationEvent;
		private ItemIdXmlReader m_itemId;
		private FolderIdXmlReader m_folderId;

		public static BaseObjectChangedEventXmlReader GetInstance(string name)
		{
			var wr = XmlReaderRepository.GetReader<BaseObjectChangedEventXmlReader>(name);
			if (null == wr)
			{
				wr = new BaseObjectChangedEventXmlReader(name);
				XmlReaderRepository.AddReader(wr);
			}
			return wr;
		}

		public BaseObjectChangedEventXmlReader(string name) : base(name)
		{
			m_notificationEvent = BaseNotificationEventXmlReader.GetInstance(null);
		}

		public override void Read(XmlReader reader, Ews.BaseObjectChangedEvent message)
		{
			if (IsEmptyElementTag(reader))
			{
				MoveNext(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case @"TimeStamp":
							{
								if (reader.IsEmptyElement)
								{
									break;
								}

								reader.Read();
								var stringValue = reader.Value;
								// Convert.ToDateTime parses with the current culture's rules; text
								// it cannot parse throws FormatException.
								message.notificationEventTimeStamp = Convert.ToDateTime(stringValue);
								break;
							}
						case @"ItemId":
							{
								m_itemId = ItemIdXmlReader.GetInstance("ItemId");
								// ItemId and FolderId both write BaseObjectChangedEventBase, so
								// the field holds whichever id came last; the parent folder goes
								// to the separate BaseObjectChangedEventBase1.
								message.BaseObjectChangedEventBase = m_itemId.Read(reader.ReadSubtree());

								TryReadEndTag(reader, @"ItemId");
								break;
							}
						case @"FolderId":
							{
								m_folderId = FolderIdXmlReader.GetInstance("FolderId");
								message.BaseObjectChangedEventBase = m_folderId.Read(reader.ReadSubtree());

								TryReadEndTag(reader, @"FolderId");
								break;
							}
						case @"ParentFolderId":
							{
								m_folderId = FolderIdXmlReader.GetInstance("ParentFolderId");
								message.BaseObjectChangedEventBase1 = m_folderId.Read(reader.ReadSubtree());

								TryReadEndTag(reader, @"ParentFolderId");
								break;
							}
						default:
							{
								// Unmatched names, such as Watermark, go to the base reader with
								// the same event object.
								m_notificationEvent.Read(reader, message);
								break;
							}
					}
				}

				if (IsNode)
				{
					MoveNext(reader);
				}
			} while (TryReadNextTag(reader));
		}
	}

	/// <summary>
	/// Reads a moved or copied event: the old ids and old parent folder are handled here, while the
	/// other ids, the timestamp and the watermark flow down through the object-changed reader.
	/// </summary>
	internal class BaseMovedCopiedEventXmlReader : ElementXmlReader<Ews.BaseMovedCopiedEvent>
	{
		private BaseObjectChangedEventXmlReader m_baseObjectChangedEvent;
		private FolderIdXmlReader m_folderId;
		private ItemIdXmlReader m_itemId;

		public static BaseMovedCopiedEventXmlReader GetInstance(string name)
		{
			var wr = XmlReaderRepository.GetReader<BaseMovedCopiedEventXmlReader>(name);
			if (null == wr)
			{
				wr = new BaseMovedCopiedEventXmlReader(name);
				XmlReaderRepository.AddReader(wr);
			}
			return wr;
		}

		public BaseMovedCopiedEventXmlReader(string name) : base(name)
		{
			m_baseObjectChangedEvent = BaseObjectChangedEventXmlReader.GetInstance(null);
		}

		public override void Read(XmlReader reader, Ews.BaseMovedCopiedEvent message)
		{
			if (IsEmptyElementTag(reader))
			{
				MoveNext(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case @"OldFolderId":
							{
								m_folderId = FolderIdXmlReader.GetInstance("OldFolderId");
								// OldFolderId and OldItemId share BaseMovedCopiedEventBase, and
								// OldParentFolderId uses BaseMovedCopiedEventBase1, mirroring the
								// BaseObjectChangedEventBase and BaseObjectChangedEventBase1 pair
								// filled by the object-changed reader.
								message.BaseMovedCopiedEventBase = m_folderId.Read(reader.ReadSubtree());

								TryReadEndTag(reader, @"OldFolderId");
								break;
							}
						case @"OldItemId":
							{
								m_itemId = ItemIdXmlReader.GetInstance("OldItemId");
								message.BaseMovedCopiedEventBase = m_itemId.Read(reader.ReadSubtree());

								TryReadEndTag(reader, @"OldItemId");
								break;
							}
						case @"OldParentFolderId":
							{
								m_folderId = FolderIdXmlReader.GetInstance("OldParentFolderId");
								message.BaseMovedCopiedEventBase1 = m_folderId.Read(reader.ReadSubtree());

								TryReadEndTag(reader, @"OldParentFolderId");
								break;
							}
						default:
							{
								// Delegation chains: a Watermark child inside MovedEvent matches
								// no case here or in BaseObjectChangedEventXmlReader, and is
								// finally stored by BaseNotificationEventXmlReader.
								m_baseObjectChangedEvent.Read(reader, message);

								break;
							}
					}
				}

				if (IsNode)
				{
					MoveNext(reader);
				}
			} while (TryReadNextTag(reader));
		}
	}

	/// <summary>
	/// Reads a ModifiedEvent, which adds an unread count to the object-changed fields.
	/// </summary>
	internal class ModifiedEventXmlReader : ElementXmlReader<Ews.ModifiedEvent>
	{
		private BaseObjectChangedEventXmlReader m_baseObjectChangedEvent;

		public static ModifiedEventXmlReader GetInstance(string name)
		{
			var wr = XmlReaderRepository.GetReader<ModifiedEventXmlReader>(name);
			if (null == wr)
			{
				wr = new ModifiedEventXmlReader(name);
				XmlReaderRepository.AddReader(wr);
			}
			return wr;
		}

		public ModifiedEventXmlReader(string name) : base(name)
		{
			m_baseObjectChangedEvent = BaseObjectChangedEventXmlReader.GetInstance(null);
		}

		public override void Read(XmlReader reader, Ews.ModifiedEvent message)
		{
			if (IsEmptyElementTag(reader))
			{
				MoveNext(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "UnreadCount")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							var stringValue = reader.Value;
							// Convert.ToInt32 throws FormatException for non-numeric text and
							// OverflowException outside the Int32 range. UnreadCountSpecified is
							// set only when a non-empty UnreadCount was read, so an absent count
							// leaves it unchanged.
							message.UnreadCount = Convert.ToInt32(stringValue);
							message.UnreadCountSpecified = true;
						}
					}
					else
					{
						// Every other name, including ItemId and TimeStamp, is read by the
						// object-changed reader into the same event.
						m_baseObjectChangedEvent.Read(reader, message);
					}
				}

				if (IsNode)
				{
					MoveNext(reader);
				}
			} while (TryReadNextTag(reader));
		}
	}
}
