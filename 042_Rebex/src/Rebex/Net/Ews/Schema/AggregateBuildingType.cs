/*
 * Reads an AggregateGroupBy from XML. A do/while walk over the children of the current element
 * sends FieldURI, ExtendedFieldURI and IndexedFieldURI to their own serializers, and sends
 * AggregateOn to an AggregateOnType. Any other name goes, with the same reader and instance, to an
 * AggregationType that was created with a null element name. AggregationType.Deserialize takes an
 * Aggregation, so AggregateGroupBy must convert to one, and that is how its inherited Order value
 * gets filled. All three field children write the one Field property, so if FieldURI and then
 * IndexedFieldURI both appear, the IndexedFieldURI is kept.
 */
using System;
namespace Rebex.Net.Ews.Schema
{
	internal class AggregateBuildingType : ReflectionSerializer< Rebex.Net.Ews.Schema.AggregateGroupBy >
	{
		/// <summary>
		/// Built once in the constructor and used for every child name the switch does not list;
		/// the other serializer fields stay unset until their tag is met.
		/// </summary>
		AggregationType				MyAggregationSerializer;
		FieldURISerializer			MyFieldURISerializer;
		ExtendedFieldURISerializer	MyExtendedFieldURISerializer;
		IndexedFieldURISerializer	MyIndexedFieldURISerializer;
		AggregateOnType				MyAggregateOnTypeSerializer;

		public static AggregateBuildingType Create( string elementName )
		{
			AggregateBuildingType item = SerializerFactory.Get< AggregateBuildingType >( elementName );
			if ( item == null )
			{
				item = new AggregateBuildingType( elementName );
				SerializerFactory.Register( item );
			}
			return item;
		}

		public AggregateBuildingType( string elementName ) : base( elementName )
		{
			MyAggregationSerializer = AggregationType.Create( null );
		}

		public override void Deserialize( System.Xml.XmlReader reader, AggregateGroupBy instance )
		{
			// An empty element is stepped over once before the loop. The do/while still runs its
			// first pass on whatever node the reader then stands on.
			bool isEmpty = IsEmptyElement( reader );
			if ( isEmpty )
				ReadNext( reader );

			do
			{
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute )
				{
					switch ( reader.LocalName )
					{
						case "FieldURI":
							MyFieldURISerializer			= FieldURISerializer			.Create( "FieldURI"				);
							// ReadSubtree limits the nested serializer to this child.
							// ReadToClosingNode, given the same name, then brings the outer reader
							// level with what that serializer consumed.
							instance.Field					= MyFieldURISerializer.Deserialize( reader.ReadSubtree() );
							ReadToClosingNode( reader, "FieldURI" );
							break;

						case "ExtendedFieldURI":
							MyExtendedFieldURISerializer	= ExtendedFieldURISerializer.Create( "ExtendedFieldURI" );
							instance.Field					= MyExtendedFieldURISerializer.Deserialize( reader.ReadSubtree() );
							ReadToClosingNode( reader, "ExtendedFieldURI" );
							break;

						case "IndexedFieldURI":
							MyIndexedFieldURISerializer		= IndexedFieldURISerializer.Create( "IndexedFieldURI" );
							instance.Field					= MyIndexedFieldURISerializer.Deserialize( reader.ReadSubtree() );
							ReadToClosingNode( reader, "IndexedFieldURI" );
							break;

						case "AggregateOn":
							MyAggregateOnTypeSerializer		= AggregateOnType.Create(  "AggregateOn" );
							instance.AggregateOn			= MyAggregateOnTypeSerializer.Deserialize( reader.ReadSubtree() );
							ReadToClosingNode( reader, "AggregateOn" );
							break;

						default:
							// This nested call runs its own loop over the same reader, including
							// MoveToNextChild, so the outer loop resumes from wherever that loop
							// stopped.
							MyAggregationSerializer			.Deserialize( reader, instance );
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
