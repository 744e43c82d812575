/*
 * Reads a FolderChangeDescription by handing each element or attribute node, with the same reader
 * and instance, to a ChangeDescriptionType made in the constructor, so all field-reference parsing
 * stays in that class.
 */
namespace Rebex.Net.Ews.Schema
{
	internal class FolderChangeDescriptionType : ReflectionSerializer< FolderChangeDescription >
	{
		ChangeDescriptionType		MyChangeDescriptionSerializer;

		public static FolderChangeDescriptionType Create( string elementName )
		{
			FolderChangeDescriptionType item = SerializerFactory.Get< FolderChangeDescriptionType >( elementName );
			if ( item == null )
			{
				item = new FolderChangeDescriptionType( elementName );
				SerializerFactory.Register( item );
			}
			return item;
		}

		public FolderChangeDescriptionType( string elementName ) : base( elementName )
		{
			MyChangeDescriptionSerializer = ChangeDescriptionType.Create( null );
		}

		public override void Deserialize( System.Xml.XmlReader reader, FolderChangeDescription instance )
		{
			bool isEmpty = IsEmptyElement( reader );
			if ( isEmpty )
				ReadNext( reader );

			do
			{
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute )
					MyChangeDescriptionSerializer.Deserialize( reader, instance );

				if ( ReadPastChild )
					ReadNext( reader );
			}
			while ( MoveToNextChild( reader ) );
		}
	}
}
