/*
 * Fills an AggregateOn from the children of the current element. FieldURI, ExtendedFieldURI and
 * IndexedFieldURI each go to their own serializer through a subtree reader, and all of them land
 * in the one Field property. Aggregate is read as text and mapped with
 * AggregationTypeHelper.FromString. There is no fallback serializer, so any other child name
 * matches no case and leaves the instance unchanged.
 */
namespace Rebex.Net.Ews.Schema
{
	internal class AggregateOnType : ReflectionSerializer< AggregateOn >
	{
		ExtendedFieldURISerializer	MyExtendedFieldURISerializer;
		IndexedFieldURISerializer	MyIndexedFieldURISerializer;
		FieldURISerializer			MyFieldURISerializer;

		public static AggregateOnType Create( string elementName )
		{
			AggregateOnType item = SerializerFactory.Get< AggregateOnType >( elementName );
			if ( item == null )
			{
				item = new AggregateOnType( elementName );
				SerializerFactory.Register( item );
			}
			return item;
		}

		public AggregateOnType( string elementName ) : base( elementName )
		{
		}

		public override void Deserialize( System.Xml.XmlReader reader, AggregateOn instance )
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
						case "ExtendedFieldURI":
							MyExtendedFieldURISerializer	= ExtendedFieldURISerializer	.Create(  "ExtendedFieldURI" );
							// The subtree reader bounds the nested read to this child, and
							// ReadToClosingNode with the same tag realigns the outer reader; the
							// other field cases repeat these steps.
							instance.Field					= MyExtendedFieldURISerializer	.Deserialize( reader.ReadSubtree() );
							ReadToClosingNode( reader, "ExtendedFieldURI" );
							break;

						case "IndexedFieldURI":
							MyIndexedFieldURISerializer		= IndexedFieldURISerializer		.Create(  "IndexedFieldURI" );
							instance.Field					= MyIndexedFieldURISerializer	.Deserialize( reader.ReadSubtree() );
							ReadToClosingNode( reader, "IndexedFieldURI" );
							break;

						case "FieldURI":
							MyFieldURISerializer			= FieldURISerializer			.Create(  "FieldURI" );
							instance.Field					= MyFieldURISerializer			.Deserialize( reader.ReadSubtree() );
							ReadToClosingNode( reader, "FieldURI" );
							break;

						case "Aggregate":
							// Read straight from the current node, with no subtree reader and no
							// ReadToClosingNode call after it.
							string textAggregationType		= reader.ReadContentAsString();
							instance.Aggregate				= Rebex.Net.Ews.AggregationTypeHelper.FromString( textAggregationType ); 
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
