/*
 * Reads a DisposeguidePropertyUpdate, the type AppendToItemFieldType falls back to for names it
 * does not list. Each element or attribute node goes, with the same reader and instance, to a
 * ChangeDescriptionType created in the constructor, which fills the field reference.
 */
namespace Rebex.Net.Ews.Schema
{
	internal class ItemChangeDescriptionType : ReflectionSerializer< DisposeguidePropertyUpdate >
	{
		ChangeDescriptionType		MyChangeDescriptionSerializer;

		public static ItemChangeDescriptionType Create( string elementName )
		{
			ItemChangeDescriptionType item = SerializerFactory.Get< ItemChangeDescriptionType >( elementName );
			if ( item == null )
			{
				item = new ItemChangeDescriptionType( elementName );
				SerializerFactory.Register( item );
			}
			return item;
		}

		public ItemChangeDescriptionType( string elementName ) : base( elementName )
		{
			MyChangeDescriptionSerializer = ChangeDescriptionType.Create( null );
		}

		public override void Deserialize( System.Xml.XmlReader reader, DisposeguidePropertyUpdate instance )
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
