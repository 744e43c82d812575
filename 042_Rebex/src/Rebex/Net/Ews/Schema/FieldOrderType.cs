/*
 * Reads a FieldOrder, which pairs a field reference with a direction. Any of the three
 * field-reference children is deserialized on a subtree reader into instance.Field. An Order child
 * is read as text and mapped by SearchDirectionHelper.FromString into instance.Order.
 */
namespace Rebex.Net.Ews.Schema
{
	internal class FieldOrderType : ReflectionSerializer< FieldOrder >
	{
		ExtendedFieldURISerializer	MyExtendedFieldURISerializer;
		FieldURISerializer			MyFieldURISerializer;
		IndexedFieldURISerializer	MyIndexedFieldURISerializer;

		public static FieldOrderType Create( string elementName )
		{
			FieldOrderType item = SerializerFactory.Get< FieldOrderType >( elementName );
			if ( item == null )
			{
				item = new FieldOrderType( elementName );
				SerializerFactory.Register( item );
			}
			return item;
		}

		public FieldOrderType( string elementName ) : base( elementName )
		{
		}

		/// <summary>
		/// Each child is matched by name on its own pass, so the children may come in any order.
		/// Unknown names fall through the switch and set nothing.
		/// </summary>
		public override void Deserialize( System.Xml.XmlReader reader, FieldOrder instance )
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
							MyExtendedFieldURISerializer	= ExtendedFieldURISerializer		.Create(  "ExtendedFieldURI" );
							instance.Field					= MyExtendedFieldURISerializer		.Deserialize( reader.ReadSubtree( ) );
							ReadToClosingNode( reader, "ExtendedFieldURI" );
							break;

						case "FieldURI":
							MyFieldURISerializer			= FieldURISerializer				.Create( "FieldURI"				);
							instance.Field					= MyFieldURISerializer				.Deserialize( reader.ReadSubtree( ) );
							ReadToClosingNode( reader, "FieldURI" );
							break;

						case "IndexedFieldURI":
							MyIndexedFieldURISerializer		= IndexedFieldURISerializer			.Create( "IndexedFieldURI"		);
							instance.Field					= MyIndexedFieldURISerializer		.Deserialize( reader.ReadSubtree( ) );
							ReadToClosingNode( reader, "IndexedFieldURI" );
							break;

						case "Order":
							// Unlike the field cases, this one uses no subtree reader and no
							// ReadToClosingNode call; the value comes from the current node
							// directly.
							string textValue				= reader.ReadContentAsString();
							instance.Order					= Rebex.Net.Ews.SearchDirectionHelper.FromString( textValue ); 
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
