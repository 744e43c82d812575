/*
 * Reads the field reference of a change description. An IndexedFieldURI, ExtendedFieldURI or
 * FieldURI child is deserialized through its own serializer on a subtree reader and stored in
 * instance.Field. The class derives from SerializerBase rather than ReflectionSerializer. In this
 * code it is reached from FolderChangeDescriptionType and ItemChangeDescriptionType, which pass
 * their own instances in.
 */
namespace Rebex.Net.Ews.Schema
{
	internal class ChangeDescriptionType : SerializerBase
	{
		IndexedFieldURISerializer	MyIndexedFieldURISerializer;
		ExtendedFieldURISerializer	MyExtendedFieldURISerializer;
		FieldURISerializer			MyFieldURISerializer;

		public static ChangeDescriptionType Create( string elementName )
		{
			ChangeDescriptionType item = SerializerFactory.Get< ChangeDescriptionType >( elementName );
			if ( item == null )
			{
				item = new ChangeDescriptionType( elementName );
				SerializerFactory.Register( item );
			}
			return item;
		}

		public ChangeDescriptionType( string elementName ) : base( elementName )
		{
		}

		public void Deserialize( System.Xml.XmlReader reader, ChangeDescription instance )
		{
			// When an empty element is stepped over first, the do/while still examines the
			// following node once before MoveToNextChild is asked.
			bool isEmpty = IsEmptyElement( reader );
			if ( isEmpty )
				ReadNext( reader );

			do
			{
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute )
				{
					// Other child names match no case and are skipped. When several field children
					// appear, the last one read sets Field.
					switch ( reader.LocalName )
					{
						case "IndexedFieldURI":
							MyIndexedFieldURISerializer		= IndexedFieldURISerializer.Create( "IndexedFieldURI" );
							instance.Field					= MyIndexedFieldURISerializer.Deserialize( reader.ReadSubtree() );
							ReadToClosingNode( reader, "IndexedFieldURI" );
							break;

						case "ExtendedFieldURI":
							MyExtendedFieldURISerializer	= ExtendedFieldURISerializer.Create( "ExtendedFieldURI" );
							instance.Field					= MyExtendedFieldURISerializer.Deserialize( reader.ReadSubtree() );
							ReadToClosingNode( reader, "ExtendedFieldURI" );
							break;

						case "FieldURI":
							MyFieldURISerializer			= FieldURISerializer.Create( "FieldURI" );
							instance.Field					= MyFieldURISerializer.Deserialize( reader.ReadSubtree() );
							ReadToClosingNode( reader, "FieldURI" );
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
