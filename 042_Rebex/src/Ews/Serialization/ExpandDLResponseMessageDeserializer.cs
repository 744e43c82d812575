/*
 * Reads an ExpandDLResponseMessage: a DLExpansion child is parsed by the "DLExpansion"
 * deserializer from a subtree reader, five paging values are read as typed content with their
 * Specified flags set, and any other name goes to the shared ResponseMessageDeserializer with the
 * same target. The DLExpansion deserializer is fetched only when that element is met, while the
 * response delegate is fetched in the constructor.
 */
using System;
using System.Xml;

namespace Ews.Serialization {
	internal class ExpandDLResponseMessageDeserializer : XmlDeserializer<ExpandDLResponseMessage> {
		private ResponseMessageDeserializer responseMessageDeserializer;
		private DLExpansionDeserializer dlExpansionDeserializer;
		public static ExpandDLResponseMessageDeserializer GetInstance(string name) {
			ExpandDLResponseMessageDeserializer instance = DeserializerRegistry.Find<ExpandDLResponseMessageDeserializer>(name);
			if (instance == null) {
				instance = new ExpandDLResponseMessageDeserializer(name);
				DeserializerRegistry.Register(instance);
			}
			return instance;
		}
		public ExpandDLResponseMessageDeserializer(string name) : base(name) {
			responseMessageDeserializer = ResponseMessageDeserializer.GetInstance(null);
		}
		public override void ReadElement(XmlReader reader, ExpandDLResponseMessage target) {
			if (ShouldSkipStart(reader)) ReadNext(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						case "DLExpansion":
							dlExpansionDeserializer = DLExpansionDeserializer.GetInstance("DLExpansion");
							// Assigning rather than merging means a second DLExpansion element
							// replaces the first.
							target.DLExpansion = dlExpansionDeserializer.Deserialize(reader.ReadSubtree());
							SkipToEnd(reader, "DLExpansion");
							break;
						case "IndexedPagingOffset": {
							// ReadContentAsInt throws FormatException when the text is not a valid
							// integer, and the flag line below is then never reached.
							target.IndexedPagingOffset = reader.ReadContentAsInt();
							target.IndexedPagingOffsetSpecified = true;
							break;
						}
						case "NumeratorOffset": {
							target.NumeratorOffset = reader.ReadContentAsInt();
							target.NumeratorOffsetSpecified = true;
							break;
						}
						case "AbsoluteDenominator": {
							target.AbsoluteDenominator = reader.ReadContentAsInt();
							target.AbsoluteDenominatorSpecified = true;
							break;
						}
						case "IncludesLastItemInRange": {
							target.IncludesLastItemInRange = reader.ReadContentAsBoolean();
							target.IncludesLastItemInRangeSpecified = true;
							break;
						}
						case "TotalItemsInView": {
							target.TotalItemsInView = reader.ReadContentAsInt();
							target.TotalItemsInViewSpecified = true;
							break;
						}
						// Every name not listed above, including unknown ones, falls through to
						// the shared response reader.
						default:
							responseMessageDeserializer.ReadElement(reader, target);
							break;
					}
				}
				if (AdvanceAfterElement) ReadNext(reader);
			} while (MoveToNextElement(reader));
		}
	}
}
