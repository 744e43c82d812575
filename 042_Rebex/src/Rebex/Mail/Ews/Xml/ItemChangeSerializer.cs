/*
 * Builds an ItemChange from XML, with an outer do/while that walks nodes via MoveToNextElement and
 * switches on local name. ContactIds, GroupIds and ExtendedProperties are wrapper elements whose
 * children are read through one subtree reader. Each recognized child is deserialized by a
 * serializer fetched through Create under that child's name and appended to a list, which becomes
 * ModifiedContactIds, ModifiedGroupIds or ExtendedProperties. Other names go to a
 * PropertiesElementSerializer. The per-kind serializer fields are reassigned for each child and
 * hold only the last one used.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Mail.Ews.Xml
{
	internal class ItemChangeSerializer : QNameSerializerBase<ItemChange> 
	{
		#region Common

		private PropertiesElementSerializer _propertiesWithIndexerSerializer;
		/// <summary>
		/// These id serializer fields start null and are filled on demand inside the wrapper loops.
		/// </summary>
		private ItemIdSerializer _itemIdSerializer;
		private RecurringMasterItemIdSerializer _recurringMasterItemIdSerializer;
		private RecurringMasterItemIdRangesSerializer _recurringMasterItemIdRangesSerializer;
		private OccurrenceItemIdSerializer _occurrenceItemIdSerializer;
		private ExtendedPropertySerializer _extendedPropertySerializer;

		public static ItemChangeSerializer Create(string elementName)
		{
			ItemChangeSerializer instance = CacheManager.GetInstance<ItemChangeSerializer>(elementName);
			if (instance == null)
			{
				instance = new ItemChangeSerializer(elementName);
				CacheManager.AddInstance(instance);
			}

			return instance;
		}

		public ItemChangeSerializer(string elementName) : base(elementName)
		{
			_propertiesWithIndexerSerializer = PropertiesElementSerializer.Create(null);
		}

		#endregion

		public override void ReadXml(XmlReader reader, ItemChange val)
		{
			if (PreReadXml(reader))
			{
				ReadUnknownParts(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ContactIds":
						{
							// ReadSubtree scopes the loop to ContactIds and its descendants, so
							// the loop cannot run past the wrapper's end tag.
							XmlReader subtreeReader = reader.ReadSubtree();
							// Each recognized child appends one IEwsItemId here, so the order in
							// the array follows the document. A wrapper with no recognized
							// children produces an empty array, not null.
							List<IEwsItemId> tempArray = new List<IEwsItemId>();
							while (IterateElementNodes(subtreeReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (subtreeReader.LocalName)
									{
										case "RecurringMasterItemId":
											_recurringMasterItemIdSerializer = 
												RecurringMasterItemIdSerializer.Create(
												"RecurringMasterItemId");
											tempArray.Add(_recurringMasterItemIdSerializer.DeserializeObject(
												subtreeReader.ReadSubtree()));
											EnsureNodeIsCorrectlyRead(reader, "RecurringMasterItemId");
											break;
										case "RecurringMasterItemIdRanges":
											_recurringMasterItemIdRangesSerializer = 
												RecurringMasterItemIdRangesSerializer.Create(
												"RecurringMasterItemIdRanges");
											tempArray.Add(_recurringMasterItemIdRangesSerializer.DeserializeObject(
												subtreeReader.ReadSubtree()));
											EnsureNodeIsCorrectlyRead(reader, "RecurringMasterItemIdRanges");
											break;
										case "ItemId":
											_itemIdSerializer = ItemIdSerializer.Create("ItemId");
											tempArray.Add(_itemIdSerializer.DeserializeObject(
												subtreeReader.ReadSubtree()));
											EnsureNodeIsCorrectlyRead(reader, "ItemId");
											break;
										case "OccurrenceItemId":
											_occurrenceItemIdSerializer = OccurrenceItemIdSerializer.Create("OccurrenceItemId");
											tempArray.Add(_occurrenceItemIdSerializer.DeserializeObject(
												subtreeReader.ReadSubtree()));
											EnsureNodeIsCorrectlyRead(reader, "OccurrenceItemId");
											break;
									}
								}
								
								// Runs on the subtree reader after every child, whether or not the
								// switch took it.
								ReadUnknownParts(subtreeReader);
							}

							// This replaces any earlier ModifiedContactIds, so a second ContactIds
							// wrapper overwrites the first.
							val.ModifiedContactIds = tempArray.ToArray();
							break;
						}
						case "GroupIds":
							{
								// Uses the same pattern as ContactIds with the cases in a
								// different order; that order does not affect which child is
								// matched.
								XmlReader subtreeReader = reader.ReadSubtree();
								List<IEwsItemId> tempArray = new List<IEwsItemId>();
								while (IterateElementNodes(subtreeReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (subtreeReader.LocalName)
										{
											case "RecurringMasterItemIdRanges":
												_recurringMasterItemIdRangesSerializer =
													RecurringMasterItemIdRangesSerializer.Create(
													"RecurringMasterItemIdRanges");
												tempArray.Add(_recurringMasterItemIdRangesSerializer.DeserializeObject(
													subtreeReader.ReadSubtree()));
												EnsureNodeIsCorrectlyRead(reader, "RecurringMasterItemIdRanges");
												break;
											case "OccurrenceItemId":
												_occurrenceItemIdSerializer = OccurrenceItemIdSerializer.Create("OccurrenceItemId");
												tempArray.Add(_occurrenceItemIdSerializer.DeserializeObject(
													subtreeReader.ReadSubtree()));
												EnsureNodeIsCorrectlyRead(reader, "OccurrenceItemId");
												break;
											case "RecurringMasterItemId":
												_recurringMasterItemIdSerializer =
													RecurringMasterItemIdSerializer.Create("RecurringMasterItemId");
												tempArray.Add(_recurringMasterItemIdSerializer.DeserializeObject(
													subtreeReader.ReadSubtree()));
												EnsureNodeIsCorrectlyRead(reader, "RecurringMasterItemId");
												break;
											case "ItemId":
												_itemIdSerializer = ItemIdSerializer.Create("ItemId");
												tempArray.Add(_itemIdSerializer.DeserializeObject(
													subtreeReader.ReadSubtree()));
												EnsureNodeIsCorrectlyRead(reader, "ItemId");
												break;
										}
									}

									ReadUnknownParts(subtreeReader);
								}

								// The array is assigned even when empty, so the property is not
								// left null once a GroupIds element has been read.
								val.ModifiedGroupIds = tempArray.ToArray();
								break;
							}
						case "ExtendedProperties":
						{
							XmlReader subtreeReader = reader.ReadSubtree();
							List<ExtendedProperty> tempArray = new List<ExtendedProperty>();
							while (IterateElementNodes(subtreeReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									// Only ExtendedProperty children are deserialized; other names
									// inside the wrapper are left to ReadUnknownParts.
									if (subtreeReader.LocalName == "ExtendedProperty")
									{
										_extendedPropertySerializer = ExtendedPropertySerializer.Create("ExtendedProperty");
										tempArray.Add(_extendedPropertySerializer.DeserializeObject(
											subtreeReader.ReadSubtree()));
										EnsureNodeIsCorrectlyRead(reader, "ExtendedProperty");
									}
								}
								ReadUnknownParts(subtreeReader);
							}

							// Each matched ExtendedProperty appends one entry, so the array length
							// equals the number of ExtendedProperty children taken.
							val.ExtendedProperties = tempArray.ToArray();
							break;
						}
						default:
							// Every name outside the three wrappers, including attributes, is
							// handed to the properties serializer with the same reader and target.
							_propertiesWithIndexerSerializer.ReadXml(reader, val);
							break;
					}
				}

				// Unknown content at the outer level is consumed only when the base class sets
				// ShouldReadUnknownParts.
				if (ShouldReadUnknownParts)
				{
					ReadUnknownParts(reader);
				}
			}
			while (MoveToNextElement(reader));
		}
	}
}
