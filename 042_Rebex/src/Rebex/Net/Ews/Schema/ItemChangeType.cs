/*
 * Reads one item change. An ItemId, RecurringMasterItemId or OccurrenceItemId child sets
 * instance.UniqueID, and an Updates child is walked with its own subtree reader to build
 * instance.Updates. Inside Updates, each SetItemField, AppendToItemField or DeleteItemField
 * element is read by its serializer and appended, so the array keeps the document order of the
 * updates. The serializers are fetched from SerializerFactory by tag when their element is met.
 */
namespace Rebex.Net.Ews.Schema
{
	internal class ItemChangeType : ReflectionSerializer< Rebex.Net.Ews.Schema.ItemChangeItemType >
	{
		ItemIdSerializer					MyItemIdSerializer;
		RecurringMasterItemIdSerializer		MyRecurringMasterItemIdSerializer;
		OccurrenceItemIdSerializer			MyOccurrenceItemIdSerializer;
		SetItemFieldType					MySetItemFieldSerializer;
		AppendToItemFieldType				MyAppendToItemFieldSerializer;
		DeleteItemFieldType					MyDeleteItemFieldSerializer;

		public static ItemChangeType Create( string elementName )
		{
			ItemChangeType item = SerializerFactory.Get< ItemChangeType >( elementName );
			if ( item == null )
			{
				item = new ItemChangeType( elementName );
				SerializerFactory.Register( item );
			}
			return item;
		}

		public ItemChangeType( string elementName ) : base( elementName )
		{
		}

		public override void Deserialize( System.Xml.XmlReader reader, ItemChangeItemType instance )
		{
			bool isEmpty = IsEmptyElement( reader );
			if ( isEmpty )
				ReadNext( reader );

			do
			{
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute )
				{
					switch ( reader.LocalName )
					{
						case "ItemId":
							MyItemIdSerializer					= ItemIdSerializer.Create( "ItemId" );
							// All three id cases write the same property, so the last id element
							// read decides UniqueID.
							instance.UniqueID					= MyItemIdSerializer.Deserialize( reader.ReadSubtree( ) );
							ReadToClosingNode( reader, "ItemId" );
							break;

						case "RecurringMasterItemId":
							MyRecurringMasterItemIdSerializer	= RecurringMasterItemIdSerializer.Create( "RecurringMasterItemId" );
							instance.UniqueID					= MyRecurringMasterItemIdSerializer.Deserialize( reader.ReadSubtree( ) );
							ReadToClosingNode( reader, "RecurringMasterItemId" );
							break;

						case "OccurrenceItemId":
							MyOccurrenceItemIdSerializer		= OccurrenceItemIdSerializer.Create( "OccurrenceItemId" );
							instance.UniqueID					= MyOccurrenceItemIdSerializer.Deserialize( reader.ReadSubtree( ) );
							ReadToClosingNode( reader, "OccurrenceItemId" );
							break;

						case "Updates":
							// zxReader is confined to the Updates element, so the inner while ends
							// there. ReadNext steps it after each child, whether or not that child
							// was recognised.
							System.Xml.XmlReader zxReader = reader.ReadSubtree();
							// Results are collected as DisposeguidePropertyUpdate, so each of the
							// three update serializers must return something convertible to it.
							System.Collections.Generic.List< DisposeguidePropertyUpdate > MyUpdateList = new System.Collections.Generic.List< DisposeguidePropertyUpdate >();
							while ( ReadToNextElement( zxReader ) )
							{
								if ( reader.NodeType == System.Xml.XmlNodeType.Element )
								{
									switch ( zxReader.LocalName )
									{
										case "SetItemField":
											MySetItemFieldSerializer		= SetItemFieldType.Create( "SetItemField" );
											MyUpdateList					.Add( MySetItemFieldSerializer.Deserialize( zxReader.ReadSubtree() ) );
											ReadToClosingNode( reader, "SetItemField" );
											break;

										case "AppendToItemField":
											MyAppendToItemFieldSerializer	= AppendToItemFieldType.Create( "AppendToItemField" );
											MyUpdateList					.Add( MyAppendToItemFieldSerializer.Deserialize( zxReader.ReadSubtree() ) );
											ReadToClosingNode( reader, "AppendToItemField" );
											break;

										case "DeleteItemField":
											MyDeleteItemFieldSerializer		= DeleteItemFieldType.Create( "DeleteItemField" );
											MyUpdateList					.Add( MyDeleteItemFieldSerializer.Deserialize( zxReader.ReadSubtree() ) );
											ReadToClosingNode( reader, "DeleteItemField" );
											break;
									}
								}
								ReadNext( zxReader );
							}
							// Assigned once, after the inner loop. An Updates element with no
							// recognised children still yields a zero-length array, not null.
							instance.Updates = MyUpdateList.ToArray();
							break;
					}
				}

				if ( ReadPastChild )
					ReadNext( reader );
			}
			while ( MoveToNextChild( reader ) );
		}
	}
}
