/*
 * Reads EWS XML into existing schema objects: a group entry, extended property lists and single
 * properties, the URIs naming a property, field paths and string lists. Each serializer is
 * obtained through a static Create that looks in SerializerCache by element name and adds a new
 * instance on a miss. ReadXmlData walks the nodes at the current level in a do-while, switches on
 * the local name and fills the passed-in object. Nested content goes to another serializer through
 * a ReadSubtree reader, and then SkipToEndElement runs on the outer reader. The nesting runs from
 * groups to ItemId and ExtendedPropertyArray, then to ExtendedProperty, then to ExtendedFieldURI
 * and StringArray.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using Rebex;
using Rebex.Net;

namespace Rebex.EWS.Schema {
	#region GroupType Serializers
	
	/// <exclude/>
	internal class GroupTypeSerializer : EWSSerializerBase<GroupType> {

		/// <summary>
		/// Child serializer for ItemId content. It is fetched again from the cache before each use,
		/// for both ExchangeStoreId and the ItemId entries under MemberCorrelationKey, so it
		/// carries nothing from one element to the next.
		/// </summary>
		private ItemIdSerializer _ItemIdSerializer;

		private ExtendedPropertyArraySerializer _ExtendedPropertiesSerializer;


		/// <summary>
		/// Looks the serializer up by element name and only builds and registers a new one when
		/// SerializerCache returns null. Callers then share an instance per name instead of
		/// constructing one per element.
		/// </summary>
		public static GroupTypeSerializer Create (string elementName) {

			GroupTypeSerializer result = SerializerCache.Get<GroupTypeSerializer> (elementName);
			if (result == null) {
				result = new GroupTypeSerializer (elementName);
				SerializerCache.Add (result);
			}


			return result;
		}


		/// <summary>
		/// Constructs the instance of GroupTypeSerializer class 
		/// </summary>
		public GroupTypeSerializer (string elementName) : base (elementName) {
		}


		/// <summary>
		/// Fills an existing GroupType rather than creating one. Each pass handles the current
		/// node, and TestToNextElement decides whether another pass runs. Names with no case are
		/// ignored, and properties whose elements never appear keep whatever value they already
		/// had.
		/// </summary>
		public override void ReadXmlData (XmlReader reader, GroupType source) {
			bool hasPrecedingWhiteSpace = HasPrecedingWhiteSpace (reader);

			if (hasPrecedingWhiteSpace) {
				SkipWhitespace (reader);
			}

			do {

				// Attribute nodes pass this test too, so a case label can match an attribute name
				// as well as an element name.
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {

					switch (reader.LocalName) {
						case "DisplayName":
							// For an empty element such as <DisplayName/>, nothing is read and
							// DisplayName keeps its earlier value instead of becoming an empty
							// string. Otherwise Read moves onto the text child, whose Value is
							// stored.
							if (!reader.IsEmptyElement) {
								reader.Read ();
								source.DisplayName = (string)reader.Value;
							}
							break;
						// The element named GroupType is stored as the raw string GroupTypeString,
						// with no parsing.
						case "GroupType":
							if (!reader.IsEmptyElement) {
								reader.Read ();
								source.GroupTypeString = (string)reader.Value;
							}
							break;
						case "ExchangeStoreId":
							// The child serializer gets a ReadSubtree reader that is bounded to
							// this element. Afterwards SkipToEndElement is called on the outer
							// reader with the element name, before the loop moves on.
							_ItemIdSerializer = ItemIdSerializer.Create ("ExchangeStoreId");
							source.ExchangeStoreId = _ItemIdSerializer.Deserialize(reader.ReadSubtree());
							SkipToEndElement (reader, "ExchangeStoreId");
							break;
						case "MemberCorrelationKey":
							// Collects the ItemId children in document order. An element with no
							// ItemId children still produces an empty array, not null.
							XmlReader items4Subtree = reader.ReadSubtree ();
							List<ItemId> items4 = new List<ItemId> ();

							while (ReadNext (items4Subtree)) {
								if (reader.NodeType == XmlNodeType.Element) {
									if (items4Subtree.LocalName == "ItemId") {
										_ItemIdSerializer = ItemIdSerializer.Create ("ItemId");
										items4.Add (_ItemIdSerializer.Deserialize(items4Subtree.ReadSubtree()));
										SkipToEndElement (reader, "ItemId");
									}
								}

								SkipWhitespace (items4Subtree);
							}

							// Replaces any earlier MemberCorrelationKeys array rather than adding
							// to it.
							source.MemberCorrelationKeys = items4.ToArray();
							break;
						case "ExtendedProperties":
							_ExtendedPropertiesSerializer = ExtendedPropertyArraySerializer.Create ("ExtendedProperties");
							source.ExtendedProperties = _ExtendedPropertiesSerializer.Deserialize(reader.ReadSubtree());
							SkipToEndElement (reader, "ExtendedProperties");
							break;
						// The SmtpAddress element fills EmailAddress, so the element name and the
						// property name differ here.
						case "SmtpAddress":
							if (!reader.IsEmptyElement) {
								reader.Read ();
								source.EmailAddress = (string)reader.Value;
							}
							break;
						default:
							break;
					}
				}


				// _suppressWhitespaceSerialization is a base-class flag. When it is set,
				// SkipWhitespace runs after each handled node and before TestToNextElement moves
				// on.
				if (_suppressWhitespaceSerialization) {
					SkipWhitespace (reader);
				}

			} while (TestToNextElement (reader));
		}

	}

	#endregion


	#region ExtendedProperty Serializers
	
	/// <exclude/>
	internal class ExtendedPropertyArraySerializer : EWSSerializerBase<ExtendedPropertyArray> {

		private ExtendedPropertySerializer _ExtendedPropertySerializer;


		public static ExtendedPropertyArraySerializer Create (string elementName) {

			ExtendedPropertyArraySerializer result = SerializerCache.Get<ExtendedPropertyArraySerializer> (elementName);
			if (result == null) {
				result = new ExtendedPropertyArraySerializer (elementName);
				SerializerCache.Add (result);
			}


			return result;
		}


		/// <summary>
		/// Constructs the instance of ExtendedPropertyArraySerializer class 
		/// </summary>
		public ExtendedPropertyArraySerializer (string elementName) : base (elementName) {
		}


		/// <summary>
		/// Appends to what source.Items already holds. For example, with 2 existing items and 3
		/// ExtendedProperty elements in the XML, Items ends with 5 entries: the 2 originals first,
		/// then the 3 new ones in document order.
		/// </summary>
		public override void ReadXmlData (XmlReader reader, ExtendedPropertyArray source) {
			bool hasPrecedingWhiteSpace = HasPrecedingWhiteSpace (reader);

			if (hasPrecedingWhiteSpace) {
				SkipWhitespace (reader);
			}

			// Works on a copy, so the old array is only replaced by the assignment after the loop.
			// A null Items starts from an empty list.
			List<ExtendedProperty> extendedProperties = source.Items == null ? new List<ExtendedProperty>() : new List<ExtendedProperty> (source.Items);

			do {

				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {

					switch (reader.LocalName) {
						case "ExtendedProperty":
							// Each ExtendedProperty element is read by a cached
							// ExtendedPropertySerializer through its own subtree reader.
							_ExtendedPropertySerializer = ExtendedPropertySerializer.Create ("ExtendedProperty");
							extendedProperties.Add (_ExtendedPropertySerializer.Deserialize(reader.ReadSubtree()));
							SkipToEndElement (reader, "ExtendedProperty");
							break;
						default:
							break;
					}
				}


				if (_suppressWhitespaceSerialization) {
					SkipWhitespace (reader);
				}

			} while (TestToNextElement (reader));
			// Items is an array after this call, even when it was null before and no
			// ExtendedProperty element was read; in that case it is empty.
			source.Items = extendedProperties.ToArray ();
		}

	}
	
	/// <exclude/>
	internal class ExtendedPropertySerializer : EWSSerializerBase<ExtendedProperty> {

		private ExtendedFieldURISerializer _ExtendedFieldURISerializer;

		private StringArraySerializer _StringArraySerializer;


		public static ExtendedPropertySerializer Create (string elementName) {

			ExtendedPropertySerializer result = SerializerCache.Get<ExtendedPropertySerializer> (elementName);
			if (result == null) {
				result = new ExtendedPropertySerializer (elementName);
				SerializerCache.Add (result);
			}


			return result;
		}


		/// <summary>
		/// Constructs the instance of ExtendedPropertySerializer class 
		/// </summary>
		public ExtendedPropertySerializer (string elementName) : base (elementName) {
		}


		/// <summary>
		/// The ExtendedFieldURI child says which property this is, and Value or Values carries its
		/// data.
		/// </summary>
		public override void ReadXmlData (XmlReader reader, ExtendedProperty source) {
			bool hasPrecedingWhiteSpace = HasPrecedingWhiteSpace (reader);

			if (hasPrecedingWhiteSpace) {
				SkipWhitespace (reader);
			}

			do {

				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {

					switch (reader.LocalName) {
						case "ExtendedFieldURI":
							_ExtendedFieldURISerializer = ExtendedFieldURISerializer.Create ("ExtendedFieldURI");
							source.ExtendedFieldURI = _ExtendedFieldURISerializer.Deserialize(reader.ReadSubtree());
							SkipToEndElement (reader, "ExtendedFieldURI");
							break;
						case "Value":
							// As in the group reader, an empty <Value/> leaves source.Value
							// unchanged.
							if (!reader.IsEmptyElement) {
								reader.Read ();
								source.Value = (string)reader.Value;
							}
							break;
						// Value and Values both assign source.Value, so if both occur, the one
						// later in the document wins. Values stores the StringArray built by
						// StringArraySerializer.
						case "Values":
							_StringArraySerializer = StringArraySerializer.Create ("Values");
							source.Value = _StringArraySerializer.Deserialize(reader.ReadSubtree());
							SkipToEndElement (reader, "Values");
							break;
						default:
							break;
					}
				}


				if (_suppressWhitespaceSerialization) {
					SkipWhitespace (reader);
				}

			} while (TestToNextElement (reader));
		}

	}

	#endregion


	#region TypedExtendedFieldURI Serializers
	
	/// <exclude/>
	internal class ExtendedFieldURISerializer : EWSSerializerBase<ExtendedFieldURI> {

		/// <summary>
		/// Shared instance created with a null element name when this serializer is constructed. It
		/// receives every node name this class has no case for.
		/// </summary>
		private ExtendedFieldURISerializerSpecific _ExtendedFieldURISerializerSpecific = ExtendedFieldURISerializerSpecific.Create (null);


		public static ExtendedFieldURISerializer Create (string elementName) {

			ExtendedFieldURISerializer result = SerializerCache.Get<ExtendedFieldURISerializer> (elementName);
			if (result == null) {
				result = new ExtendedFieldURISerializer (elementName);
				SerializerCache.Add (result);
			}


			return result;
		}


		/// <summary>
		/// Constructs the instance of ExtendedFieldURISerializer class 
		/// </summary>
		public ExtendedFieldURISerializer (string elementName) : base (elementName) {
		}


		/// <summary>
		/// Property identification is read with ReadContentAsString or ReadContentAsInt at the
		/// current node. Text values with fixed vocabularies are turned into typed values by
		/// ParseExact.
		/// </summary>
		public override void ReadXmlData (XmlReader reader, ExtendedFieldURI source) {
			bool hasPrecedingWhiteSpace = HasPrecedingWhiteSpace (reader);

			if (hasPrecedingWhiteSpace) {
				SkipWhitespace (reader);
			}

			do {

				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {

					switch (reader.LocalName) {
						case "DistinguishedPropertySetId":
							var propset = reader.ReadContentAsString();
							// DistinguishedPropertySetIdSpecified is set only after ParseExact
							// returns. If the name never appears, the flag stays false and the
							// default enum value is not taken as present.
							source.DistinguishedPropertySetId = Types.StandardPropertySet.ParseExact(propset);
							source.DistinguishedPropertySetIdSpecified = true;
							break;
						case "PropertySetId":
							source.PropertySetId = reader.ReadContentAsString();
							break;
						case "PropertyTag":
							source.PropertyTag = reader.ReadContentAsString();
							break;
						case "PropertyName":
							source.PropertyName = reader.ReadContentAsString();
							break;
						// An int cannot be null, so PropertyIdSpecified is what records that a
						// PropertyId was actually read.
						case "PropertyId":
							source.PropertyId = reader.ReadContentAsInt();
							source.PropertyIdSpecified = true;
							break;
						// PropertyType is parsed the same way, but no Specified flag is set for
						// it.
						case "PropertyType":
							var type = reader.ReadContentAsString();
							source.PropertyType = Types.MapiPropertyTypeType.ParseExact(type);
							break;
						default:
							// Unmatched names go to the shared reader along with the same reader
							// and object, and it may then advance that reader itself.
							_ExtendedFieldURISerializerSpecific.ReadXmlData(reader, source);
							break;
					}
				}


				if (_suppressWhitespaceSerialization) {
					SkipWhitespace (reader);
				}

			} while (TestToNextElement (reader));
		}

	}
	
	/// <exclude/>
	internal class ExtendedFieldURISerializerSpecific : BaseSerializerSpecific {


		/// <summary>
		/// Called with null by the path serializers' field initializers, so they all share the one
		/// cached instance under that key.
		/// </summary>
		public static ExtendedFieldURISerializerSpecific Create (string elementName) {

			ExtendedFieldURISerializerSpecific result = SerializerCache.Get<ExtendedFieldURISerializerSpecific> (elementName);
			if (result == null) {
				result = new ExtendedFieldURISerializerSpecific (elementName);
				SerializerCache.Add (result);
			}


			return result;
		}


		/// <summary>
		/// Constructs the instance of ExtendedFieldURISerializerSpecific class 
		/// </summary>
		public ExtendedFieldURISerializerSpecific (string elementName) : base (elementName) {
		}


		/// <summary>
		/// The parameter type is BasePathToElementType, so ExtendedFieldURI, FieldURIOrConstant,
		/// PathToExtendedFieldType and PropertyUri objects can all be passed in. Its loop sets
		/// nothing on source. It only skips whitespace when the flag is set and advances with
		/// TestToNextElement.
		/// </summary>
		public void ReadXmlData (XmlReader reader, BasePathToElementType source) {
			bool hasPrecedingWhiteSpace = HasPrecedingWhiteSpace (reader);

			if (hasPrecedingWhiteSpace) {
				SkipWhitespace (reader);
			}

			do {

				if (_suppressWhitespaceSerialization) {
					SkipWhitespace (reader);
				}

			} while (TestToNextElement (reader));
		}

	}

	#endregion


	#region FieldURIOrConstant Serializers
	
	/// <exclude/>
	internal class FieldURIOrConstantSerializer : EWSSerializerBase<FieldURIOrConstant> {

		/// <summary>
		/// Same shared fallback instance as in ExtendedFieldURISerializer, used for names other
		/// than FieldURI.
		/// </summary>
		private ExtendedFieldURISerializerSpecific _ExtendedFieldURISerializerSpecific = ExtendedFieldURISerializerSpecific.Create (null);


		public static FieldURIOrConstantSerializer Create (string elementName) {

			FieldURIOrConstantSerializer result = SerializerCache.Get<FieldURIOrConstantSerializer> (elementName);
			if (result == null) {
				result = new FieldURIOrConstantSerializer (elementName);
				SerializerCache.Add (result);
			}


			return result;
		}


		/// <summary>
		/// Constructs the instance of FieldURIOrConstantSerializer class 
		/// </summary>
		public FieldURIOrConstantSerializer (string elementName) : base (elementName) {
		}


		/// <summary>
		/// Only FieldURI is read here; its text is parsed into UnindexedFieldURIType.
		/// </summary>
		public override void ReadXmlData (XmlReader reader, FieldURIOrConstant source) {
			bool hasPrecedingWhiteSpace = HasPrecedingWhiteSpace (reader);

			if (hasPrecedingWhiteSpace) {
				SkipWhitespace (reader);
			}

			do {

				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {

					switch (reader.LocalName) {
						case "FieldURI":
							string fieldURIstrings = reader.ReadContentAsString();
							source.FieldURI = Types.UnindexedFieldURIType.ParseExact (fieldURIstrings);
							break;
						default:
							_ExtendedFieldURISerializerSpecific.ReadXmlData(reader, source);
							break;
					}
				}


				if (_suppressWhitespaceSerialization) {
					SkipWhitespace (reader);
				}

			} while (TestToNextElement (reader));
		}

	}

	#endregion


	#region PathToExtendedFieldType Serializers
	
	/// <exclude/>
	internal class PathToExtendedFieldTypeSerializer : EWSSerializerBase<PathToExtendedFieldType> {

		private ExtendedFieldURISerializerSpecific _ExtendedFieldURISerializerSpecific = ExtendedFieldURISerializerSpecific.Create (null);


		public static PathToExtendedFieldTypeSerializer Create (string elementName) {

			PathToExtendedFieldTypeSerializer result = SerializerCache.Get<PathToExtendedFieldTypeSerializer> (elementName);
			if (result == null) {
				result = new PathToExtendedFieldTypeSerializer (elementName);
				SerializerCache.Add (result);
			}


			return result;
		}


		/// <summary>
		/// Constructs the instance of PathToExtendedFieldTypeSerializer class 
		/// </summary>
		public PathToExtendedFieldTypeSerializer (string elementName) : base (elementName) {
		}


		public override void ReadXmlData (XmlReader reader, PathToExtendedFieldType source) {
			bool hasPrecedingWhiteSpace = HasPrecedingWhiteSpace (reader);

			if (hasPrecedingWhiteSpace) {
				SkipWhitespace (reader);
			}

			do {

				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {

					switch (reader.LocalName) {
						case "FieldURI":
							string fieldURIstrings = reader.ReadContentAsString();
							// The same FieldURI name maps to a different type in each path
							// serializer. Here it is DictionaryURIType, elsewhere
							// UnindexedFieldURIType or PropertyUriType.
							source.FieldURI = Types.DictionaryURIType.ParseExact (fieldURIstrings);
							break;
						case "FieldIndex":
							// FieldIndex is stored as the raw string, without parsing or checks.
							source.FieldIndex = reader.ReadContentAsString();
							break;
						default:
							_ExtendedFieldURISerializerSpecific.ReadXmlData(reader, source);
							break;
					}
				}


				if (_suppressWhitespaceSerialization) {
					SkipWhitespace (reader);
				}

			} while (TestToNextElement (reader));
		}

	}

	#endregion


	#region PropertyUri Serializers
	
	/// <exclude/>
	internal class PropertyUriSerializer : EWSSerializerBase<PropertyUri> {

		private ExtendedFieldURISerializerSpecific _ExtendedFieldURISerializerSpecific = ExtendedFieldURISerializerSpecific.Create (null);


		public static PropertyUriSerializer Create (string elementName) {

			PropertyUriSerializer result = SerializerCache.Get<PropertyUriSerializer> (elementName);
			if (result == null) {
				result = new PropertyUriSerializer (elementName);
				SerializerCache.Add (result);
			}


			return result;
		}


		/// <summary>
		/// Constructs the instance of PropertyUriSerializer class 
		/// </summary>
		public PropertyUriSerializer (string elementName) : base (elementName) {
		}


		/// <summary>
		/// Reads a PropertyUri, whose FieldURI text goes through PropertyUriType.ParseExact. Every
		/// other name is handed to the shared fallback reader.
		/// </summary>
		public override void ReadXmlData (XmlReader reader, PropertyUri source) {
			bool hasPrecedingWhiteSpace = HasPrecedingWhiteSpace (reader);

			if (hasPrecedingWhiteSpace) {
				SkipWhitespace (reader);
			}

			do {

				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {

					switch (reader.LocalName) {
						case "FieldURI":
							string fieldURIstrings = reader.ReadContentAsString();
							source.FieldURI = Types.PropertyUriType.ParseExact (fieldURIstrings);
							break;
						default:
							_ExtendedFieldURISerializerSpecific.ReadXmlData(reader, source);
							break;
					}
				}


				if (_suppressWhitespaceSerialization) {
					SkipWhitespace (reader);
				}

			} while (TestToNextElement (reader));
		}

	}

	#endregion


	#region StringArray Serializers
	
	/// <exclude/>
	internal class StringArraySerializer : EWSSerializerBase<StringArray> {

		

		public static StringArraySerializer Create (string elementName) {

			StringArraySerializer result = SerializerCache.Get<StringArraySerializer> (elementName);
			if (result == null) {
				result = new StringArraySerializer (elementName);
				SerializerCache.Add (result);
			}


			return result;
		}


		/// <summary>
		/// Constructs the instance of StringArraySerializer class 
		/// </summary>
		public StringArraySerializer (string elementName) : base (elementName) {
		}


		/// <summary>
		/// Appends each Value child to the existing items. For example, existing ["x"] followed by
		/// &lt;Value&gt;a&lt;/Value&gt;&lt;Value/&gt; yields ["x", "a", ""].
		/// </summary>
		public override void ReadXmlData (XmlReader reader, StringArray source) {
			bool hasPrecedingWhiteSpace = HasPrecedingWhiteSpace (reader);

			if (hasPrecedingWhiteSpace) {
				SkipWhitespace (reader);
			}

			// Works on a copy so the original array stays as it was until the final assignment. A
			// null Items starts from an empty list.
			List<string> values = source.Items == null ? new List<string>() : new List<string> (source.Items);

			do {

				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {

					// Only Value is handled. Any other name falls out of the switch without
					// effect, since there is no default case.
					switch (reader.LocalName) {
						case "Value":
							// Unlike the single Value case in ExtendedPropertySerializer, an empty
							// Value element is kept as an empty string so list positions are kept.
							string value = string.Empty;
							if (!reader.IsEmptyElement) {
								reader.Read ();
								value = reader.Value;
							}
							values.Add (value);
							break;
					}
				}


				if (_suppressWhitespaceSerialization) {
					SkipWhitespace (reader);
				}

			} while (TestToNextElement (reader));
			// Items is an array afterwards, empty when it was null and no Value element was read.
			source.Items = values.ToArray ();
		}

	}

	#endregion
}
